<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="地县附加字段设置.aspx.cs" Inherits="LormeMexWeb_www_modules_地县附加字段设置" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>地县附加字段设置</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
  <table width="100%">
    <tr>
      <td>
        <table width="100%">
          <tr>
            <td>
              单位清查表
              <table width="100%">
                <tr>
                  <td nowrap="noWrap">
                    地县附加1:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x1" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    地县附加2:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x2" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    地县附加3:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_x3" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
              </table>
            </td>
          </tr>
          <tr>
            <td>
              个体户清查表
              <table width="100%">
                <tr>
                  <td nowrap="noWrap">
                    地县附加1:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x1" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    地县附加2:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x2" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
                <tr>
                  <td nowrap="noWrap">
                    地县附加3:
                  </td>
                  <td width="100%">
                    <asp:TextBox ID="edt_gtf_x3" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox>
                  </td>
                </tr>
              </table>
            </td>
          </tr>
          <tr>
            <td>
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
