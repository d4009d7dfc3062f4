<%@Page Language="C#" AutoEventWireup="true" Inherits="LormeMexWeb_www_modules_单位核查信息补登" CodeBehind="单位核查信息补登.aspx.cs" %>  
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>单位核查信息补登</title>
  <link href="../../../css/main.css" rel="stylesheet" type="text/css">  
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" topmargin="0" scroll=no>
    <form id="form1" runat="server" defaultfocus="edt行政区划代码">
    <table cellpadding="0" cellspacing="0" border="0">
      <tr height="25">
        <td valign="bottom">
          &nbsp;
        </td>
        <td valign="bottom" width="259" background="..\..\..\image\title_bg.gif">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td>
                行政区划代码:
              </td>
              <td>
                <asp:TextBox ID="edt行政区划代码" Width="142px" CssClass="input_2d_int" runat="server"></asp:TextBox></td>
              <td nowrap="nowrap">
                记录数:</td>
              <td nowrap="nowrap">
                <asp:TextBox ID="edt记录数" runat="server" Width="54px" CssClass="input_2d_int">20</asp:TextBox></td>
              <td nowrap="noWrap">
                <asp:LinkButton ID="btn生成" OnClick="btn生成_Click" runat="server">生成</asp:LinkButton></td>
            </tr>
          </table>
        </td>
        <td valign="bottom">
          &nbsp;
        </td>
      </tr>
      <tr>
        <td align="left">
        </td>
        <td colspan="2" rowspan="2">
              <asp:GridView ID="dbgDetail" BackColor="White" 
                  BorderColor="#DEDFDE" BorderStyle="None" 
                  BorderWidth="1px" CellPadding="4" 
                  ForeColor="Black" 
                  GridLines="Vertical" runat="server" AutoGenerateColumns="False" 
              Font-Names="宋体" Font-Size="9pt">
                  <EmptyDataTemplate>
              (无记录)
            </EmptyDataTemplate>
                  <Columns>
                      <asp:TemplateField HeaderText="行政区划代码">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox3" runat="server" 
                                  Text='<%# Bind("行政区划代码") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox15" runat="server" 
                                  Text='<%# Bind("行政区划代码") %>' CssClass="input_2d_int" 
                                  MaxLength="12" Width="101px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="组织机构代码">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox5" runat="server" 
                                  Text='<%# Bind("组织机构代码") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox16" runat="server" 
                                  Text='<%# Bind("组织机构代码") %>' CssClass="input_2d" 
                                  MaxLength="9" Width="91px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="单位标识">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox6" runat="server" 
                                  Text='<%# Bind("单位标识") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox17" runat="server" 
                                  Text='<%# Bind("单位标识") %>' CssClass="input_2d_int" 
                                  MaxLength="1" Width="19px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="登记机关代码">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox7" runat="server" 
                                  Text='<%# Bind("登记机关代码") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox18" runat="server" 
                                  Text='<%# Bind("登记机关代码") %>' CssClass="input_2d" 
                                  MaxLength="1" Width="21px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="登记证号">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox8" runat="server" 
                                  Text='<%# Bind("登记证号") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox19" runat="server" 
                                  Text='<%# Bind("登记证号") %>' CssClass="input_2d" 
                                  MaxLength="40" Width="157px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="单位名称">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox9" runat="server" 
                                  Text='<%# Bind("单位名称") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox20" runat="server" 
                                  Text='<%# Bind("单位名称") %>' CssClass="input_2d" 
                                  MaxLength="255" Width="203px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="详细地址">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox10" runat="server" 
                                  Text='<%# Bind("详细地址") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox21" runat="server" 
                                  Text='<%# Bind("详细地址") %>' CssClass="input_2d" 
                                  MaxLength="255" Width="201px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="建筑物编码">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox1" runat="server" 
                                  Text='<%# Bind("建筑物编码") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox5" runat="server" 
                                  Text='<%# Bind("建筑物编码") %>' CssClass="input_2d" 
                                  MaxLength="50" Width="45px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="邮政编码">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox11" runat="server" 
                                  Text='<%# Bind("邮政编码") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox22" runat="server" 
                                  Text='<%# Bind("邮政编码") %>' CssClass="input_2d_int" 
                                  MaxLength="6" Width="60px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="机构类型">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox13" runat="server" 
                                  Text='<%# Bind("机构类型") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox23" runat="server" 
                                  Text='<%# Bind("机构类型") %>' CssClass="input_2d" 
                                  MaxLength="1" Width="22px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="行业代码">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox12" runat="server" 
                                  Text='<%# Bind("行业代码") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox24" runat="server" 
                                  Text='<%# Bind("行业代码") %>' CssClass="input_2d_int" 
                                  MaxLength="4" Width="38px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="法定代表人">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox14" runat="server" 
                                  Text='<%# Bind("法定代表人") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox25" runat="server" 
                                  Text='<%# Bind("法定代表人") %>' CssClass="input_2d" 
                                  MaxLength="50" Width="58px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="联系电话">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox2" runat="server" 
                                  Text='<%# Bind("联系电话") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox6" runat="server" 
                                  Text='<%# Bind("联系电话") %>' CssClass="input_2d" 
                                  MaxLength="50" Width="89px"></asp:TextBox>
                          </ItemTemplate>
                      </asp:TemplateField>
                      <asp:TemplateField HeaderText="备注">
                          <EditItemTemplate>
                              <asp:TextBox ID="TextBox4" runat="server" 
                                  Text='<%# Bind("备注") %>'></asp:TextBox>
                          </EditItemTemplate>
                          <ItemTemplate>
                              <asp:TextBox ID="TextBox8" runat="server" 
                                  Text='<%# Bind("备注") %>' CssClass="input_2d" 
                                  MaxLength="225" Width="111px"></asp:TextBox>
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
            
            
            </td>
        <td rowspan="2" valign="bottom">
          <img src="../../../image/br_bg.gif">
        </td>
      </tr>
      <tr>
        <td align="left" valign="bottom">
          <img src="../../../image/bl_bg.gif">
        </td>
      </tr>
      <tr>
        <td valign="bottom">
        </td>
        <td align="center" background="..\..\..\image\bottom_bg.gif">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click"
                  runat="server">保 存</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="Linkbutton4" CssClass="1" CommandName="BillRootCancel" runat="server">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
 
    </form>
</body>
</html>
