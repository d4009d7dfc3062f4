<%@ Register TagPrefix="lormemex" Namespace="LormeMex.WebBase.WebControls" Assembly="LormeMex.WebBase" %>
<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="附加汇总表.aspx.cs" Inherits="LormeMexWeb_www_modules_附加汇总表" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<title>附加汇总表</title>
<link href="../../../css/main.css" type="text/css" rel="stylesheet">
</head>
<body>
    <form id="form1" runat="server">
    <table height="100%" cellpadding="0" cellspacing="0" width="100%">
      <tr>
        <td>
          <table class="gfc_tableBorder" cellpadding="1" cellspacing="0">
            <tr>
              <td>
                名称:</td>
              <td>
                <lormemex:billtextbox id="BillTextBox1" runat="server" fieldname="Name" width="100%"
                  cssclass="input_2d">
                </lormemex:billtextbox>
              </td>
            </tr>
            <tr>
              <td>
                类别:</td>
              <td>
                <asp:textbox id="edt类别" runat="server" width="100%" cssclass="input_2d"></asp:textbox></td>
            </tr>
            <tr>
              <td>
                限定部门:</td>
              <td>
                <lormemex:billtextbox id="BillTextBox2" runat="server" fieldname="DisplayLabel" width="100%"
                  cssclass="input_2d">
                </lormemex:billtextbox>
              </td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td height="100%">
          <asp:linkbutton id="btnDefine" runat="server" onclick="btnDefine_Click">定义表式</asp:linkbutton>
          <asp:linkbutton id="btnCopy" runat="server" onclick="btnCopy_Click">复制</asp:linkbutton>
          <asp:linkbutton id="btnPaster" runat="server" onclick="btnPaster_Click">粘帖</asp:linkbutton>
          <table cellpadding="0" cellspacing="0" width="100%" height="100%">
            <tr>
              <td height="100%">
              </td>
            </tr>
            <tr>
              <td align="center">
                <table cellpadding="0" cellspacing="0">
                  <tr>
                    <td align="center" width="55" background="..\..\..\image\button.gif">
                      <asp:linkbutton id="LinkButton1" runat="server" cssclass="1" commandname="BillRootOk">确 定</asp:linkbutton></td>
                    <td width="10">
                    </td>
                    <td align="center" width="55" background="..\..\..\image\button.gif">
                      <asp:linkbutton id="Linkbutton4" runat="server" cssclass="1" commandname="BillRootCancel">取 消</asp:linkbutton></td>
                  </tr>
                </table>
              </td>
            </tr>
          </table>
 
    </form>
</body>
</html>
