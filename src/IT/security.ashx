<%@ WebHandler Language="C#" CodeBehind="security.ashx.cs" Class="IT.security" %>
