<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="pricing.aspx.cs" Inherits="IT.pricing" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Pricing</title></head>
<body>
<form id="form1" runat="server">
    <h1><asp:Localize ID="lcH1" runat="server" Text="Pricing" /></h1>
    <table>
        <tr><td><asp:Localize ID="lcStandart" runat="server" Text="Standard" /></td></tr>
        <tr><td><asp:Localize ID="lcFreeHome" runat="server" Text="Free for home" /></td></tr>
        <tr><td><asp:Localize ID="lcProfessional" runat="server" Text="Professional" /></td></tr>
        <tr><td><asp:Localize ID="lcEnterprise" runat="server" Text="Enterprise" /></td></tr>
        <tr><td><asp:Localize ID="lcCommericial" runat="server" Text="Commercial use" /></td></tr>
        <tr><td><asp:Localize ID="lcFreeUpdates" runat="server" Text="Free updates" /></td></tr>
        <tr><td><asp:Localize ID="lcServices" runat="server" Text="Services" /></td></tr>
        <tr><td><asp:Localize ID="lcRsa" runat="server" Text="RSA encryption" /></td></tr>
        <tr><td><asp:Localize ID="lcAes" runat="server" Text="AES encryption" /></td></tr>
        <tr><td><asp:Localize ID="lcAdminAuthorization" runat="server" Text="Administrator authorization" /></td></tr>
        <tr><td><asp:Localize ID="lcAdminAuthorization3" runat="server" Text="1 administrator" /></td></tr>
        <tr><td><asp:Localize ID="lcAdminAuthorization1" runat="server" Text="5 administrators" /></td></tr>
        <tr><td><asp:Localize ID="lcAdminAuthorization2" runat="server" Text="Unlimited administrators" /></td></tr>
        <tr><td><asp:Localize ID="lcRemote" runat="server" Text="Remote" /></td></tr>
        <tr><td><asp:Localize ID="lcRemoteDesktop" runat="server" Text="Remote desktop" /></td></tr>
        <tr><td><asp:Localize ID="lcFile" runat="server" Text="File transfer" /></td></tr>
        <tr><td><asp:Localize ID="lcCommand" runat="server" Text="Command line" /></td></tr>
        <tr><td><asp:Localize ID="lcConnurrent" runat="server" Text="Concurrent sessions" /></td></tr>
        <tr><td><asp:Localize ID="lcConcurrentSession3" runat="server" Text="1 session" /></td></tr>
        <tr><td><asp:Localize ID="lcConcurrentSession1" runat="server" Text="5 sessions" /></td></tr>
        <tr><td><asp:Localize ID="lcConcurrentSession2" runat="server" Text="Unlimited sessions" /></td></tr>
        <tr><td><asp:Localize ID="lcConnection" runat="server" Text="Connections" /></td></tr>
        <tr><td><asp:Localize ID="lcNumberSession" runat="server" Text="Number of sessions" /></td></tr>
        <tr><td><asp:Localize ID="lcUserSession1" runat="server" Text="1 user" /></td></tr>
        <tr><td><asp:Localize ID="lcUserSession2" runat="server" Text="50 users" /></td></tr>
        <tr><td><asp:Localize ID="lcUserSession3" runat="server" Text="Unlimited users" /></td></tr>
        <tr><td><asp:Localize ID="lcSupport" runat="server" Text="Support" /></td></tr>
        <tr><td><asp:Localize ID="lcAdminConsole" runat="server" Text="Administrator console" /></td></tr>
        <tr><td><asp:Localize ID="lcHelpDesk" runat="server" Text="Help desk" /></td></tr>
        <tr><td><asp:Localize ID="lcUserSession6" runat="server" Text="E-mail support" /></td></tr>
        <tr><td><asp:Localize ID="lcUserSession4" runat="server" Text="Phone support" /></td></tr>
        <tr><td><asp:Localize ID="lcUserSession5" runat="server" Text="On-site support" /></td></tr>
        <tr><td><asp:Localize ID="lcGroup" runat="server" Text="Groups" /></td></tr>
        <tr><td><asp:Localize ID="lcCategory" runat="server" Text="Categories" /></td></tr>
        <tr><td><asp:Localize ID="lcSpecialName" runat="server" Text="Special name" /></td></tr>
        <tr><td><asp:Localize ID="lcSetup" runat="server" Text="Setup" /></td></tr>
        <tr><td><asp:Localize ID="lcSupportRegister" runat="server" Text="Support register" /></td></tr>
        <tr><td><asp:Localize ID="lcActiveDirectory" runat="server" Text="Active Directory" /></td></tr>
    </table>
    <p>
        <asp:Button ID="btnProfessional" runat="server" Text="Buy Professional" UseSubmitBehavior="false" OnClientClick="location.href='register.aspx?lang=en&amp;id=2';return false;" />
        <asp:Button ID="btnEnterprise" runat="server" Text="Buy Enterprise" UseSubmitBehavior="false" OnClientClick="location.href='register.aspx?lang=en&amp;id=3';return false;" />
    </p>
    <p><a href="default2.aspx">Login</a> | <a href="register.aspx">Register</a></p>
</form>
</body>
</html>
