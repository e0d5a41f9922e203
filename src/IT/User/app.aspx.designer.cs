namespace IT.User
{
    public partial class app
    {
        protected UserControl_Error Error1;

        protected global::System.Web.UI.WebControls.HiddenField hdf1;

        protected global::System.Web.UI.WebControls.Localize lcTitle;

        protected global::System.Web.UI.WebControls.LinkButton lbtnGroup;

        protected global::System.Web.UI.WebControls.Panel pnlBlcok;

        protected global::System.Web.UI.WebControls.Localize lcName;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.Localize lcGroup;

        protected global::System.Web.UI.WebControls.CheckBoxList cbox;

        protected global::System.Web.UI.WebControls.Localize lcWorkTime;

        protected global::System.Web.UI.WebControls.DropDownList drWorkTime;

        protected global::System.Web.UI.WebControls.CheckBox chBox;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected UserControl_Error ErrorNoData;

        protected global::System.Web.UI.WebControls.GridView gwList;

        protected global::System.Web.UI.WebControls.Localize lcTitle0;

        protected global::System.Web.UI.WebControls.Localize lcAttention;
    }
}
