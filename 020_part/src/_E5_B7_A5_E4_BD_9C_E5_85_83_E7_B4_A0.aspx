<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="工作元素.aspx.cs" Inherits="LormeMexWeb_www_modules_工作元素" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>工作元素</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body scroll="yes">
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="0" cellspacing="0">
      <tr>
        <td>
          <table width="100%">
            <tr>
              <td>名称:
                </td>
              <td>
                <cc1:BillTextBox ID="BillTextBox1" runat="server" FieldName="Name" Width="100%" CssClass="input_2d"></cc1:BillTextBox>
              </td>
            </tr>
            <tr>
              <td>标签:
                </td>
              <td>
                <cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="DisplayLabel" Width="100%" CssClass="input_2d"></cc1:BillTextBox>
              </td>
            </tr>
              <tr>
              <td>类别:
                </td>
              <td>
                <cc1:BillTextBox ID="BillTextBox3" runat="server" CssClass="input_2d" FieldName="Category" Width="100%"></cc1:BillTextBox></td>
            </tr>
            <tr>
              <td nowrap="nowrap">
                角色:</td>
              <td>
                <asp:DropDownList ID="ddl角色" runat="server" CssClass="input_2d" Width="100%"></asp:DropDownList></td>
            </tr>
              <tr>
              <td>模块:
                </td>
              <td>
                <cc1:BillDropDownList ID="bdd模块" runat="server" FieldName="ModuleName" CssClass="input_2d" Width="100%" AutoPostBack="True" DataTextField="Name" DataValueField="Name" OnSelectedIndexChanged="bdd模块_SelectedIndexChanged"></cc1:BillDropDownList>
              </td>
            </tr>
          </table>
        </td>
      </tr>
      <tr><td>
        <asp:LinkButton ID="btnEditAddition" runat="server" OnClick="btnEditAddition_Click">编辑[]的附加属性</asp:LinkButton>
        <asp:LinkButton ID="btnCopy" runat="server" OnClick="btnCopy_Click">复制</asp:LinkButton>
        <asp:LinkButton ID="btnPaster" runat="server" OnClick="btnPaster_Click">粘帖</asp:LinkButton>
      </td></tr>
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
