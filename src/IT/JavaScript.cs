using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace IT
{
    public static class JavaScript
    {
        /// <summary>
        /// Enter in the text box clicks the button instead of submitting the form's first button.
        /// </summary>
        public static void TieButtonNew(Page page, TextBox textBox, Button button)
        {
            textBox.Attributes["onkeydown"] = "if(event.keyCode==13){document.getElementById('" + button.ClientID + "').click();return false;}";
        }

        /// <summary>
        /// Asks for confirmation before the control posts back; Cancel stops the postback.
        /// </summary>
        public static void Confirms(WebControl control, string message)
        {
            control.Attributes["onclick"] = "if(!confirm('" + HttpUtility.JavaScriptStringEncode(message) + "'))return false;";
        }
    }
}
