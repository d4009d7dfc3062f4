<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="____.aspx.cs" Inherits="LormeMexWeb_www_modules_版本历史" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>版本历史</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table>
      <tr><td>版本号:<cc1:BillTextBox ID="BillTextBox1" runat="server" FieldName="版本号"></cc1:BillTextBox></td></tr>
      <tr><td>发布日期:<cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="发布日期"></cc1:BillTextBox></td></tr>
      <tr><td>说明:<cc1:BillMemoBox ID="BillMemoBox1" runat="server" FieldName="说明"></cc1:BillMemoBox></td></tr>
      <tr><td>
        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton>
        <asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton>
      </td></tr>
    </table>
    </form>
</body>
</html>
