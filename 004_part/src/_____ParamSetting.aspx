<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="外部链接_ParamSetting.aspx.cs" Inherits="LormeMexWeb_www_modules__common_外部链接_外部链接_ParamSetting" MaintainScrollPositionOnPostBack="true" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>汇总表的附加属性</title>
  <base target="_self">
  </base>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" topmargin="0" scroll="no" bgcolor="whitesmoke">
  <form id="form1" runat="server">
    <table border="0" cellpadding="5" cellspacing="0" width="100%" height="100%">
      <tr>
        <td valign="middle" height=100%>
          URL:</td>
        <td width="100%">
          <asp:TextBox ID="URL" runat="server" Width="100%" CssClass="input_2d"></asp:TextBox></td>
      </tr>
      <tr>
        <td colspan="2" align="center">
          <table border="0" cellpadding="0" cellspacing="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnCancel" runat="server" CssClass="1" CommandName="BillRootCancel" OnClick="btnCancel_Click">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>

    </table>
  </form>
</body>
</html>
