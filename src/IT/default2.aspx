<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="default2.aspx.cs" Inherits="IT._default2" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Login</title></head>
<body>
<form id="form1" runat="server">
    <h1><asp:Localize ID="lcH1" runat="server" Text="Login" /></h1>
    <p><asp:Localize ID="lcTitle" runat="server" Text="Sign in with your e-mail and password." /></p>
    <uc:Error ID="Error1" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <p>
        <asp:Localize ID="lcMail" runat="server" Text="E-mail" /><br />
        <asp:TextBox ID="txtMail" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtMail" ErrorMessage="The e-mail is required." Display="None" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMail" ErrorMessage="The e-mail is not valid." Display="None" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
    </p>
    <p>
        <asp:Localize ID="lcPassword" runat="server" Text="Password" /><br />
        <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtPassword" ErrorMessage="The password is required." Display="None" />
        <asp:Localize ID="lcPasswordMax" runat="server" Text="(6 to 16 characters)" />
    </p>
    <asp:Button ID="btnSave" runat="server" Text="Login" OnClick="btnSave_Click" />
    <p>
        <a href="register.aspx"><asp:Localize ID="lcLink1" runat="server" Text="Register" /></a> |
        <a href="password.aspx"><asp:Localize ID="lcLink2" runat="server" Text="Forgot your password?" /></a> |
        <a href="pricing.aspx"><asp:Localize ID="lcLink3" runat="server" Text="Pricing" /></a>
    </p>
</form>
</body>
</html>
