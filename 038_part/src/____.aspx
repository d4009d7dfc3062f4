<%@ Register TagPrefix="lormemex" Namespace="LormeMex.WebBase.WebControls" Assembly="LormeMex.WebBase" %>
<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="汇总指标.aspx.cs" Inherits="LormeMexWeb_www_modules_汇总指标" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>汇总指标</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="form1" runat="server">
    <table width="100%">
      <tr>
        <td>流水号:</td>
        <td><lormemex:BillLabel ID="BillLabel1" runat="server" FieldName="流水号"></lormemex:BillLabel>
          <asp:LinkButton ID="btnCopy" runat="server" OnClick="btnCopy_Click">复制</asp:LinkButton>
          <asp:LinkButton ID="btnPaster" runat="server" OnClick="btnPaster_Click">粘帖</asp:LinkButton></td>
      </tr>
      <tr><td>名称:</td><td><lormemex:BillTextBox ID="edt名称" runat="server" FieldName="名称" CssClass="input_2d"></lormemex:BillTextBox></td></tr>
      <tr><td>描述:</td><td><lormemex:BillTextBox ID="BillTextBox2" runat="server" FieldName="描述" CssClass="input_2d" Width="100%"></lormemex:BillTextBox></td></tr>
      <tr><td>数据字段:</td><td><lormemex:BillTextBox ID="BillTextBox3" runat="server" FieldName="数据字段" CssClass="input_2d" Width="100%"></lormemex:BillTextBox></td></tr>
      <tr><td>类别:</td><td><lormemex:BillTextBox ID="BillTextBox1" runat="server" FieldName="类别" CssClass="input_2d"></lormemex:BillTextBox></td></tr>
      <tr>
        <td colspan="2"><lormemex:BillCheckBox ID="BillCheckBox1" runat="server" FieldName="主栏可用" Text="主栏可用"></lormemex:BillCheckBox>
          <lormemex:BillCheckBox ID="BillCheckBox2" runat="server" FieldName="宾栏可用" Text="宾栏可用"></lormemex:BillCheckBox></td>
      </tr>
      <tr>
        <td colspan="2">
          <asp:LinkButton ID="btnAddDetail" runat="server" OnClick="btnAddDetail_Click">增加明细</asp:LinkButton>
          <asp:GridView ID="dbgDetail" runat="server" AutoGenerateColumns="False" OnSelectedIndexChanged="dbgDetail_SelectedIndexChanged"
            OnSelectedIndexChanging="dbgDetail_SelectedIndexChanging">
            <Columns>
              <asp:CommandField ShowSelectButton="True" />
              <asp:BoundField DataField="编号" HeaderText="编号" />
              <asp:BoundField DataField="级别" HeaderText="级别" />
              <asp:BoundField DataField="名称" HeaderText="名称" />
              <asp:BoundField DataField="统计种类" HeaderText="统计种类" />
            </Columns>
          </asp:GridView>
          <asp:FormView ID="fvDetailOne" runat="server" OnDataBound="fvDetailOne_DataBound">
            <ItemTemplate>
              <table>
                <tr><td>编号:</td><td><asp:TextBox ID="edt编号" runat="server" Text='<%# Eval("编号") %>'></asp:TextBox></td></tr>
                <tr><td>名称:</td><td><asp:TextBox ID="edt名称" runat="server" Text='<%# Eval("名称") %>'></asp:TextBox></td></tr>
                <tr><td>级别:</td><td><asp:TextBox ID="edt级别" runat="server"></asp:TextBox></td></tr>
                <tr><td>代码表达式:</td><td><asp:TextBox ID="edt代码表达式" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
                <tr><td>名称表达式:</td><td><asp:TextBox ID="edt名称表达式" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
                <tr><td>条件表达式:</td><td><asp:TextBox ID="edt条件表达式" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
                <tr><td>分组表达式:</td><td><asp:TextBox ID="edt分组表达式" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
                <tr><td>取数表达式:</td><td><asp:TextBox ID="edt取数表达式" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
                <tr><td>统计种类:</td><td><asp:DropDownList ID="ddl统计种类" runat="server">
                  <asp:ListItem>SUM</asp:ListItem>
                  <asp:ListItem>COUNT</asp:ListItem>
                  <asp:ListItem>COUNT DISTINCT</asp:ListItem>
                  <asp:ListItem>AVG</asp:ListItem>
                </asp:DropDownList></td></tr>
              </table>
              <asp:LinkButton ID="btnUpdate" runat="server" OnClick="btnUpdate_Click">更新明细</asp:LinkButton>
              <asp:LinkButton ID="btnDelete" runat="server" OnClick="btnDelete_Click">删除明细</asp:LinkButton>
            </ItemTemplate>
          </asp:FormView>
        </td>
      </tr>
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
