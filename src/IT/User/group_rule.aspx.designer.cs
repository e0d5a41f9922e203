namespace IT.User
{
    public partial class group_rule
    {
        protected UserControl_Error Error1;

        protected System.Web.UI.WebControls.HiddenField hdf1;

        protected System.Web.UI.WebControls.Localize lcTitle;

        protected System.Web.UI.WebControls.LinkButton lbtnShow;

        protected System.Web.UI.WebControls.Panel pnlHide;

        protected System.Web.UI.WebControls.Localize lcGroup;

        protected System.Web.UI.WebControls.TextBox txtGroup;

        protected System.Web.UI.WebControls.Localize lcGroup0;

        protected System.Web.UI.WebControls.CheckBoxList cboxRole;

        protected System.Web.UI.WebControls.Button btnCancel;

        protected System.Web.UI.WebControls.Button btnSave;

        protected UserControl_Error ErrorNoData;

        protected System.Web.UI.WebControls.GridView gwList;

        protected System.Web.UI.WebControls.Localize lcTitle0;

        protected System.Web.UI.WebControls.Localize lcAttention;
    }
}
