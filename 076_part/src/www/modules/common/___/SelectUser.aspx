<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SelectUser.aspx.cs" Inherits="LormeMexWeb_www_modules__common_短消息_选择用户" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>无标题页</title>
  <base target=_self></base>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" topmargin="0">
  <form id="form1" runat="server">
    <table width="98%" height="100%" border="0" align="center">
      <tr>
        <td height="36"> 
          <table background="../../../image/right_h1.gif" width="100%" border="0">
            <tr>
              <td>
                <div align="center">
                  <strong>选择用户</strong> </div>
              </td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td height="*" valign="top"> 
          <table width="100%" height="100%" border="0">
            <tr>
              <td  valign="top" width="50%" bgcolor=snow > 
                <div style="overflow: auto; width: 100%; height: 100%">
                  <asp:GridView ID="dbg选中用户" runat="server" AutoGenerateColumns="False" CellPadding="4"
                        Font-Names="宋体" ForeColor="#333333" GridLines="None" 
                        onrowcommand="dbg选中用户_RowCommand" onrowdatabound="dbg选中用户_RowDataBound">
                        <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                        <Columns>
                        <asp:BoundField DataField="名称" HeaderText="选中的用户" />
                        <asp:BoundField DataField="部门代码" HeaderText="部门代码" />
                        <asp:BoundField DataField="部门名称" HeaderText="部门名称" />
                        <asp:ButtonField Text="=>" > <ItemStyle ForeColor="OrangeRed" /></asp:ButtonField>
                        </Columns>
                        <RowStyle BackColor="#F7F6F3" ForeColor="#333333" />
                        <EditRowStyle BackColor="#999999" />
                        <SelectedRowStyle BackColor="#E2DED6" Font-Bold="True" ForeColor="#333333" />
                        <PagerStyle BackColor="#284775" ForeColor="White" HorizontalAlign="Center" />
                        <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                        <AlternatingRowStyle BackColor="White" ForeColor="#284775" />
                    </asp:GridView>
                </div>
              </td>
              <td valign="top" width="50%" bgcolor="snow"><div style="overflow: auto; width: 100%; height: 100%;">
                                <asp:GridView ID="dbg待选用户" runat="server" AutoGenerateColumns="False" CellPadding="4"
                        Font-Names="宋体" ForeColor="#333333" GridLines="None" 
                        onrowcommand="dbg待选用户_RowCommand" onrowdatabound="dbg待选用户_RowDataBound">
                        <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                        <Columns>
                        <asp:ButtonField Text="&lt;=" > <ItemStyle ForeColor="OrangeRed" /></asp:ButtonField>
                        <asp:BoundField DataField="名称" HeaderText="待选的用户" />
                        <asp:BoundField DataField="部门代码" HeaderText="部门代码" />
                        <asp:BoundField DataField="部门名称" HeaderText="部门名称" />
                        </Columns>
                        <RowStyle BackColor="#F7F6F3" ForeColor="#333333" />
                        <EditRowStyle BackColor="#999999" />
                        <SelectedRowStyle BackColor="#E2DED6" Font-Bold="True" ForeColor="#333333" />
                        <PagerStyle BackColor="#284775" ForeColor="White" HorizontalAlign="Center" />
                        <HeaderStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                        <AlternatingRowStyle BackColor="White" ForeColor="#284775" />
                    </asp:GridView>
                </div>
              </td>
            </tr>
            <tr> 
              <td valign="top" align="right"><asp:LinkButton ID="btnOk" runat="server" 
                                  CssClass="1" onclick="btnOk_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnCancel" runat="server" 
                                  CssClass="1" onclick="btnCancel_Click">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
