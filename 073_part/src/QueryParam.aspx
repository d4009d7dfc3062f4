<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="QueryParam.aspx.cs" Inherits="汇总表.QueryParam" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head runat="server">
  <title>附加条件</title>
  <base target="_self" />
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="Form1" runat="server">
    <asp:LinkButton ID="btnAddTerm" runat="server" OnClick="btnAddTerm_Click">增加条件</asp:LinkButton>
    <asp:LinkButton ID="btnDeleteTerm" runat="server" OnClick="btnDeleteTerm_Click">减少条件</asp:LinkButton>
    <table border="1" cellpadding="0" cellspacing="0" width="100%">
      <tr><th>左括号</th><th>指标</th><th>运算符</th><th>值</th><th></th><th>右括号</th><th>逻辑</th></tr>
      <asp:Repeater ID="dtlTerm" runat="server" OnItemDataBound="dtlTerm_OnItemDataBound">
        <ItemTemplate>
          <tr>
            <td>
              <asp:DropDownList ID="cmbLeftBracket" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.左括号") %>'>
                <asp:ListItem Text=""></asp:ListItem>
                <asp:ListItem>(</asp:ListItem>
                <asp:ListItem>((</asp:ListItem>
                <asp:ListItem>(((</asp:ListItem>
              </asp:DropDownList></td>
            <td>
              <asp:DropDownList ID="cmbColumnName" runat="server" DataSource='<%# ColumnList %>' SelectedValue='<%# DataBinder.Eval(Container, "DataItem.指标") %>'
                DataTextField="名称" DataValueField="名称">
              </asp:DropDownList></td>
            <td>
              <asp:DropDownList ID="cmbOperator" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.运算符") %>'>
                <asp:ListItem Text=""></asp:ListItem>
                <asp:ListItem>等于</asp:ListItem>
                <asp:ListItem>不等于</asp:ListItem>
                <asp:ListItem>大于</asp:ListItem>
                <asp:ListItem>大于等于</asp:ListItem>
                <asp:ListItem>小于</asp:ListItem>
                <asp:ListItem>小于等于</asp:ListItem>
                <asp:ListItem>前缀</asp:ListItem>
                <asp:ListItem>非前缀</asp:ListItem>
                <asp:ListItem>后缀</asp:ListItem>
                <asp:ListItem>非后缀</asp:ListItem>
                <asp:ListItem>包含</asp:ListItem>
                <asp:ListItem>全包含</asp:ListItem>
                <asp:ListItem>不包含</asp:ListItem>
                <asp:ListItem>在列表</asp:ListItem>
                <asp:ListItem>不在列表</asp:ListItem>
                <asp:ListItem>为空</asp:ListItem>
                <asp:ListItem>不为空</asp:ListItem>
              </asp:DropDownList></td>
            <td><asp:TextBox ID="edtValue" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.值") %>'></asp:TextBox></td>
            <td><input type="button" value="..." id="btnList" runat="server" /></td>
            <td>
              <asp:DropDownList ID="cmbRightBracket" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.右括号") %>'>
                <asp:ListItem Text=""></asp:ListItem>
                <asp:ListItem>)</asp:ListItem>
                <asp:ListItem>))</asp:ListItem>
                <asp:ListItem>)))</asp:ListItem>
              </asp:DropDownList></td>
            <td>
              <asp:DropDownList ID="cmbLogic" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.逻辑") %>'>
                <asp:ListItem>并且</asp:ListItem>
                <asp:ListItem>或者</asp:ListItem>
              </asp:DropDownList></td>
          </tr>
        </ItemTemplate>
      </asp:Repeater>
    </table>
    <asp:LinkButton ID="btnOk" runat="server" OnClick="btnOk_Click">确 定</asp:LinkButton>
    <asp:LinkButton ID="btnCancel" runat="server" OnClick="btnCancel_Click">取 消</asp:LinkButton>
  </form>
</body>
</html>
