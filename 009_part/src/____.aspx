<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="产业附表.aspx.cs" Inherits="LormeMexWeb_www_modules_teldarel_单位清查表_产业附表" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<base target=_self></base>
  <title>产业附表</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0">
  <form id="form1" runat="server">
    <table cellpadding="0" cellspacing="0" border="1" style="border-collapse: collapse;"
      bgcolor="whitesmoke" width="100%" height="100%" bordercolor="darkgray" frame="hsides">
      <tr>
        <td class="myTitle" id="tdTitle" runat="server">
          产业活动单位一览表</td>
      </tr>
      <tr>
        <td height="100%" valign=top>
          <div style="overflow: scroll;width:100%;height:100%;position:absolute">
            <asp:GridView ID="dbgDetail" runat="server" AutoGenerateColumns="False" BackColor="White"
              BorderColor="#DEDFDE" BorderStyle="None" BorderWidth="1px" CellPadding="2" ForeColor="Black"
              GridLines="Vertical">
              <FooterStyle BackColor="#CCCC99" />
              <Columns>
                <asp:BoundField DataField="序号" HeaderText="序号">
                  <ItemStyle HorizontalAlign="Center" Width="20px" />
                </asp:BoundField>
                <asp:TemplateField HeaderText="产业活动单位代码">
                  <EditItemTemplate>
                    <asp:TextBox ID="TextBox1" runat="server" Text='<%# Bind("单位代码") %>'></asp:TextBox>
                  </EditItemTemplate>
                  <ItemTemplate>
                    <asp:TextBox ID="TextBox10" runat="server" CssClass="input_2d" Width="90px" MaxLength="9" Text='<%# Bind("单位代码") %>'></asp:TextBox>
                  </ItemTemplate>
                  <HeaderStyle Width="90px" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="产业活动单位名称">
                  <EditItemTemplate>
                    <asp:TextBox ID="TextBox2" runat="server" Text='<%# Bind("单位名称") %>'></asp:TextBox>
                  </EditItemTemplate>
                  <ItemTemplate>
                    <asp:TextBox ID="TextBox11" runat="server" CssClass="input_2d" Width="156px" MaxLength="100" Text='<%# Bind("单位名称") %>'></asp:TextBox>
                  </ItemTemplate>
                  <HeaderStyle Width="156px" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="行政区划代码">
                  <EditItemTemplate>
                    <asp:TextBox ID="TextBox5" runat="server" Text='<%# Bind("行政区划代码") %>'></asp:TextBox>
                  </EditItemTemplate>
                  <ItemTemplate>
                    <asp:TextBox ID="edt行政区划" runat="server" CssClass="input_2d" Width="162px" MaxLength="80" Text='<%# Bind("行政区划代码") %>'></asp:TextBox>
                  </ItemTemplate>
                  <HeaderStyle Width="162px" />
                </asp:TemplateField>
                <asp:TemplateField HeaderText="单位详细地址">
                  <EditItemTemplate>
                    <asp:TextBox ID="TextBox5" runat="server" Text='<%# Bind("详细地址") %>'></asp:TextBox>
                  </EditItemTemplate>
                  <ItemTemplate>
                    <asp:TextBox ID="TextBox14" runat="server" CssClass="input_2d" Width="162px" MaxLength="80" Text='<%# Bind("详细地址") %>'></asp:TextBox>
                  </ItemTemplate>
                  <HeaderStyle Width="162px" />
                </asp:TemplateField>
              </Columns>
              <RowStyle BackColor="#F7F7DE" />
              <SelectedRowStyle BackColor="#CE5D5A" Font-Bold="True" ForeColor="White" />
              <PagerStyle BackColor="#F7F7DE" ForeColor="Black" HorizontalAlign="Right" />
              <HeaderStyle BackColor="#6B696B" Font-Bold="True" ForeColor="White" Height="30px" />
              <AlternatingRowStyle BackColor="White" />
            </asp:GridView>
          </div>
        </td>
      </tr>
      <tr>
        <td align="center">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="Linkbutton4" runat="server" CssClass="1" CommandName="BillRootCancel" OnClick="Linkbutton4_Click">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
