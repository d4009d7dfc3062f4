<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BrowseData.aspx.cs" Inherits="LormeMexWeb_www_Common_BrowseData" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>查看数据</title>
    <link href="../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
   <asp:GridView ID="dbgData" runat="server" Style="word-break: keep-all;" CellPadding="4" CssClass="a9"
        GridLines="Vertical" BackColor="White" BorderColor="#999999" BorderStyle="None"
        BorderWidth="1px" EnableViewState="False">
        <FooterStyle BackColor="#CCCCCC" ForeColor="Black" />
        <RowStyle BackColor="#EEEEEE" ForeColor="Black" Wrap="False" />
        <SelectedRowStyle BackColor="#008A8C" Font-Bold="True" ForeColor="White" />
        <PagerStyle BackColor="#999999" ForeColor="Black" HorizontalAlign="Center" />
        <HeaderStyle BackColor="DimGray" Font-Bold="True" ForeColor="White" />
        <AlternatingRowStyle BackColor="Gainsboro" />
    </asp:GridView>

    </form>
</body>
</html>
