<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="外部链接.aspx.cs" Inherits="LormeMexWeb_www_modules_外部链接" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>外部链接</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
