<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="日志同步服务.aspx.cs" Inherits="LormeMexWeb_www_modules_日志同步服务" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>日志同步服务</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
      <table cellspacing="0" cellpadding="0" border="0" style="border-collapse: collapse"
      width="100%">
      <tr bgcolor="white">
        <td class="myTitle_s" id="tdTitle" runat="server" style="width: 458px">
          日志同步服务</td>
      </tr>
      <tr>
        <td>
          <table cellspacing="0" cellpadding="4" border="0" width="100%">
            <tr >
              <td nowrap="nowrap" >
                运行状态:</td>
              <td nowrap="nowrap">
                <asp:Label ID="lbl状态" runat="server" ForeColor="#0000C0" Text="运行中"></asp:Label>
              </td>
              <td width="100%">
                <asp:Button ID="btnExecute" runat="server" Text="立即执行" OnClick="btnExecute_Click" /></td>
            </tr>
            <tr >
              <td nowrap="noWrap" >
                开始时间:</td>
              <td colspan="2">
                <asp:Label ID="lbl开始时间" runat="server" ForeColor="#0000C0" Text="2006-01-01 11:56:00"></asp:Label></td>
            </tr>
            <tr >
              <td nowrap="nowrap" >
                结束时间:</td>
              <td colspan="2">
                <asp:Label ID="lbl结束时间" runat="server" ForeColor="#0000C0" Text="2006-01-01 11:56:00"></asp:Label></td>
            </tr>
            <tr>
              <td nowrap="nowrap">
                运行间隔:</td>
              <td nowrap="noWrap">
                <asp:TextBox ID="edtTime" runat="server" CssClass="input_2d_int" Width="71px" Text="5"></asp:TextBox>分钟
              </td>
              <td>
                <asp:Button ID="btnSet" runat="server" Text="设置" OnClick="btnSet_Click" /></td>
            </tr>
          </table>
        </td>
      </tr>
      <tr><td class="myTitle">该窗口不要关闭，自动会按照时间间隔刷新和执行</td></tr>
    </table>

    </form>
</body>
</html>
