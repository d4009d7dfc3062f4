<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImportLogBrowse.aspx.cs" Inherits="LormeMexWeb_www_modules__common_任务_ImportLogBrowse" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>日志导入错误清单</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
          <asp:GridView ID="dbgList" runat="server" AutoGenerateColumns="False" CellPadding="4">
              <Columns>
                  <asp:BoundField DataField="单据" HeaderText="单据" />
                  <asp:BoundField DataField="主键值" HeaderText="主键值" />
                  <asp:BoundField DataField="描述" HeaderText="描述" />
                  <asp:TemplateField>
                      <ItemTemplate><a href="LogView.aspx?RowIndex=<%# Container.DataItemIndex %>">查看</a></ItemTemplate>
                  </asp:TemplateField>
              </Columns>
          </asp:GridView>
    </form>
</body>
</html>
