<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="数据管理_ParamSetting.aspx.cs" Inherits="LormeMexWeb_www_modules__common_数据管理_数据管理_ParamSetting" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head>
  <title>能管理的表</title>
  <base target="_self">
</head>
<body>
  <form id="form1" runat="server">
    <table>
      <tr><td>能管理的表(每行一个表名):</td></tr>
      <tr><td><asp:TextBox ID="edtTables" runat="server" TextMode="MultiLine" Rows="15" Columns="40"></asp:TextBox></td></tr>
      <tr><td><asp:LinkButton ID="btnOk" runat="server" OnClick="btnOk_Click">确 定</asp:LinkButton>
        <asp:LinkButton ID="btnCancel" runat="server" OnClick="btnCancel_Click">取 消</asp:LinkButton></td></tr>
    </table>
  </form>
</body>
</html>
