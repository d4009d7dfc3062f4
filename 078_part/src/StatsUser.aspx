<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StatsUser.aspx.cs" Inherits="LormeMexWeb_www_modules_统计人员" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>统计人员</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
    <script type="text/javascript">
      function 获取统计机构名称()
      {
        callToServer(document.getElementById('edt统计机构代码').value, '', function(result, context)
        {
          document.getElementById('lbl统计机构名称').innerHTML = result;
        });
      }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <table>
      <tr><td id="tdTitle" runat="server">统计人员</td></tr>
      <tr><td>用户名:<cc1:BillTextBox ID="BillTextBox1" runat="server" FieldName="Name"></cc1:BillTextBox></td></tr>
      <tr><td>类别:<cc1:BillDropDownList ID="ddlCategory" runat="server" FieldName="Category"><asp:ListItem Value="T">统计</asp:ListItem></cc1:BillDropDownList></td></tr>
      <tr><td>密码:<cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="Password"></cc1:BillTextBox></td></tr>
      <tr><td>统计机构:<cc1:BillTextBox ID="edt统计机构代码" runat="server" FieldName="DeptCode" onchange="获取统计机构名称();"></cc1:BillTextBox>
        <asp:HyperLink ID="hy统计机构列表" runat="server">选择</asp:HyperLink>
        <asp:Label ID="lbl统计机构名称" runat="server"></asp:Label></td></tr>
      <tr><td><cc1:BillCheckBox ID="BillCheckBox1" runat="server" FieldName="Enable" Text="启用"></cc1:BillCheckBox></td></tr>
      <tr><td>
        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton>
        <asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton>
      </td></tr>
    </table>
    </form>
</body>
</html>
