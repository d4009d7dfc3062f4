<%@ WebService Language="C#" CodeBehind="代理服务.asmx.cs" Class="代理服务" %>
