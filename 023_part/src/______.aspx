<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="数据成批审核.aspx.cs" Inherits="LormeMexWeb_www_modules_数据成批审核" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>数据成批审核</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
      <table cellSpacing="0" borderColorDark="white" cellPadding="0"
        border="0">
        <tr>
          <td class="myTitle">
            数据成批审核</td>
        </tr>
        <tr>
          <td>
            <asp:GridView ID="dbgList" runat="server" AutoGenerateColumns="False" OnRowCommand="dbgList_RowCommand">
              <Columns>
                <asp:BoundField DataField="表名" HeaderText="表名" />
                <asp:BoundField DataField="审核条件" HeaderText="审核条件">
                  <ItemStyle HorizontalAlign="Right" />
                </asp:BoundField>
                <asp:ButtonField Text="开始审核" />
              </Columns>
              <RowStyle Wrap="False" />
            </asp:GridView>
          </td>
        </tr>
      </table>
    </form>
</body>
</html>
