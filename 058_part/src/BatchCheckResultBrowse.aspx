<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BatchCheckResultBrowse.aspx.cs" Inherits="LormeMexWeb_www_modules__common_任务_BatchCheckResultBrowse" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Untitled Page</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0">
  <form id="form1" runat="server">
    <table cellpadding="0" cellspacing="0" border="1" bgcolor="#f5f5f5" style="border-collapse:collapse" height="100%" width="100%">
      <tr>
        <td class="myTitle" id="tdTitle" runat="server" height="30">
          数据成批审核结果</td>
      </tr>
      <tr>
        <td bgcolor="white" align="left" valign="top" height=100%>
        <div style="overflow: auto;width:100%;height:100%;">
          <asp:GridView ID="dbgList" runat="server" AutoGenerateColumns="False" Style="word-break: keep-all"
            AllowSorting="True" BackColor="White" BorderColor="#DEDFDE" BorderStyle="None" BorderWidth="1px"
            CellPadding="4" ForeColor="Black" GridLines="Vertical"
            OnSorting="dbgList_Sorting" OnRowCommand="dbgList_RowCommand" OnRowCreated="dbgList_RowCreated">
            <Columns>
              <asp:BoundField DataField="TableName" HeaderText="表名" SortExpression="TableName" />
              <asp:BoundField DataField="Category" HeaderText="类别" SortExpression="Category" />
              <asp:BoundField DataField="Message" HeaderText="审核条件" SortExpression="Message" />
              <asp:BoundField DataField="ErrorCount" HeaderText="错误结果" SortExpression="ErrorCount" />
              <asp:BoundField DataField="UseTime" HeaderText="耗时(秒)" SortExpression="UseTime" />
              <asp:ButtonField Text="错误清单" CommandName="查看明细" />
            </Columns>
            <RowStyle Wrap="True" BackColor="#F7F7DE" />
            <FooterStyle BackColor="#CCCC99" />
            <SelectedRowStyle BackColor="#CE5D5A" Font-Bold="True" ForeColor="White" />
            <PagerStyle BackColor="#F7F7DE" ForeColor="Black" HorizontalAlign="Right" />
            <HeaderStyle BackColor="#6B696B" Font-Bold="True" ForeColor="White" />
            <AlternatingRowStyle BackColor="White" />
          </asp:GridView>
        </div>
        </td>
      </tr>
      <tr>
        <td height="30" align="right">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnExport" runat="server" CssClass="1" OnClick="btnExport_Click">导 出</asp:LinkButton></td>
                <td width=10></td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="1" OnClick="LinkButton1_Click">关 闭</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
