<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="device_list.aspx.cs" Inherits="IT.User.device_list" %>
<%@ Register Src="~/Error.ascx" TagPrefix="uc" TagName="Error" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Device assignments</title></head>
<body>
<form id="form1" runat="server">
    <p><a href="default.aspx">Menu</a></p>
    <uc:Error ID="Error1" runat="server" />
    <h1><asp:Localize ID="lcTitle" runat="server" Text="Device assignments" /></h1>
    <asp:LinkButton ID="lbtnAdd0" runat="server" Text="Print" OnClientClick="location.href='device_print.aspx';return false;" />
    <asp:LinkButton ID="lbtnAdd" runat="server" Text="Assign devices" OnClick="lbtnAdd_Click" />
    <asp:Panel ID="pnl1" runat="server" Visible="false">
        <p>
            <asp:Localize ID="lcGroup" runat="server" Text="Group" /><br />
            <asp:DropDownList ID="drGroup" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drGroup_SelectedIndexChanged" />
        </p>
        <p>
            <asp:Localize ID="lcUser" runat="server" Text="User" /><br />
            <asp:DropDownList ID="drUsers" runat="server" />
        </p>
        <p>
            <asp:Localize ID="lcProduct" runat="server" Text="Device type" /><br />
            <asp:DropDownList ID="dropType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropType_SelectedIndexChanged" />
        </p>
        <h2><asp:Localize ID="lcDevice" runat="server" Text="Devices in stock" /></h2>
        <p><asp:Localize ID="lcDevice2" runat="server" Text="Tick the devices to assign and give their quantities." /></p>
        <uc:Error ID="Error2" runat="server" />
        <asp:GridView ID="gwDeviceList" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="Id">
                    <ItemTemplate><asp:Label ID="lblId" runat="server" Text='<%# Eval("DeviceStockId") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Name" HeaderText="Device" />
                <asp:BoundField DataField="TypeName" HeaderText="Type" />
                <asp:BoundField DataField="Quantity" HeaderText="In stock" />
                <asp:TemplateField HeaderText="Quantity">
                    <ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Text="1" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Assign">
                    <ItemTemplate><asp:CheckBox ID="chAdd" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
        <asp:CheckBox ID="chShow" runat="server" Text="Show all" />
    </asp:Panel>
    <asp:Panel ID="pnlSearch" runat="server">
        <p>
            <asp:Localize ID="lcGroup0" runat="server" Text="Group" />
            <asp:DropDownList ID="drGroup0" runat="server" />
            <asp:Localize ID="lcSearch" runat="server" Text="Search" />
            <asp:TextBox ID="txtSearch" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="gwList" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
            OnPageIndexChanging="gwList_PageIndexChanging" OnRowDataBound="gwList_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="Id">
                    <ItemTemplate><asp:Label ID="lblId" runat="server" Text='<%# Eval("UsersId") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="User">
                    <ItemTemplate><a href='device_print.aspx?id=<%# Eval("UsersId") %>'><%# Eval("Firstname") %> <%# Eval("Lastname") %></a></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Devices">
                    <ItemTemplate>
                        <asp:GridView ID="gwIn" runat="server" AutoGenerateColumns="false" ShowHeader="false">
                            <Columns>
                                <asp:BoundField DataField="Name" />
                                <asp:BoundField DataField="TypeName" />
                                <asp:BoundField DataField="Quantity" />
                            </Columns>
                        </asp:GridView>
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnInEdit" runat="server" Text="Edit" CommandArgument='<%# Eval("UsersId") %>' OnClick="btnInEdit_Click" />
                        <asp:Button ID="btnInRemove" runat="server" Text="Remove" CommandArgument='<%# Eval("UsersId") %>' OnClick="btnInRemove_Click" OnInit="btnInRemove_Init" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:Panel>
</form>
</body>
</html>
