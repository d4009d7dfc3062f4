<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="门牌地址代码.aspx.cs" Inherits="LormeMexWeb_www_modules_门牌地址代码" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>门牌地址代码</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server" defaultfocus="BillTextBox1">
    <table width="100%" border="0" cellpadding="0" cellspacing="0">
      <tr>
        <td>
          <table width="100%" border="0" cellpadding="2" cellspacing="1">
            <tr>
              <td>
                流水号:</td>
              <td colspan="3">
                <cc1:BillLabel ID="BillLabel1" runat="server" FieldName="流水号"></cc1:BillLabel>
              </td>
            </tr>
            <tr>
              <td>
                作用区域:</td>
              <td>
                <cc1:BillTextBox ID="BillTextBox1" runat="server" FieldName="作用区域" CssClass="input_2d"></cc1:BillTextBox></td>
              <td>
                路名:</td>
              <td>
                <cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="路名" CssClass="input_2d"></cc1:BillTextBox></td>
            </tr>
            <tr>
              <td>
                起始门牌:</td>
              <td>
                <cc1:BillTextBox ID="BillTextBox3" runat="server" CssClass="input_2d_int" FieldName="起始门牌"></cc1:BillTextBox></td>
              <td>
                结束门牌:</td>
              <td>
                <cc1:BillTextBox ID="BillTextBox4" runat="server" CssClass="input_2d_int" FieldName="结束门牌"></cc1:BillTextBox></td>
            </tr>
            <tr>
              <td>
                单双号:</td>
              <td>
                <cc1:BillRadioButtonList ID="BillRadioButtonList1" runat="server" RepeatColumns="2" FieldName="单双号">
                  <asp:ListItem Value="1">单号</asp:ListItem>
                  <asp:ListItem Value="0">双号</asp:ListItem>
                </cc1:BillRadioButtonList></td>
              <td>
                行政区划代码:</td>
              <td>
                <cc1:BillTextBox ID="BillTextBox5" runat="server" CssClass="input_2d" FieldName="行政区划代码"></cc1:BillTextBox></td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td align="center">
          <table border="0" cellpadding="0" cellspacing="0">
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
