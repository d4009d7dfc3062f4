<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="______.aspx.cs" Inherits="LormeMexWeb_www_modules_设置年报标志" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>设置年报标志</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
