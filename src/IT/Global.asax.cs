using System;
using System.Web;

namespace IT
{
    public class SiteApplication : HttpApplication
    {
        protected void Application_PostAcquireRequestState(object sender, EventArgs e)
        {
            // The pages under User/ are for a logged-in user: without one the visitor goes to the login page.
            if (Context.Session != null && Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/User/", StringComparison.OrdinalIgnoreCase))
            {
                SessionEx.Users.UserIsNotLoginRedirect("~/default2.aspx");
            }
        }
    }
}
