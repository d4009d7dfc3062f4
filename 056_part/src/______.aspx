<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="附加字段设置.aspx.cs" Inherits="LormeMexWeb_www_modules_附加字段设置" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>附加字段设置</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="form1" runat="server">
  <table width="100%" border="0" cellpadding="0" cellspacing="0">
    <tr>
      <td>
        <table width="100%" border="0" cellpadding="2" cellspacing="1">
          <tr>
            <td>
              <table width="100%" border="0" cellpadding="2" cellspacing="1">
                <tr>
                  <td colspan="2">
                    附加字段设置
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项1:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x1" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项2:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x2" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项3:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x3" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项4:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x4" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项5:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x5" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项6:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x6" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项7:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x7" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项8:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x8" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项9:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x9" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项10:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x10" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项11:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x11" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项12:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x12" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记1:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_b1" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记2:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_b2" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记3:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_b3" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记4:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_b4" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记5:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_b5" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记6:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_b6" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
              </table>
            </td>
          </tr>
          <tr>
            <td>
              <table width="100%" border="0" cellpadding="2" cellspacing="1">
                <tr>
                  <td colspan="2">
                    公告附加字段设置
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项1:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x1" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项2:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x2" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项3:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x3" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项4:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x4" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项5:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x5" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项6:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x6" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项7:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x7" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项8:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x8" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项9:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x9" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项10:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x10" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项11:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x11" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加选项12:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x12" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记1:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_b1" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记2:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_b2" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记3:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_b3" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记4:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_b4" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记5:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_b5" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    附加标记6:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_b6" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
              </table>
            </td>
          </tr>
          <tr>
            <td align="center">
              <asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">确 定</asp:LinkButton>
            </td>
          </tr>
        </table>
      </td>
    </tr>
  </table>
  </form>
</body>
</html>
