<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="登录.aspx.cs" Inherits="登录.登录" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head>
  <title>登录</title>
</head>
<body>
  <form id="Form1" method="post" runat="server">
    <table>
      <tr><td id="tdProjectName" runat="server" colspan="2"></td></tr>
      <tr><td>用户名:</td><td><asp:TextBox ID="edtUserName" runat="server"></asp:TextBox></td></tr>
      <tr><td>密码:</td><td><asp:TextBox ID="edtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
      <tr><td colspan="2"><asp:CheckBox ID="chk记住密码" runat="server" Text="记住密码"></asp:CheckBox></td></tr>
      <tr><td colspan="2"><asp:LinkButton ID="btnOk" runat="server">登 录</asp:LinkButton></td></tr>
    </table>
  </form>
</body>
</html>
