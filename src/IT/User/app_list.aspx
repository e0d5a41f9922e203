<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="app_list.aspx.cs" Inherits="IT.User.app_list" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Applications</title></head>
<body>
<form id="form1" runat="server">
    <p><a href="app.aspx">Application rules</a></p>
    <uc:Error ID="Error1" runat="server" />
    <h1><asp:Literal ID="ltName" runat="server" Mode="Encode" /></h1>
    <p>
        <asp:Localize ID="lcName" runat="server" Text="Name" /><br />
        <asp:TextBox ID="txtName" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    </p>
    <uc:Error ID="ErrorNoData" runat="server" />
    <asp:GridView ID="gwList" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnRemove" runat="server" Text="Delete" CommandArgument='<%# Eval("AppListId") %>' OnClick="btnRemove_Click" OnInit="btnRemove_Init" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</form>
</body>
</html>
