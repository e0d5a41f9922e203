<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="register.aspx.cs" Inherits="IT.register" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Register</title></head>
<body>
<form id="form1" runat="server">
    <h1><asp:Localize ID="lcH1" runat="server" Text="Register" /></h1>
    <p><asp:Localize ID="lcTitle" runat="server" Text="Create your account." /></p>
    <uc:Error ID="Error1" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <% if (!TRegistered) { %>
    <p>
        <asp:Localize ID="lcCorporation" runat="server" Text="Corporation" /><br />
        <asp:TextBox ID="txtCorporation" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCorporation" ErrorMessage="The corporation is required." Display="None" />
    </p>
    <p>
        <asp:Localize ID="lcFirstname" runat="server" Text="First name" /><br />
        <asp:TextBox ID="txtFirstname" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtFirstname" ErrorMessage="The first name is required." Display="None" />
    </p>
    <p>
        <asp:Localize ID="lcLastname" runat="server" Text="Last name" /><br />
        <asp:TextBox ID="txtLastname" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtLastname" ErrorMessage="The last name is required." Display="None" />
    </p>
    <p>
        <asp:Localize ID="lcCountry" runat="server" Text="Country" /><br />
        <asp:DropDownList ID="dropCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropCountry_SelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="dropCountry" InitialValue="0" ErrorMessage="The country is required." Display="None" />
    </p>
    <p>
        <asp:Localize ID="lcPhone" runat="server" Text="Phone" /><br />
        <asp:Label ID="lblPhoneCode" runat="server" />
        <asp:TextBox ID="txtPhone" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtPhone" ErrorMessage="The phone is required." Display="None" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPhone" ErrorMessage="The phone is not valid." Display="None" ValidationExpression="[0-9 ()+-]+" />
    </p>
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
    <p>
        <asp:Localize ID="lcPassword0" runat="server" Text="Password again" /><br />
        <asp:TextBox ID="txtPassword0" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtPassword0" ErrorMessage="Repeat the password." Display="None" />
    </p>
    <p>
        <img src="security.ashx" alt="Security code" /><br />
        <asp:TextBox ID="txtCode" runat="server" />
    </p>
    <asp:Button ID="btnSave" runat="server" Text="Register" OnClick="btnSave_Click" />
    <% } %>
    <p>
        <a href="default2.aspx"><asp:Localize ID="lcLink1" runat="server" Text="Login" /></a> |
        <a href="pricing.aspx"><asp:Localize ID="Localize1" runat="server" Text="Pricing" /></a>
    </p>
</form>
</body>
</html>
