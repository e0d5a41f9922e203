<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="app.aspx.cs" Inherits="IT.User.app" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Application rules</title></head>
<body>
<form id="form1" runat="server">
    <p><a href="default.aspx">Menu</a></p>
    <uc:Error ID="Error1" runat="server" />
    <asp:HiddenField ID="hdf1" runat="server" Value="0" />
    <h1><asp:Localize ID="lcTitle" runat="server" Text="Application rules" /></h1>
    <asp:LinkButton ID="lbtnGroup" runat="server" Text="Add application rule" OnClick="lbtnGroup_Click" />
    <asp:Panel ID="pnlBlcok" runat="server" Visible="false">
        <p>
            <asp:Localize ID="lcName" runat="server" Text="Name" /><br />
            <asp:TextBox ID="txtName" runat="server" />
        </p>
        <p>
            <asp:Localize ID="lcGroup" runat="server" Text="Groups" /><br />
            <asp:CheckBoxList ID="cbox" runat="server" />
        </p>
        <p>
            <asp:Localize ID="lcWorkTime" runat="server" Text="Work time" /><br />
            <asp:DropDownList ID="drWorkTime" runat="server" />
        </p>
        <p><asp:CheckBox ID="chBox" runat="server" Text="Active" /></p>
        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    </asp:Panel>
    <uc:Error ID="ErrorNoData" runat="server" />
    <asp:GridView ID="gwList" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="gwList_PageIndexChanging" OnRowDataBound="gwList_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:TemplateField HeaderText="Groups" />
            <asp:TemplateField HeaderText="Work time" />
            <asp:TemplateField HeaderText="Applications" />
            <asp:TemplateField HeaderText="Status">
                <ItemTemplate>
                    <asp:Label ID="lbIsSend" runat="server" />
                    <asp:Label ID="lbActive" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnDefination" runat="server" Text="Applications" CommandArgument='<%# Eval("AppId") %>' OnClick="btnDefination_Click" />
                    <asp:Button ID="btnEdit" runat="server" Text="Edit" CommandArgument='<%# Eval("AppId") %>' OnClick="btnEdit_Click" />
                    <asp:Button ID="btnRemove" runat="server" Text="Delete" CommandArgument='<%# Eval("AppId") %>' OnClick="btnRemove_Click" OnInit="btnRemove_Init" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <h2><asp:Localize ID="lcTitle0" runat="server" Text="Attention" /></h2>
    <p><asp:Localize ID="lcAttention" runat="server" Text="A group can belong to one application rule only." /></p>
</form>
</body>
</html>
