<%@ WebService Language="C#" CodeBehind="support.asmx.cs" Class="BradeTia.Service.support" %>
