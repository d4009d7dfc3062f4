<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="欢迎.aspx.cs" Inherits="LormeMexWeb_www_modules_欢迎" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>欢迎</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0">
    <form id="form1" runat="server">
    <table cellpadding="0" cellspacing="0" border="1" style="border-collapse: collapse;"
      bgcolor="whitesmoke" width="100%" bordercolordark="#ffffff" height="100%">
      <tr>
        <td class="myTitle" id="tdTitle" runat="server">
          欢迎</td>
      </tr>
      <tr>
        <td height="100%" valign="top">
          <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" Caption="有如下的工作需要处理："
            CaptionAlign="Left" CellPadding="4" ForeColor="#333333" GridLines="None" OnRowDataBound="GridView1_RowDataBound">
            <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
            <Columns>
              <asp:BoundField DataField="类别" HeaderText="类别" />
              <asp:BoundField DataField="名称" HeaderText="名称" />
              <asp:BoundField DataField="数量" HeaderText="数量" />
              <asp:HyperLinkField Target="_blank" Text="打开" />
            </Columns>
            <RowStyle BackColor="#F7F6F3" ForeColor="#333333" />
            <EditRowStyle BackColor="#999999" />
            <SelectedRowStyle BackColor="#E2DED6" Font-Bold="True" ForeColor="#333333" />
            <PagerStyle BackColor="#284775" ForeColor="White" HorizontalAlign="Center" />
            <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
            <AlternatingRowStyle BackColor="White" ForeColor="#284775" />
          </asp:GridView>
        </td>
      </tr>
      <tr>
        <td valign="top">
          <asp:LinkButton ID="btnRefresh" runat="server">刷新</asp:LinkButton></td>
      </tr>
    </table>
 
    </form>
</body>
</html>
