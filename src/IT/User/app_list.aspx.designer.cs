namespace IT.User
{
    public partial class app_list
    {
        protected UserControl_Error Error1;

        protected global::System.Web.UI.WebControls.Literal ltName;

        protected global::System.Web.UI.WebControls.Localize lcName;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected UserControl_Error ErrorNoData;

        protected global::System.Web.UI.WebControls.GridView gwList;
    }
}
