<%@ Page Language="c#" Inherits="LormeMexWeb_www_modules_产业附表录入" CodeBehind="产业附表录入.aspx.cs" %> 

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" > 

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>产业附表录入</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0">
    <form id="form1" runat="server">
    <table border="0" cellpadding="0" cellspacing="0" height="100%" width="100%">
      <tr>
        <td height="42">
          <table border="0" cellpadding="0" cellspacing="0" height="100%" width="100%">
            <tr>
              <td nowrap="noWrap">
                <b><font color="#663333">    生成可添加行数</font></b>&nbsp;
              </td>
              <td nowrap="noWrap">
                <asp:TextBox ID="edt数量" runat="server" CssClass="input_2d_int" Width="108px" onfocus="this.select()">2</asp:TextBox></td>
              <td width="100%">
                </td>
            </tr>   <tr>
              <td nowrap="noWrap">
                <asp:LinkButton ID="btn法人" runat="server" OnClick="btn法人_Click" TabIndex="-1">法人单位代码:</asp:LinkButton></td>
                <td>
                  <asp:TextBox ID="edt法人单位代码" runat="server" CssClass="input_2d" Width="108px" AutoPostBack="True"
                    MaxLength="9" OnTextChanged="edt法人单位代码_TextChanged"></asp:TextBox></td>
                  <td width="100%">
                <asp:LinkButton ID="btn生成" runat="server" OnClick="btn生成_Click" TabIndex="-1">生成</asp:LinkButton>
                    <asp:Label ID="lbl法人单位名称" runat="server" ForeColor="#0000C0"></asp:Label></td>
            </tr>
    
          </table>
        </td>
      </tr>
      <tr>
        <td height="100%">
          <div style="overflow: scroll; width: 100%; position: absolute; 
            height: 100%">
            <asp:GridView ID="dbgDetail" runat="server" AutoGenerateColumns="False" BackColor="White"
              BorderColor="#DEDFDE" BorderStyle="None" BorderWidth="1px" CellPadding="2" ForeColor="Black"
              GridLines="Vertical" OnRowDataBound="dbgDetail_RowDataBound">
              <FooterStyle BackColor="#CCCC99" />
              <Columns>
                  <asp:TemplateField HeaderText="序号">
                    <ItemTemplate>
                      <asp:TextBox ID="edt序号" runat="server" CssClass="input_2d_int" MaxLength="10" Text='<%# Bind("序号") %>'
                        Width="50px"></asp:TextBox>
                    </ItemTemplate>
                    <ItemStyle HorizontalAlign="Center" />
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="产业活动单位名称">
                    <ItemTemplate>
                      <asp:TextBox ID="TextBox10" runat="server" CssClass="input_2d" MaxLength="100" Text='<%# Bind("单位名称") %>'
                        Width="200px"></asp:TextBox>
                    </ItemTemplate>
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="联系电话">
                    <ItemTemplate>
                      <asp:TextBox ID="TextBox11" runat="server" CssClass="input_2d" MaxLength="20" Text='<%# Bind("联系电话") %>'
                        Width="80px"></asp:TextBox>
                    </ItemTemplate>
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="单位详细地址">
                    <ItemTemplate>
                      <asp:TextBox ID="TextBox14" runat="server" CssClass="input_2d" MaxLength="80" Text='<%# Bind("详细地址") %>'
                        Width="200px"></asp:TextBox>
                    </ItemTemplate>
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="专业代码">
                    <ItemTemplate>
                      <asp:TextBox ID="TextBox15" runat="server" CssClass="input_2d_int" MaxLength="1" Text='<%# Bind("专业代码") %>'
                        Width="30px"></asp:TextBox>
                    </ItemTemplate>
                    <ItemStyle HorizontalAlign="Center" />
                    <HeaderStyle Width="30px" />
                  </asp:TemplateField>
                  <asp:TemplateField HeaderText="行政区划代码">
                    <ItemTemplate>
                      <asp:TextBox ID="TextBox12" runat="server" CssClass="input_2d" MaxLength="12" Text='<%# Bind("行政区划代码") %>'
                        Width="120px"></asp:TextBox>
                    </ItemTemplate>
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
        <td height="42">
          <table border="0" cellpadding="0" cellspacing="1">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
              <asp:LinkButton ID="LinkButton1" runat="server" CssClass="1" CommandName="BillRootOk"
                OnClick="LinkButton1_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel" CssClass="1">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
 
    </form>
</body>
</html>
