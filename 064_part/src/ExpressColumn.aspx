<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExpressColumn.aspx.cs" Inherits="LormeMexWeb_www_modules__common_记录列表_ExpressColumn" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>计算列定义</title>
  <base target="_self">
  </base>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0">
  <form id="form1" runat="server">
    <table border="1" cellpadding="0" cellspacing="0" width="100%" height="100%" style="border-collapse: collapse">
      <tr>
        <td class="myTitle" id="tdTitle" runat="server">
          计算列定义</td>
      </tr>
      <tr>
        <td height="100%">
          <table border="0" cellpadding="0" cellspacing="0" width="100%" height="100%">
            <tr>
              <td valign="top">
                <table border="0" cellpadding="2" cellspacing="0" width="100%" height="100%">
                  <tr>
                    <td>
                      <asp:LinkButton ID="btnAdd" runat="server" OnClick="btnAdd_Click">增加</asp:LinkButton></td>
                  </tr>
                  <tr>
                    <td height="100%" valign="top">
                      <asp:GridView ID="dbgLeft" runat="server" AutoGenerateColumns="False" BackColor="White"
                        BorderColor="#DEDFDE" BorderStyle="None" BorderWidth="1px" CellPadding="4"
                        ForeColor="Black" GridLines="Vertical" OnSelectedIndexChanged="dbgLeft_SelectedIndexChanged">
                        <Columns>
                          <asp:CommandField ShowSelectButton="True" />
                          <asp:BoundField DataField="名称" HeaderText="名称" />
                        </Columns>
                        <FooterStyle BackColor="#CCCC99" />
                        <RowStyle BackColor="#F7F7DE" />
                        <SelectedRowStyle BackColor="#CE5D5A" Font-Bold="True" ForeColor="White" />
                        <PagerStyle BackColor="#F7F7DE" ForeColor="Black" HorizontalAlign="Right" />
                        <HeaderStyle BackColor="#6B696B" Font-Bold="True" ForeColor="White" />
                        <AlternatingRowStyle BackColor="White" />
                      </asp:GridView>
                    </td>
                  </tr>
                </table>
              </td>
              <td>
                <table id="tabDetail" runat="server" border="0" cellpadding="2" cellspacing="0" style="width: 100%; height: 100%">
                  <tr>
                    <td nowrap="nowrap">
                      名称:</td>
                    <td width="100%">
                      <asp:TextBox ID="edtName" runat="server" Width="100%" CssClass="input_2d"></asp:TextBox></td>
                  </tr>
                  <tr>
                    <td colspan="2">
                      列的表达式，不能含有Select、Update、Delete、Insert、Execute等字样</td>
                  </tr>
                  <tr>
                    <td height="100%" colspan="2">
                      <asp:TextBox ID="edtExpress" runat="server" Height="100%" TextMode="MultiLine" Width="100%" Wrap="False"></asp:TextBox></td>
                  </tr>
                  <tr>
                    <td colspan="2">
                      <asp:DropDownList ID="ddlColumns" runat="server">
                      </asp:DropDownList>
                    </td>
                  </tr>
                  <tr>
                    <td colspan="2">
                      <asp:LinkButton ID="btnUpdate" runat="server" OnClick="btnUpdate_Click">更新</asp:LinkButton>
                      <asp:LinkButton ID="btnDelete" runat="server" OnClick="btnDelete_Click">删除</asp:LinkButton></td>
                  </tr>
                </table>
              </td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td align="right">
          <table border="0" cellpadding="0" cellspacing="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" EnableViewState="False" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnCancel" runat="server" CssClass="1" EnableViewState="False" OnClientClick="window.close();window.returnValue=false;return false;">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
