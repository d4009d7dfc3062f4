<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Replace.aspx.cs" Inherits="LormeMexWeb_www_modules__common_记录列表_Replace" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <base target="_self" />
  <title>成批替换</title><link href="../../../css/main.css" type="text/css" rel="stylesheet" /></head>
<body bgcolor="#f5f5f5" bottommargin="0" leftmargin="0" rightmargin="0" topmargin="0">
  <form id="form1" runat="server">
    <table border="0" cellpadding="0" cellspacing="0" style="border-collapse:collapse"
      class="a9" id="Table2" width=100%>
      <tr>
        <td class="myTitle" id="thElementName" valign="middle" enableviewstate="false" bgcolor="#ffffff" runat="server">
          成批替换</td>
      </tr>
      <tr><td id="tdInfo" runat="server"></td>
      </tr>
      <tr>
        <td>
          <table border="0" cellpadding="0" cellspacing="0" width="100%">
            <asp:Repeater ID="repList" runat="server">
              <ItemTemplate>
                <tr>
                  <td nowrap>
                    <asp:Label ID="lblColumnName" runat="server" CssClass="a9333333" Width="100%" Text='<%# DataBinder.Eval(Container, "DataItem.名称") + "：" %>'></asp:Label>
                  </td>
                  <td>
                    <asp:TextBox ID="edtValue" runat="server" Width="100%" CssClass="input_2d"></asp:TextBox></td>
                  <td>
                    <asp:CheckBox ID="chkExpress" runat="server" Width="100%" /></td>
                  <td>
                    <asp:CheckBox ID="chkNull" runat="server" Width="100%" /></td>
                </tr>
              </ItemTemplate>
            </asp:Repeater>
          </table>
        </td>
      </tr>
        <tr>
          <td align="center">
            <table border="0" cellpadding="0" cellspacing="0">
              <tr>
                <td align="center" width="55" background="..\..\..\image\button.gif">
                  <asp:LinkButton ID="btnOk" runat="server" CssClass="1" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
                <td width="10">
                </td>
                <td align="center" width="55" background="..\..\..\image\button.gif">
                  <asp:LinkButton ID="btnCancel" runat="server" CssClass="1" OnClick="btnCancel_Click">取 消</asp:LinkButton></td>
              </tr>
            </table>
          </td>
        </tr>
    </table>
  </form>
</body>
</html>
