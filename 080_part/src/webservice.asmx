<%@ WebService Language="C#" CodeBehind="webservice.asmx.cs" Class="WebService" %>
