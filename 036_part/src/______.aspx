<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="核查数据整理.aspx.cs" Inherits="LormeMexWeb_www_modules_核查数据整理" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>核查数据整理</title>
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
            <asp:Label ID="lbl新增" runat="server" ForeColor="Blue" Text="100"></asp:Label>&nbsp;<br />
            &nbsp; &nbsp; 其中代码相重的单位：<asp:Label ID="lbl代码重" runat="server" ForeColor="Blue" Text="100"></asp:Label><br />
            &nbsp; &nbsp; 其中名称相重的单位：<asp:Label ID="lbl名称重" runat="server" ForeColor="Blue" Text="100"></asp:Label><br />
            清查数据和核查数据对上：<asp:Label ID="lbl对上" runat="server" ForeColor="Blue" Text="100"></asp:Label></td>
            </tr>
            <tr>
              <td><asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">执 行</asp:LinkButton></td>
              
            </tr>
          </table>
        </td>
      </tr>
    </table>
 
    </form>
</body>
</html>
