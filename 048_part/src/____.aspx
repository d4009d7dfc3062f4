<%@ Page Language="C#" AutoEventWireup="true" Debug="true" CodeBehind="统计机构.aspx.cs" Inherits="LormeMexWeb_www_modules_统计机构" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>统计机构</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet"/>
</head>
<body>
    <form id="form1" runat="server">
      <table bgcolor="lightgrey" border="0" cellpadding="0" cellspacing="1">
        <tr bgcolor="white">
          <td id="tdTitle" runat="server" class="myTitle_s">
            统计机构</td>
        </tr>
        <tr>
          <td>
            <table border="0" cellpadding="0" cellspacing="1">
              <tr bgcolor="whitesmoke">
                <td width="150">
                  代码：</td>
                <td width="200">
                  <cc1:BillTextBox ID="BillTextBox1" CssClass="input_2d" FieldName="Code" runat="server" Width="100%"></cc1:BillTextBox></td>
              </tr>
              <tr bgcolor="whitesmoke">
                <td width="150">
                  名称：</td>
                <td align="center" width="200">
                  <cc1:BillTextBox ID="BillTextBox2" CssClass="input_2d" FieldName="Name" runat="server" Width="100%"></cc1:BillTextBox></td>
              </tr>
            </table>
          </td>
        </tr>
        <tr>
          <td id="tdDetail" runat="server" bgcolor="#ffffff">
          </td>
        </tr>
        <tr>
          <td background="..\..\..\image\button.gif" valign="middle">
            <table bgcolor="lightgrey" border="0" cellpadding="0" cellspacing="0">
              <tr>
                <td align="center">
                  <asp:LinkButton ID="LinkButton1" runat="server" CssClass="1" CommandName="BillRootOk">确 定</asp:LinkButton></td>
                <td width="10">
                </td>
                <td align="center" background="..\..\..\image\button.gif" width="55">
                  <asp:LinkButton ID="Linkbutton4" runat="server" CssClass="1" CommandName="BillRootCancel">取 消</asp:LinkButton></td>
              </tr>
            </table>
           </td>
        </tr>
      </table>

    </form>
</body>
</html>
