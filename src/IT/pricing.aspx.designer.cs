namespace IT {
    
    
    /// <summary>
    /// pricing class.
    /// </summary>
    /// <remarks>
    /// Auto-generated partial class. Do not modify.
    /// </remarks>
    public partial class pricing {
        
        /// <summary>
        /// lcH1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcH1;
        
        /// <summary>
        /// lcStandart control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcStandart;
        
        /// <summary>
        /// lcFreeHome control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcFreeHome;
        
        /// <summary>
        /// lcProfessional control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcProfessional;
        
        /// <summary>
        /// lcEnterprise control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcEnterprise;
        
        /// <summary>
        /// lcCommericial control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcCommericial;
        
        /// <summary>
        /// lcFreeUpdates control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcFreeUpdates;
        
        /// <summary>
        /// lcServices control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcServices;
        
        /// <summary>
        /// lcRsa control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcRsa;
        
        /// <summary>
        /// lcAes control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcAes;
        
        /// <summary>
        /// lcAdminAuthorization control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcAdminAuthorization;
        
        /// <summary>
        /// lcAdminAuthorization3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcAdminAuthorization3;
        
        /// <summary>
        /// lcAdminAuthorization1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcAdminAuthorization1;
        
        /// <summary>
        /// lcAdminAuthorization2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcAdminAuthorization2;
        
        /// <summary>
        /// lcRemote control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcRemote;
        
        /// <summary>
        /// lcRemoteDesktop control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcRemoteDesktop;
        
        /// <summary>
        /// lcFile control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcFile;
        
        /// <summary>
        /// lcCommand control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcCommand;
        
        /// <summary>
        /// lcConnurrent control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcConnurrent;
        
        /// <summary>
        /// lcConcurrentSession3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcConcurrentSession3;
        
        /// <summary>
        /// lcConcurrentSession1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcConcurrentSession1;
        
        /// <summary>
        /// lcConcurrentSession2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcConcurrentSession2;
        
        /// <summary>
        /// lcConnection control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcConnection;
        
        /// <summary>
        /// lcNumberSession control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcNumberSession;
        
        /// <summary>
        /// lcUserSession1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcUserSession1;
        
        /// <summary>
        /// lcUserSession2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcUserSession2;
        
        /// <summary>
        /// lcUserSession3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcUserSession3;
        
        /// <summary>
        /// lcSupport control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcSupport;
        
        /// <summary>
        /// lcAdminConsole control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcAdminConsole;
        
        /// <summary>
        /// lcHelpDesk control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcHelpDesk;
        
        /// <summary>
        /// lcUserSession6 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcUserSession6;
        
        /// <summary>
        /// lcUserSession4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcUserSession4;
        
        /// <summary>
        /// lcUserSession5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcUserSession5;
        
        /// <summary>
        /// lcGroup control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcGroup;
        
        /// <summary>
        /// lcCategory control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcCategory;
        
        /// <summary>
        /// lcSpecialName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcSpecialName;
        
        /// <summary>
        /// lcSetup control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcSetup;
        
        /// <summary>
        /// lcSupportRegister control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcSupportRegister;
        
        /// <summary>
        /// lcActiveDirectory control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Localize lcActiveDirectory;
        
        /// <summary>
        /// btnProfessional control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnProfessional;
        
        /// <summary>
        /// btnEnterprise control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field. To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnEnterprise;
    }
}
