<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="____.aspx.cs" Inherits="LormeMexWeb_www_modules_信息发布" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>信息发布</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table>
      <tr><td>序号:<cc1:BillTextBox ID="序号" runat="server" FieldName="序号"></cc1:BillTextBox></td></tr>
      <tr><td>主题:<cc1:BillTextBox ID="主题" runat="server" FieldName="主题"></cc1:BillTextBox></td></tr>
      <tr><td id="td信息" runat="server"><cc1:BillMemoBox ID="发布内容" runat="server" FieldName="发布内容"></cc1:BillMemoBox></td></tr>
      <tr><td>
        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton>
        <asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton>
      </td></tr>
    </table>
    </form>
</body>
</html>
