namespace IT.User
{
    public partial class group
    {
        protected global::IT.UserControl_Error Error1;

        protected global::System.Web.UI.WebControls.HiddenField hdf1;

        protected global::System.Web.UI.WebControls.Localize lcTitle;

        protected global::System.Web.UI.WebControls.LinkButton lbtnShow;

        protected global::System.Web.UI.WebControls.Panel pnlHide;

        protected global::System.Web.UI.WebControls.Localize lcGroup;

        protected global::System.Web.UI.WebControls.TextBox txtGroup;

        protected global::System.Web.UI.WebControls.CheckBox chBox;

        protected global::System.Web.UI.WebControls.Localize lcGroup0;

        protected global::System.Web.UI.WebControls.DropDownList dropRole;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::IT.UserControl_Error ErrorNoData;

        protected global::System.Web.UI.WebControls.GridView gwList;

        protected global::System.Web.UI.WebControls.Localize lcTitle0;

        protected global::System.Web.UI.WebControls.Localize lcAttention;
    }
}
