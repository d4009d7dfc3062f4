<%@ WebService Language="C#" CodeBehind="测试的服务.asmx.cs" Class="测试的服务" %>
