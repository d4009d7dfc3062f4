<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="主栏设置.aspx.cs" Inherits="ASP.LormeMexWeb_www_modules_teldarel_汇总表_主栏设置" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
  <title>主栏设置</title>
  <base target="_self" />
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0" bgcolor="#f5f5f5">
    <form id="form1" runat="server">
    <table width="100%" height="100%" border="0" cellpadding="0" cellspacing="0">
      <tr>
        <td align="right"><asp:LinkButton ID="btnClear" runat="server" OnClick="btnClear_Click">还原为默认值</asp:LinkButton></td></tr>
      <tr>
        <td height="100%" valign="top">
        <div style="width:100%;height:100%;overflow:auto;position:absolute">
          <asp:DataList ID="dbgMain" runat="server" BorderColor="LightGray" BorderWidth="1px" CellPadding="0" GridLines="Both" ShowFooter="False" ShowHeader="False" RepeatColumns="4" RepeatDirection="Horizontal" OnItemDataBound="dbgMain_ItemDataBound">
            <ItemTemplate>
            <table border=0 cellpadding=0 cellspacing=0 ><tr><td bgcolor="whitesmoke">
              <asp:CheckBox ID="chk启用" runat="server" Checked='<%# Eval("启用") %>' Text='<%# Eval("序号") %>' />
              <asp:Label ID="lbl名称" runat="server" Font-Bold="True" ForeColor="Maroon" Text='<%# Eval("名称") %>'></asp:Label>
              的设置
              </td></tr>
              <tr><td>
              <asp:GridView ID="dbgSetting" runat="server" AutoGenerateColumns="False" Style="white-space:nowrap;word-break: keep-all;" BackColor="White" BorderColor="#DEDFDE" BorderStyle="Solid" BorderWidth="1px" CellPadding="4" ForeColor="Black" GridLines="Vertical" ShowHeader="False">
                <Columns>
                  <asp:TemplateField HeaderText="编号">
                    <EditItemTemplate>
                      <asp:TextBox ID="TextBox1" runat="server" Text='<%# Bind("编号") %>'></asp:TextBox>
                    </EditItemTemplate>
                    <ItemTemplate>
                      <asp:Label ID="lbl编号" runat="server" Text='<%# Bind("编号") %>'></asp:Label>
                    </ItemTemplate>
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="名称">
                    <EditItemTemplate>
                      <asp:TextBox ID="TextBox2" runat="server" Text='<%# Bind("名称") %>'></asp:TextBox>
                    </EditItemTemplate>
                    <ItemTemplate>
                      <asp:Label ID="lbl名称" runat="server" Style="white-space:nowrap;word-break: keep-all;" Text='<%# Bind("名称") %>'></asp:Label>
                    </ItemTemplate>
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="启用">
                    <EditItemTemplate>
                      <asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Bind("启用") %>' />
                    </EditItemTemplate>
                    <ItemTemplate>
                      <asp:CheckBox ID="chk启用" runat="server" Style="white-space:nowrap;word-break: keep-all;" Checked='<%# Bind("启用") %>' Text="启用" />
                    </ItemTemplate>
                  </asp:TemplateField>
                </Columns>
                <FooterStyle BackColor="#CCCC99" />
                <RowStyle BackColor="#F7F7DE" />
                <SelectedRowStyle BackColor="#CE5D5A" Font-Bold="True" ForeColor="White" />
                <PagerStyle BackColor="#F7F7DE" ForeColor="Black" HorizontalAlign="Right" />
                <HeaderStyle BackColor="#6B696B" Font-Bold="True" ForeColor="White" />
                <AlternatingRowStyle BackColor="White" />
              </asp:GridView>
              </td></tr>
              </table>
            </ItemTemplate>
            <ItemStyle Font-Bold="False" Font-Italic="False" Font-Overline="False" Font-Strikeout="False" Font-Underline="False" Wrap="False" VerticalAlign="Top" />
            <SeparatorStyle Font-Bold="False" Font-Italic="False" Font-Overline="False" Font-Strikeout="False" Font-Underline="False" Wrap="False" />
          </asp:DataList>
        </div>
        </td>
      </tr>
      <tr>
        <td align="center">
          <table border="0" cellpadding="0" cellspacing="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" EnableViewState="False" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnCancel" runat="server" CssClass="1" EnableViewState="False" OnClick="btnCancel_Click">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>

    </form>
</body>
</html>
