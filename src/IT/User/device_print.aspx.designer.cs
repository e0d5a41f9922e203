namespace IT.User
{
    public partial class device_print
    {
        protected UserControl_Error Error1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Localize lcTitle;
        protected global::System.Web.UI.WebControls.Localize lcGroup0;
        protected global::System.Web.UI.WebControls.Localize lcSearch;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd0;
        protected global::System.Web.UI.WebControls.DropDownList dropGroup;
        protected global::System.Web.UI.WebControls.DropDownList dropUsers;
        protected global::Microsoft.Reporting.WebForms.ReportViewer ReportViewer1;
    }
}
