<%@ WebHandler Language="C#" CodeBehind="ConvertToMp3.ashx.cs" Class="IT.ConvertToMp3" %>
