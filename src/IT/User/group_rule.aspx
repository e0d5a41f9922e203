<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="group_rule.aspx.cs" Inherits="IT.User.group_rule" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Rule groups</title></head>
<body>
<form id="form1" runat="server">
    <p><a href="default.aspx">Menu</a></p>
    <uc:Error ID="Error1" runat="server" />
    <asp:HiddenField ID="hdf1" runat="server" Value="0" />
    <h1><asp:Localize ID="lcTitle" runat="server" Text="Rule groups" /></h1>
    <asp:LinkButton ID="lbtnShow" runat="server" Text="Add rule group" OnClick="lbtnShow_Click" />
    <asp:Panel ID="pnlHide" runat="server" Visible="false">
        <p>
            <asp:Localize ID="lcGroup" runat="server" Text="Rule group name" /><br />
            <asp:TextBox ID="txtGroup" runat="server" />
        </p>
        <p>
            <asp:Localize ID="lcGroup0" runat="server" Text="Rules" /><br />
            <asp:CheckBoxList ID="cboxRole" runat="server" />
        </p>
        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    </asp:Panel>
    <uc:Error ID="ErrorNoData" runat="server" />
    <asp:GridView ID="gwList" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="gwList_PageIndexChanging" OnRowDataBound="gwList_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Rule group" />
            <asp:TemplateField HeaderText="Rules" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnEdit" runat="server" Text="Edit" CommandArgument='<%# Eval("GRuleId") %>' OnClick="btnEdit_Click" />
                    <asp:Button ID="btnRemove" runat="server" Text="Delete" CommandArgument='<%# Eval("GRuleId") %>' OnClick="btnRemove_Click" OnInit="btnRemove_Init" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <h2><asp:Localize ID="lcTitle0" runat="server" Text="Attention" /></h2>
    <p><asp:Localize ID="lcAttention" runat="server" Text="A rule group used by a group cannot be deleted. Saving a rule group sends the rules to the stations again." /></p>
</form>
</body>
</html>
