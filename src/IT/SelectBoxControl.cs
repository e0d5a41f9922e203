using System.Web.UI.WebControls;

namespace IT
{
    /// <summary>
    /// A select box whose items Static.LoadStationEx fills.
    /// </summary>
    public class SelectBoxControl : ListBox
    {
        public void ClearItems()
        {
            Items.Clear();
        }
    }
}
