<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="成批更新.aspx.cs" Inherits="LormeMexWeb_www_modules_成批更新" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>成批更新</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" topmargin="0" scroll="no">
  <form id="form1" runat="server">
    <table cellpadding="0" cellspacing="0" border="1" style="border-collapse: collapse;"
      bgcolor="whitesmoke" width="100%" bordercolordark="#ffffff" height="100%">
      <tr>
        <td class="myTitle" id="tdElementName" runat="server">
          成批更新</td>
      </tr>
      <tr>
        <td>
          <div>
            <table>
              <tr>
                <td>
                  <asp:GridView ID="dbg更新指标" runat="server" AutoGenerateColumns="False" CellPadding="4"
                    ForeColor="#333333" GridLines="None">
                    <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                    <Columns>
                      <asp:TemplateField HeaderText="启用">
                        <EditItemTemplate>
                          <asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Bind("启用") %>' />
                        </EditItemTemplate>
                        <ItemTemplate>
                          <asp:CheckBox ID="chk启用" runat="server" Checked='<%# Bind("启用") %>' Visible='<%# Bind("显示") %>' />
                        </ItemTemplate>
                      </asp:TemplateField>
                      <asp:BoundField DataField="指标" HeaderText="指标" />
                      <asp:BoundField DataField="类别" HeaderText="类别" />
                    </Columns>
                    <RowStyle BackColor="#EFF3FB" />
                    <EditRowStyle BackColor="#2461BF" />
                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                    <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                    <AlternatingRowStyle BackColor="White" />
                  </asp:GridView>
                </td>
              </tr>
              <tr><td id="TD1" runat="server" style="color: red" visible="false">
                发现了无效的记录，全部数据没有被更新。</td></tr>
              <tr>
                <td id="TD3" runat="server" visible="false">
                  总记录数:<asp:Label ID="lblTotal" runat="server" Text="Label" ForeColor="#0000C0"></asp:Label>无效的记录数:<asp:Label ID="lblInvalid" runat="server" ForeColor="Red" Text="Label"></asp:Label></td>
              </tr>
              <tr>
                <td id="TD4" runat="server" visible="false">
                  有效的记录数:<asp:Label ID="lblValid" runat="server" ForeColor="#0000C0" Text="Label"></asp:Label>
                  <asp:LinkButton ID="btnUpdateValid" runat="server" OnClick="btnUpdateValid_Click">更新这些记录</asp:LinkButton></td>
              </tr>
              <tr><td id="TD2" runat="server" visible="false">
                <asp:GridView ID="dbgError" runat="server" CellPadding="4" ForeColor="#333333" GridLines="None"
                  Caption="无效的记录" OnRowDataBound="dbgError_RowDataBound">
                  <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                  <RowStyle BackColor="#EFF3FB" />
                  <EditRowStyle BackColor="#2461BF" />
                  <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                  <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                  <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                  <AlternatingRowStyle BackColor="White" />
                  <Columns>
                    <asp:TemplateField>
                      <ItemTemplate>
                        <asp:Label ID="lblRecNo" runat="server" Text="Label"></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                  </Columns>
                </asp:GridView>
              </td></tr>
             
            </table>
          </div>
        </td>
      </tr>
       <tr>
                <td >
                  更新的数据:<asp:FileUpload ID="upFile" runat="server" Width="338px" />
                  <asp:LinkButton ID="btnUpdataData" runat="server" OnClick="btnUpdateData_Click">更新数据</asp:LinkButton></td>
              </tr>

    </table>
  </form>
</body>
</html>
