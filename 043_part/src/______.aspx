<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="清空业务数据.aspx.cs" Inherits="LormeMexWeb_www_modules_清空业务数据" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>清空业务数据</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%">
      <tr>
        <td align="center">
          <table>
            <tr>
              <td colspan="3">
                清空业务数据</td>
            </tr>
            <tr>
              <td >
                当前行政区划代码:</td>
              <td colspan="2">
                <asp:Label ID="lbl当前行政区划代码" runat="server" ForeColor="#0000C0" Text="0"></asp:Label></td>
            </tr>
            <tr>
              <td >
                单位清查表:</td>
              <td>
                <asp:Label ID="lbl单位清查表" runat="server" ForeColor="#0000C0" Text="0"></asp:Label></td>
              <td>
                <asp:LinkButton ID="btn单位清查表" runat="server" OnClientClick="return window.confirm('清空操作不可逆，你确定要清空?') ;" OnClick="btn单位清查表_Click">清空</asp:LinkButton></td>
            </tr>
            <tr>
              <td >
                个体户清查表:</td>
              <td>
                <asp:Label ID="lbl个体户清查表" runat="server" ForeColor="#0000C0" Text="0"></asp:Label></td>
              <td>
                <asp:LinkButton ID="btn个体户清查表" runat="server" OnClientClick="return window.confirm('清空操作不可逆，你确定要清空?') ;" OnClick="btn个体户清查表_Click">清空</asp:LinkButton></td>
            </tr>
           
            <tr>
              <td >
                装订封面:</td>
              <td>
                <asp:Label ID="lbl装订封面" runat="server" ForeColor="#0000C0" Text="0"></asp:Label></td>
              <td>
                <asp:LinkButton ID="btn装订封面" runat="server" OnClientClick="return window.confirm('清空操作不可逆，你确定要清空?') ;" OnClick="btn装订封面_Click">清空</asp:LinkButton></td>
            </tr>
           
            <tr>
              <td >
                审批部门单位:</td>
              <td>
                              <asp:Label ID="lbl审批部门单位" runat="server" ForeColor="#0000C0" Text="0"></asp:Label></td>
              <td>
                <asp:LinkButton ID="btn审批部门单位" runat="server" OnClientClick="return window.confirm('清空操作不可逆，你确定要清空?') ;" OnClick="btn审批部门单位_Click">清空</asp:LinkButton></td>
            </tr>
            <tr>
              <td >
                管理部门单位:</td>
              <td>
                              <asp:Label ID="lbl管理部门单位" runat="server" ForeColor="#0000C0" Text="0"></asp:Label></td>
              <td>
                <asp:LinkButton ID="btn管理部门单位" runat="server" OnClientClick="return window.confirm('清空操作不可逆，你确定要清空?') ;" OnClick="btn管理部门单位_Click">清空</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td align="center">
          <table>
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="1" CommandName="BillRootOk">确 定</asp:LinkButton></td>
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
