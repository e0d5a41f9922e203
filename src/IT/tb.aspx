<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="tb.aspx.cs" Inherits="IT.tb" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>LanbeBex</title></head>
<body>
<form id="form1" runat="server">
    <h1><asp:Label ID="Label1" runat="server" Text="LanbeBex" /></h1>
    <h2><asp:Localize ID="lcTitle0" runat="server" Text="Overview" /></h2>
    <p><strong><asp:Localize ID="lcAttention" runat="server" Text="Attention" /></strong>
        <asp:Localize ID="Localize1" runat="server" Text="This page lists nothing yet." />
        <asp:Localize ID="Localize2" runat="server" Text="Use the buttons below." /></p>
    <h2><asp:Localize ID="lcTitle" runat="server" Text="Actions" /></h2>
    <p>
        <asp:Button ID="Button4" runat="server" Text="Refresh" />
        <asp:Button ID="Button1" runat="server" Text="Apply" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Edit" />
        <asp:Button ID="Button3" runat="server" Text="Delete" />
    </p>
    <p><asp:Localize ID="Localize3" runat="server" Text="List" /></p>
    <asp:GridView ID="gwList" runat="server" />
</form>
</body>
</html>
