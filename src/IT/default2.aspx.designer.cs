namespace IT
{
    public partial class _default2
    {
        protected global::System.Web.UI.WebControls.Localize lcH1;

        protected global::System.Web.UI.WebControls.Localize lcTitle;

        protected global::IT.UserControl_Error Error1;

        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

        protected global::System.Web.UI.WebControls.Localize lcMail;

        protected global::System.Web.UI.WebControls.TextBox txtMail;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.Localize lcPassword;

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;

        protected global::System.Web.UI.WebControls.Localize lcPasswordMax;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Localize lcLink1;

        protected global::System.Web.UI.WebControls.Localize lcLink2;

        protected global::System.Web.UI.WebControls.Localize lcLink3;
    }
}
