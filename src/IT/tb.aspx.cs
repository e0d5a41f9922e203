/*
 * Page code-behind whose load and button click handlers are both empty.
 */
using System;
using IT.Data;

namespace IT
{
    public partial class tb : System.Web.UI.Page
    {      protected void Page_Load(object sender, EventArgs e)
        {
		}
        protected void Button1_Click(object sender, EventArgs e)
        {
        }
    }
}
