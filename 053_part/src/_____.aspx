<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="部门个体户.aspx.cs" Inherits="LormeMexWeb_www_modules_部门个体户" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>部门个体户</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <table width="100%" border="0" cellpadding="2" cellspacing="1">
      <tr><td id="tdTitle" runat="server" colspan="2">部门个体户</td></tr>
      <tr><td>登记机关代码:</td><td><cc1:BillTextBox ID="登记机关代码" runat="server" FieldName="登记机关代码" CssClass="input_2d"></cc1:BillTextBox></td></tr>
      <tr><td>登记机关行政区划代码:</td><td><cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="登记机关行政区划代码" CssClass="input_2d"></cc1:BillTextBox></td></tr>
      <tr>
        <td>记录数:</td>
        <td><asp:Label ID="lbl记录数" runat="server"></asp:Label>
          <asp:LinkButton ID="btnDetail" runat="server" OnClick="btnDetail_Click">明细</asp:LinkButton>
          <asp:LinkButton ID="btnExportExcel" runat="server" OnClick="btnExportExcel_Click">导出Excel</asp:LinkButton>
          <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="Empty.xls">Excel模板</asp:HyperLink>
          <asp:LinkButton ID="btnAccessEmpty" runat="server" OnClick="btnAccessEmpty_Click">Access模板</asp:LinkButton></td>
      </tr>
      <tr>
        <td>上传文件:</td>
        <td><input id="upFile" type="file" runat="server" />
          <asp:LinkButton ID="btnUpFile" runat="server" OnClick="btnUpFile_Click">上传</asp:LinkButton></td>
      </tr>
    </table>
    <%-- Declared by the code-behind without a field it names or uses: kept, not shown. --%>
    <cc1:BillTextBox ID="BillTextBox3" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox4" runat="server" Visible="false"></cc1:BillTextBox>
    <cc1:BillTextBox ID="BillTextBox5" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox6" runat="server" Visible="false"></cc1:BillTextBox>
    <table border="0" cellpadding="0" cellspacing="1">
      <tr>
        <td><asp:LinkButton ID="LinkButton4" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton></td>
        <td><asp:LinkButton ID="Linkbutton5" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton></td>
      </tr>
    </table>
    </form>
</body>
</html>
