<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="短消息.aspx.cs" Inherits="LormeMexWeb_www_modules_短消息" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>短消息</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" topmargin="0" scroll="no">
  <form id="form1" runat="server">
    <table width="100%" height="100%" cellspacing="0" cellpadding="0" border="0">
      <tr>
        <td valign="top">
          <table width="100%" height="100%" cellspacing="0" cellpadding="4" border="0">
            <tr>
              <td nowrap>
                发送人：<asp:Label ID="lbl发送人" runat="server" CssClass="a9ff9900" Text="Label"></asp:Label>&nbsp;
                发送时间：<asp:Label ID="lbl发送时间" runat="server" CssClass="a9ff9900" Text="Label"></asp:Label>
                &nbsp;状态：<asp:Label ID="lbl状态" runat="server" CssClass="a9ff9900" Text="Label"></asp:Label>
              </td>
            </tr>
            <tr>
              <td>
                <table width="100%" cellspacing="0" cellpadding="2" border="0">
                  <tr>
                    <td nowrap width="60">接收人：</td>
                    <td width="100%">
                      <cc1:BillTextBox ID="BillTextBox2" runat="server" CssClass="input_2d" Width="100%" FieldName="接收人"></cc1:BillTextBox>
                    </td>
                    <td nowrap>
                      <asp:LinkButton ID="btn选择用户" runat="server" OnClick="btn选择用户_Click">选择用户</asp:LinkButton>
                    </td>
                  </tr>
                  <tr>
                    <td nowrap width="60">主题：</td>
                    <td colspan="2">
                      <cc1:BillTextBox ID="BillTextBox1" runat="server" CssClass="input_2d" FieldName="主题" Width="100%"></cc1:BillTextBox>
                    </td>
                  </tr>
                </table>
              </td>
            </tr>
            <tr>
              <td id="td消息内容" style="color: dimgray" height="100%">
                <cc1:BillMemoBox ID="mem内容" runat="server" FieldName="内容" Height="100%" Width="100%"></cc1:BillMemoBox></td>
            </tr>
            <tr>
              <td id="tdProcess" runat="server">
              </td>
            </tr>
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
