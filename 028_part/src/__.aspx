<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="日志.aspx.cs" Inherits="LormeMexWeb_www_modules_日志" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>日志</title><link href="../../../css/main.css" type="text/css" rel="stylesheet" /></head>
<body>
  <form id="form1" runat="server">
    <table cellpadding="0" cellspacing="0" border="1" style="width: 489px; border-collapse: collapse;"
      bgcolor="whitesmoke">
      <tr>
        <td class="myTitle" id="tdTitle" runat="server" style="height: 26px">
          日志</td>
      </tr>
      <tr>
        <td>
          <table cellpadding="0" cellspacing="0" border="1" style="width: 100%; border-collapse: collapse;">
            <tr>
              <td bgcolor="whitesmoke">
                流水号：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl流水号" runat="server" CssClass="a9ff9900" Text="Label"></asp:Label></td>
              <td bgcolor="whitesmoke">
                用户名称：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl用户名称" runat="server" CssClass="a9ff9900" Text="Label"></asp:Label></td>
            </tr>
            <tr>
              <td bgcolor="whitesmoke">
                部门代码：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl部门代码" runat="server" CssClass="a9ff9900" Text="Label"></asp:Label></td>
              <td bgcolor="whitesmoke">
                部门名称：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl部门名称" runat="server" CssClass="a9ff9900" Text="lbl发起人"></asp:Label></td>
            </tr>
            <tr>
              <td bgcolor="whitesmoke">
                时间：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl时间" runat="server" CssClass="a9ff9900" Text="lbl类型"></asp:Label></td>
              <td bgcolor="whitesmoke">
                工作元素：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl工作元素" runat="server" CssClass="a9ff9900" Text="lbl类型"></asp:Label></td>
            </tr>
            <tr>
              <td bgcolor="whitesmoke">
                单据：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lbl单据" runat="server" CssClass="a9ff9900" Text="lbl类型"></asp:Label></td>
              <td bgcolor="whitesmoke">
                IP：</td>
              <td bgcolor="whitesmoke">
                <asp:Label ID="lblIP" runat="server" CssClass="a9ff9900" Text="lbl类型"></asp:Label></td>
            </tr>
            <tr>
              <td bgcolor="whitesmoke">
                备注：</td>
              <td bgcolor="whitesmoke" >
                <asp:Label ID="lbl备注" runat="server" CssClass="a9ff9900" Text="lbl备注"></asp:Label></td>
              <td bgcolor="whitesmoke">
                格式版本：</td>
              <td bgcolor="whitesmoke">
                <cc1:BillLabel ID="Label1" runat="server" CssClass="a9ff9900" Text="lbl格式版本" FieldName="格式版本"></cc1:BillLabel></td>
            </tr>
          </table>
      </tr>
      <tr>
        <td>
          <span style="color: red">*红色代表变动过<br />
          </span>
          <asp:GridView ID="dbgDetail" runat="server" Style="word-break: keep-all;" AutoGenerateColumns="False"
            CellPadding="4" ForeColor="#333333" GridLines="None" OnRowDataBound="dbgDetail_RowDataBound">
            <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
            <Columns>
              <asp:BoundField DataField="指标名称" HeaderText="指标名称" />
              <asp:BoundField DataField="旧值" HeaderText="旧值" />
              <asp:BoundField DataField="新值" HeaderText="新值" />
            </Columns>
            <RowStyle BackColor="#EFF3FB" />
            <EditRowStyle BackColor="#2461BF" />
            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
            <AlternatingRowStyle BackColor="White" />
          </asp:GridView>
        </td>
      </tr>
      <tr>
        <td align="center">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="1" CommandName="BillRootOk">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="Linkbutton4" runat="server" CssClass="1" CommandName="BillRootCancel">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
