<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="清理规则.aspx.cs" Inherits="LormeMexWeb_www_modules_清理规则"  %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="BillHead" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
	<title>清理规则</title>
	<link href="../../../css/main.css" type="text/css" rel="stylesheet" />  
</head>
<body>
  <form id="form1" runat="server" defaultfocus="dbeName">
    <table border="0" cellpadding="0" cellspacing="0" width="100%">
      <tr>
        <td>
          <table border="0" cellpadding="0" cellspacing="10">
            <tr>
              <td>
                项目名称：</td>
              <td style="height: 37px">
                <BillHead:BillTextBox ID="dbeName" runat="server" CssClass="input_2d"
                  Width="100%" FieldName="Name"></BillHead:BillTextBox>
              </td>
            </tr>
            <tr>
              <td>
                类别：</td>
              <td>
                <BillHead:BillTextBox ID="BillTextBox1" runat="server" CssClass="input_2d"
                  Width="100%" FieldName="Category"></BillHead:BillTextBox>
              </td>
            </tr>
            <tr>
              <td>
                部门限定：</td>
              <td>
                <BillHead:BillTextBox ID="BillTextBox2" runat="server" CssClass="input_2d"
                  Width="100%" FieldName="DeptCode"></BillHead:BillTextBox>
              </td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td id="td消息内容" style="color: dimgray">
          <BillHead:BillMemoBox ID="memSql" runat="server" FieldName="Sql" Height="300px" Width="100%" Wrap="False"></BillHead:BillMemoBox></td>
      </tr>
      <tr>
        <td>
          <table border="0" cellpadding="0" cellspacing="0" class="buteen_bg" width="100%">
            <tr>
              <td width="6"><img src="../../../image/b2_01.gif" alt="" width="6" height="37"/></td>
              <td background="../../../image/b2_02.gif"></td>
              <td width="6"><img src="../../../image/b2_03.gif" alt="" width="6" height="37"/></td>
            </tr>
            <tr>
              <td></td>
              <td style="text-align:center;">
                <asp:LinkButton ID="btnExecute" runat="server" CssClass="1" OnClientClick="return window.confirm(&quot;执行后不可取消，是否要继续？&quot;);" OnClick="btnExecute_Click">执 行</asp:LinkButton></td>
              <td width="10">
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
