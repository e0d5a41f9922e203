<%@ Application Language="C#" Inherits="IT.SiteApplication" %>
