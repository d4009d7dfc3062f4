<%@ Register TagPrefix="lormemex" Namespace="LormeMex.WebBase.WebControls" Assembly="LormeMex.WebBase" %>
<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="汇总数据源.aspx.cs" Inherits="LormeMexWeb_www_modules_汇总数据源" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>汇总数据源</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="form1" runat="server">
    <table width="100%">
      <tr><td>流水号:</td><td><lormemex:BillLabel ID="BillLabel1" runat="server" FieldName="流水号"></lormemex:BillLabel></td></tr>
      <tr><td>编号:</td><td><lormemex:BillTextBox ID="BillTextBox1" runat="server" FieldName="编号" CssClass="input_2d"></lormemex:BillTextBox></td></tr>
      <tr><td>名称:</td><td><lormemex:BillTextBox ID="BillTextBox2" runat="server" FieldName="名称" CssClass="input_2d" Width="100%"></lormemex:BillTextBox></td></tr>
      <tr><td>取数SQL:</td><td><lormemex:BillMemoBox ID="BillMemoBox1" runat="server" FieldName="取数SQL" CssClass="input_2d" Width="100%" Height="200px"></lormemex:BillMemoBox></td></tr>
      <tr>
        <td colspan="2" align="center">
          <asp:LinkButton ID="LinkButton1" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton>
          <asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
