<%@ Page Language="C#" CodeBehind="审核任务.aspx.cs" Inherits="LormeMexWeb_www_modules_审核任务" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server"><title>审核任务</title><link href="../../../css/main.css" type="text/css" rel="stylesheet" />
    <style type="text/css">
      table caption
      {
        word-break :keep-all;
        color:#808080;
      }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <table>
      <tr>
        <td>
          <table>
            <tr>
              <td>
                </td>
              <td>
                <cc1:BillTextBox ID="BillTextBox1" runat="server" CssClass="input_2d" FieldName="Code" Width="100%"></cc1:BillTextBox></td>
            </tr>
            <tr>
              <td>
                描述:</td>
              <td>
                <cc1:BillTextBox ID="BillTextBox2" runat="server" CssClass="input_2d" FieldName="DisplayLabel" Width="100%"></cc1:BillTextBox></td>
            </tr>
          </table>
        </td>
      </tr>
      <tr><td>
        <asp:GridView ID="dbgDetail" runat="server" AutoGenerateColumns="False" Caption="审核的表明细"
          CellPadding="4" ForeColor="#333333" GridLines="None"
          OnRowCancelingEdit="dbgDetail_RowCancelingEdit" OnRowCommand="dbgDetail_RowCommand"
          OnRowDeleting="dbgDetail_RowDeleting" OnRowEditing="dbgDetail_RowEditing"
          OnRowUpdating="dbgDetail_RowUpdating" OnRowDataBound="dbgDetail_RowDataBound">
          <EmptyDataTemplate>
            <asp:LinkButton ID="btnAdd" runat="server" OnClick="btnAdd_Click">新增</asp:LinkButton>
          </EmptyDataTemplate>
          <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
          <Columns>
            <asp:CommandField ShowDeleteButton="True" ShowEditButton="True" ShowHeader="True" ShowInsertButton="True" />
            <asp:TemplateField HeaderText="序号">
              <EditItemTemplate>
                <asp:TextBox ID="TextBox1" runat="server" CssClass="input_2d" Text='<%# Bind("Code") %>' Width="100px"></asp:TextBox>
              </EditItemTemplate>
              <ItemTemplate>
                <asp:Label ID="lbl序号" runat="server" Text='<%# Bind("Code") %>'></asp:Label>
              </ItemTemplate>
              <ControlStyle Width="100px" />
            </asp:TemplateField>
            <asp:TemplateField HeaderText="审核的表">
              <EditItemTemplate>
                <asp:DropDownList ID="dbl审核的表" runat="server">
                </asp:DropDownList>
              </EditItemTemplate>
              <ItemTemplate>
                <asp:Label ID="lbl审核的表" runat="server" Text='<%# Bind("CheckTableName") %>'></asp:Label>
              </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="审核类别">
              <EditItemTemplate>
                <asp:DropDownList ID="dbl审核类别" runat="server" SelectedValue='<%# Bind("CheckCategory") %>'>
                  <asp:ListItem Selected="True" Value=""></asp:ListItem>
                  <asp:ListItem>核实</asp:ListItem>
                  <asp:ListItem>必改</asp:ListItem>
                </asp:DropDownList>
              </EditItemTemplate>
              <ItemTemplate>
                <asp:Label ID="lbl审核类别" runat="server" Text='<%# Bind("CheckCategory") %>'></asp:Label>
              </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="附加条件">
              <EditItemTemplate>
                <asp:TextBox ID="edt附加条件" runat="server" Height="92px" Text='<%# Bind("Term") %>' TextMode="MultiLine" Width="228px" Wrap="False"></asp:TextBox>
              </EditItemTemplate>
              <ItemTemplate>
                <asp:Label ID="lbl附加条件" runat="server"></asp:Label>
              </ItemTemplate>
            </asp:TemplateField>
          </Columns>
          <RowStyle BackColor="#F7F6F3" ForeColor="#333333" />
          <EditRowStyle BackColor="White" />
          <SelectedRowStyle BackColor="#E2DED6" Font-Bold="True" ForeColor="#333333" />
          <PagerStyle BackColor="#284775" ForeColor="White" HorizontalAlign="Center" />
          <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
          <AlternatingRowStyle BackColor="White" ForeColor="#284775" />
        </asp:GridView>
      </td></tr>
      <tr>
        <td>
          <table>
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
