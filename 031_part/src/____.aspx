<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="日志导入.aspx.cs" Inherits="LormeMexWeb_www_modules_日志导入" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>日志导入</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
        <table cellpadding="0" cellspacing="0" border="1" bgcolor="whitesmoke" style="border-collapse: collapse">
      <tr>
        <td id="tdElementName" runat="server" class="myTitle" style="height: 40px">
          日志导入</td>
      </tr>
         <tr id="trImport" runat="server">
        <td bgcolor="#ffffff">
           <table cellpadding=0 cellspacing=0 border=0>
           <tr><td>日志文件:<input id="upFile" runat="server" type="file" />
             <asp:LinkButton ID="btnUpload" runat="server" OnClick="btnUpload_Click">上传文件</asp:LinkButton></td></tr>
           </table>
        </td>
      </tr>
          <tr runat="server">
            <td id="TD1" runat="server" bgcolor="#ffffff">
              日志数量:<asp:Label ID="lbl数量" runat="server" ForeColor="#0000C0" Text="--"></asp:Label></td>
          </tr>
      <tr>
        <td align="center" bgcolor="#ffffff" style="height: 40px">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" Enabled="False" OnClick="btnOk_Click">执 行</asp:LinkButton></td>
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
