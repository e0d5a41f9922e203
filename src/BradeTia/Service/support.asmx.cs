/*
 * Exposes an ASMX SOAP web service whose single web method, AddSupport, takes no input and returns
 * false on every call.
 */
using System.Web.Services;

namespace BradeTia.Service
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class support : System.Web.Services.WebService
    {

        [WebMethod]
        public bool AddSupport()
        {
            return false;
        }

    }
}
