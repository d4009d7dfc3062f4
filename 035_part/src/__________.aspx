<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="核查数据区划自动划定.aspx.cs" Inherits="LormeMexWeb_www_modules_核查数据区划自动划定" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>核查数据区划自动划定</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%">
      <tr>
        <td>
          核查单位：<asp:Label ID="lbl单位" runat="server" ForeColor="Blue" Text="Label"></asp:Label>
          <br />
          核查个体户：<asp:Label ID="lbl个体户" runat="server" ForeColor="Blue" Text="Label"></asp:Label>
        </td>
      </tr>
      <tr>
        <td align="center">
          <table>
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">执 行</asp:LinkButton></td>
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
