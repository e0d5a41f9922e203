<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Error.ascx.cs" Inherits="IT.UserControl_Error" %>
<asp:Panel ID="Panel1" runat="server">
    <div class="<%= TCssCode %>">
        <asp:Image ID="Image1" runat="server" Visible="false" />
        <asp:Label ID="lblError" runat="server" />
        <asp:HyperLink ID="hplError" runat="server" Visible="false" />
    </div>
</asp:Panel>
