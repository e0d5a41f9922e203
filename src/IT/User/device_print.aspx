<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="device_print.aspx.cs" Inherits="IT.User.device_print" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<%@ Register Assembly="Microsoft.ReportViewer.WebForms" Namespace="Microsoft.Reporting.WebForms" TagPrefix="rsweb" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Device print</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <p><a href="default.aspx">Menu</a></p>
    <uc:Error ID="Error1" runat="server" />
    <h1><asp:Localize ID="lcTitle" runat="server" Text="Device print" /></h1>
    <p>
        <asp:LinkButton ID="lbtnAdd0" runat="server" Text="Device assignments" OnClientClick="location.href='device_list.aspx';return false;" />
    </p>
    <p>
        <asp:Localize ID="lcGroup0" runat="server" Text="Group" />
        <asp:DropDownList ID="dropGroup" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropGroup_SelectedIndexChanged" />
        <asp:Localize ID="lcSearch" runat="server" Text="User" />
        <asp:DropDownList ID="dropUsers" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropUsers_SelectedIndexChanged" />
    </p>
    <rsweb:ReportViewer ID="ReportViewer1" runat="server" />
</form>
</body>
</html>
