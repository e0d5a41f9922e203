namespace IT.User
{
    public partial class device_list
    {
        protected UserControl_Error Error1;
        protected global::System.Web.UI.WebControls.Localize lcTitle;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd0;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
        protected global::System.Web.UI.WebControls.Panel pnl1;
        protected global::System.Web.UI.WebControls.Localize lcGroup;
        protected global::System.Web.UI.WebControls.DropDownList drGroup;
        protected global::System.Web.UI.WebControls.Localize lcUser;
        protected global::System.Web.UI.WebControls.DropDownList drUsers;
        protected global::System.Web.UI.WebControls.Localize lcProduct;
        protected global::System.Web.UI.WebControls.DropDownList dropType;
        protected global::System.Web.UI.WebControls.Localize lcDevice;
        protected global::System.Web.UI.WebControls.Localize lcDevice2;
        protected UserControl_Error Error2;
        protected global::System.Web.UI.WebControls.GridView gwDeviceList;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.CheckBox chShow;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.WebControls.Localize lcGroup0;
        protected global::System.Web.UI.WebControls.Localize lcSearch;
        protected global::System.Web.UI.WebControls.DropDownList drGroup0;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView gwList;
    }
}
