<%@ WebService Language="C#" CodeBehind="获取系统文件清单.asmx.cs" Class="获取系统文件清单" %>
