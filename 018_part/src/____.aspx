<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="审核条件.aspx.cs" Inherits="LormeMexWeb_www_modules_审核条件" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>审核条件</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table>
      <tr><td>编号:</td><td><cc1:BillTextBox ID="BillTextBox1" runat="server" FieldName="ID"></cc1:BillTextBox></td></tr>
      <tr><td>表:</td><td><cc1:BillDropDownList ID="ddlTableName" runat="server" FieldName="TableName"></cc1:BillDropDownList></td></tr>
      <tr><td>类别:</td><td><cc1:BillDropDownList ID="bdd类别" runat="server" FieldName="Category">
        <asp:ListItem Value=""></asp:ListItem>
        <asp:ListItem>核实</asp:ListItem>
        <asp:ListItem>必改</asp:ListItem>
      </cc1:BillDropDownList></td></tr>
      <tr><td>描述:</td><td><cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="DisplayLabel"></cc1:BillTextBox></td></tr>
      <tr><td>涉及指标:</td><td><cc1:BillTextBox ID="BillTextBox3" runat="server" FieldName="Columns"></cc1:BillTextBox></td></tr>
      <tr><td colspan="2"><cc1:BillCheckBox ID="BillCheckBox1" runat="server" FieldName="SaveCheck" Text="录入时审核"></cc1:BillCheckBox>
        <cc1:BillCheckBox ID="BillCheckBox2" runat="server" FieldName="BatchCheck" Text="成批审核"></cc1:BillCheckBox></td></tr>
      <tr><td>条件:</td><td><cc1:BillMemoBox ID="BillMemoBox1" runat="server" FieldName="Term"></cc1:BillMemoBox></td></tr>
      <tr><td>成批审核条件:</td><td><cc1:BillMemoBox ID="BillMemoBox2" runat="server" FieldName="BatchTerm"></cc1:BillMemoBox></td></tr>
      <tr><td>录入审核条件:</td><td><cc1:BillMemoBox ID="BillMemoBox3" runat="server" FieldName="SaveTerm"></cc1:BillMemoBox></td></tr>
      <tr><td colspan="2">
        <asp:LinkButton ID="btnExecute" runat="server" OnClick="btnExecute_Click">执 行</asp:LinkButton>
        <asp:LinkButton ID="LinkButton2" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton>
        <asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton>
      </td></tr>
    </table>
    </form>
</body>
</html>
