<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogView.aspx.cs" Inherits="LormeMexWeb_www_modules__common_任务_LogView" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>日志查看</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table cellpadding=0 cellspacing=0 border=0 ><tr><td>
     <span style="color: red">*红色代表变动过<br />
          </span>
          <asp:GridView ID="dbgDetail" runat="server" AutoGenerateColumns="False" CellPadding="4" ForeColor="#333333" GridLines="None" OnRowDataBound="dbgDetail_RowDataBound">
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
          </td></tr></table>
    </form>
</body>
</html>
