<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="更改密码.aspx.cs" Inherits="LormeMexWeb_www_modules_更改密码" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head >
    <title>更改密码</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet"/>
</head>
<body>
    <form id="form1" runat="server" defaultfocus="edtOldPassword">
    <div>
 <table cellspacing="0" cellpadding="0" border="1" bgColor="lightgrey" style="border-collapse: collapse">
        <tr bgcolor="white">
          <td id="tdTitle" runat="server" class="myTitle_s">更改密码</td>
        </tr>
        <tr bgcolor="white">
          <td>
            <table id="tblData" cellspacing="0" cellpadding="0" border="1" bgColor="gainsboro" style="border-collapse: collapse">
              <tr bgcolor="WhiteSmoke">
                <td id="tdUserName" runat="server" align="center" width="150" colspan="2">用户名:</td>
              </tr>
              <tr bgcolor=white><td>旧密码:</td><td><asp:TextBox ID="edtOldPassword" runat="server" CssClass="input_2d" Width="150px" TextMode="Password"></asp:TextBox></td></tr>
              <tr bgcolor=white><td>新密码:</td><td><asp:TextBox ID="edtNewPassword" runat="server" CssClass="input_2d" Width="150px" TextMode="Password"></asp:TextBox></td></tr>
              <tr bgcolor=white><td>确认密码:</td><td><asp:TextBox ID="edtRePassword" runat="server" CssClass="input_2d" Width="150px" TextMode="Password"></asp:TextBox></td></tr>
              <TR bgcolor=white>
                <TD align="center" width="55" background="..\..\..\image\button.gif"><asp:LinkButton ID="LinkButton1" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="LinkButton1_Click">确 定</asp:LinkButton></TD>
                <td width="10"></td>
                <TD align="center" width="55" background="..\..\..\image\button.gif"><asp:LinkButton ID="Linkbutton4" runat="server" CssClass="1" CommandName="BillRootCancel" OnClick="Linkbutton4_Click">取 消</asp:LinkButton></TD>
              </TR>
            </TABLE>
            </td>
        </tr>
      </TABLE>    </div>
    </form>
</body>
</html>
