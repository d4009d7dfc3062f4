<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LormeMexWeb_www_modules_________.aspx.cs" Inherits="LormeMexWeb_www_modules_单位核查情况录入" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>单位核查情况录入</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%">
      <tr>
        <td id="tdTitle" runat="server"></td>
      </tr>
      <tr>
        <td>
          <textarea id="edtStruct" runat="server" rows="5" cols="20"></textarea>
          <asp:LinkButton ID="btnBuildFace" runat="server" OnClick="btnBuildFace_Click">生成</asp:LinkButton></td>
      </tr>
      <tr>
        <td>
      <asp:GridView ID="dbgDetail" runat="server" AutoGenerateColumns="False" ShowFooter="True" OnRowDataBound="dbgDetail_RowDataBound">
        <Columns>
        <asp:TemplateField HeaderText="行政区划代码">
          <ItemTemplate>
            <asp:TextBox ID="edt行政区划代码" runat="server" CssClass="input_2d" Text='<%# Eval("行政区划代码") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt行政区划代码" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="顺序码" DataField="顺序码" />
        <asp:TemplateField HeaderText="合并顺序码">
          <ItemTemplate>
            <asp:TextBox ID="edt合并顺序码" runat="server" CssClass="input_2d" Text='<%# Eval("合并顺序码") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt合并顺序码" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="组织机构代码">
          <ItemTemplate>
            <asp:TextBox ID="edt组织机构代码" runat="server" CssClass="input_2d" Text='<%# Eval("组织机构代码") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt组织机构代码" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="单位标识">
          <ItemTemplate>
            <asp:TextBox ID="edt单位标识" runat="server" CssClass="input_2d" Text='<%# Eval("单位标识") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt单位标识" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="单位名称" DataField="单位名称" />
        <asp:BoundField HeaderText="详细地址" DataField="详细地址" />
        <asp:TemplateField HeaderText="建筑物编码">
          <ItemTemplate>
            <asp:TextBox ID="edt建筑物编码" runat="server" CssClass="input_2d" Text='<%# Eval("建筑物编码") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt建筑物编码" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="法定代表人">
          <ItemTemplate>
            <asp:TextBox ID="edt法定代表人" runat="server" CssClass="input_2d" Text='<%# Eval("法定代表人") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt法定代表人" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="联系电话">
          <ItemTemplate>
            <asp:TextBox ID="edt联系电话" runat="server" CssClass="input_2d" Text='<%# Eval("联系电话") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt联系电话" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="核查情况">
          <ItemTemplate>
            <asp:TextBox ID="edt核查情况" runat="server" CssClass="input_2d" Text='<%# Eval("核查情况") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt核查情况" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="备注">
          <ItemTemplate>
            <asp:TextBox ID="edt备注" runat="server" CssClass="input_2d" Text='<%# Eval("备注") %>'></asp:TextBox>
          </ItemTemplate>
          <FooterTemplate>
            <asp:TextBox ID="edt备注" runat="server" CssClass="input_2d"></asp:TextBox>
          </FooterTemplate>
        </asp:TemplateField>
        </Columns>
      </asp:GridView>
        </td>
      </tr>
      <tr>
        <td>
          <asp:LinkButton ID="btnOk" runat="server" CssClass="1" OnClick="btnOk_Click">保 存</asp:LinkButton>
          <asp:LinkButton ID="btnCancel" runat="server" CssClass="1" OnClick="btnCancel_Click">取 消</asp:LinkButton></td>
      </tr>
    </table>
    </form>
</body>
</html>
