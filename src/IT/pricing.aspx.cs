/*
 * Code-behind for a pricing page whose load handler does nothing.
 */
using System;
using System.Web.UI.WebControls;
using IT.Data;

namespace IT
{
    public partial class pricing : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
