<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="password.aspx.cs" Inherits="IT.password" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Password</title></head>
<body>
<form id="form1" runat="server">
    <h1><asp:Localize ID="lcH1" runat="server" Text="Forgot your password?" /></h1>
    <p><asp:Localize ID="lcTitle" runat="server" Text="Enter your e-mail, country and phone; a new password is mailed to you." /></p>
    <uc:Error ID="Error1" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <p>
        <asp:Localize ID="lcMail" runat="server" Text="E-mail" /><br />
        <asp:TextBox ID="txtMail" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtMail" ErrorMessage="The e-mail is required." Display="None" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtMail" ErrorMessage="The e-mail is not valid." Display="None" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
    </p>
    <p>
        <asp:Localize ID="lcCountry" runat="server" Text="Country" /><br />
        <asp:DropDownList ID="dropCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropCountry_SelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="dropCountry" InitialValue="0" ErrorMessage="The country is required." Display="None" />
    </p>
    <p>
        <asp:Localize ID="lcPhone" runat="server" Text="Phone" /><br />
        <asp:Label ID="lblPhoneCode" runat="server" />
        <asp:TextBox ID="txtPhone" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtPhone" ErrorMessage="The phone is required." Display="None" />
    </p>
    <asp:Button ID="btnSave" runat="server" Text="Send" OnClick="btnSave_Click" />
    <p>
        <a href="default2.aspx"><asp:Localize ID="lcLink1" runat="server" Text="Login" /></a> |
        <a href="register.aspx"><asp:Localize ID="Localize1" runat="server" Text="Register" /></a> |
        <a href="pricing.aspx"><asp:Localize ID="Localize2" runat="server" Text="Pricing" /></a>
    </p>
</form>
</body>
</html>
