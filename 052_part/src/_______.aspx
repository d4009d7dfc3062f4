<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="设置数据处理地.aspx.cs" Inherits="LormeMexWeb_www_modules_设置数据处理地" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>设置数据处理地</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="form1" runat="server">
    <table>
      <tr>
        <td>
          <table>
            <tr>
            <td><asp:TextBox ID="edt处理地" runat="server" CssClass="input_2d_int" MaxLength="12"></asp:TextBox></td>
            <td><asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
            
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
