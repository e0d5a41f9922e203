/*
 * Registers a new business. The form is checked against a session security code and field rules,
 * and a duplicate phone or email is rejected. A stored procedure then creates the business with an
 * encrypted password and a random activation code, and a registration log is written. On-premise
 * builds log the new account straight in and redirect; other builds send the code by SMS and
 * templated mail and go to the activation page. First load also warns when an on-premise business
 * already exists, preselects the country found for the client IP, and stores query-string payment
 * values in session.
 */
using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using IT.Data;

namespace IT
{
    public partial class register : BasePage
    {
        /// <summary>
        /// Reset to false on every request and set true by Registered when an on-premise build
        /// already has a business row.
        /// </summary>
        public bool TRegistered { get; set; }
        LanbeBexEntities db = new LanbeBexEntities();
        protected void Page_Load(object sender, EventArgs e)
        {
            TRegistered = false;
            if (!IsPostBack)
            {
                JavaScript.TieButtonNew(this.Page, txtPassword0, btnSave);
                Registered();
                LoadCountry();
                LoadPayment();
                
            }
        }
        private void Registered()
        {
            if (GateType.TCompiler == GateType.TRelase.cpOnPremise)
            {
                // SingleOrDefault throws if more than one business row exists, so at most one is
                // assumed.
                var bs = db.Business.SingleOrDefault();
                if (bs != null)
                {
                    lcH1.Text = "If you are already registered on-premise, only one registration can be opened.";
                    TRegistered = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Enumerable.All is true for an empty string, so an empty phone passes; Char.IsDigit also
        /// accepts non-ASCII Unicode digits.
        /// </summary>
        public bool IsNumber(string s)
        {
            return s.All(Char.IsDigit);
        }
        private void LoadPayment()
        {
            // Without a lang parameter nothing is stored. The id, ad and cl values are parsed with
            // Convert, which throws on non-numeric text or values out of range, e.g. id=300
            // overflows a byte.
            if (Request["lang"] == null)
            {
                return;
            }
            string paramlang = "";
            decimal paramamount = 0;
            byte paramtypid = 0;
            int paramad = 0;
            int paramcl = 0;
            if (Request["lang"] !=null)
            {
                paramlang =Request["lang"].ToString();
            }
            if (Request["id"] !=null)
            {
                paramtypid =Convert.ToByte(Request["id"]);
            }
            if (Request["ad"] !=null)
            {
                paramad = Convert.ToInt32(Request["ad"]);
            }
            if (Request["cl"] !=null)
            {
                paramcl = Convert.ToInt32(Request["cl"]);
            }
            // Amount stays 0 and sv is fixed at 1; the object is kept under the session key TPay.
            Static.TPay pay = new Static.TPay
            {
                outlang = paramlang,
                typid = paramtypid,
                sv = 1,
                ad = paramad,
                cl = paramcl,
                amount = paramamount
            };
            Session.Add("TPay", pay);




        }
        private void LoadCountry()
        {
            var fn = db.Country.ToList();
            int countryrecord = 0;
            string ip = "127.0.0.1";
            string isocode = "";
            ip = Common.GetRealIP();
            // Only the first row of the IP lookup supplies an ISO code; with no rows, isocode
            // stays empty.
            var ipCountry = db.GetIP(ip).ToList();
            if (ipCountry.Count > 0)
            {
                isocode = ipCountry[0].Code;
            }

            dropCountry.Items.Clear();
            dropCountry.Items.Add(new ListItem("Selected", "0"));

            foreach (var item1 in fn)
            {
                // The last country whose ISO equals the looked-up code wins; if none matches,
                // countryrecord stays 0 and the placeholder stays selected.
                if (item1.ISO ==isocode) { countryrecord = item1.CountryId; }

                dropCountry.Items.Add(new ListItem(item1.Name, item1.CountryId.ToString()));
            }
            dropCountry.SelectedValue = countryrecord.ToString();
            if (countryrecord > 0)
            {
                // The handler is called directly with null arguments, which it never reads, so the
                // phone prefix appears for the preselected country without a postback.
                dropCountry_SelectedIndexChanged(null, null);
            }
        }
        protected void dropCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            int countryid = 0;
            countryid = Convert.ToInt32(dropCountry.SelectedItem.Value);
            var fn = db.Country.Where(p=>p.CountryId==countryid).SingleOrDefault();
            if (fn !=null)
            {
                string phonercd = "";
                // Code 90 is shown with a plus and any other with a 00 prefix: 90 gives "+90", 44
                // gives "0044".
                if (fn.Phone == 90)
                {
                    phonercd = "+"+fn.Phone;
                }else
                {
                    phonercd = "00" + fn.Phone;
                }

                lblPhoneCode.Text = phonercd; 
            }
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            
            string inSecure = null;
            inSecure = txtCode.Text;
            if(inSecure == null)
            {
                return;
            }

            // The typed code must equal Session["Securitycode"], and a missing session value
            // fails. The value is removed right after a match, so each code works for one submit
            // only.
            if(Session["Securitycode"] == null || Session["Securitycode"].ToString() != inSecure)
            {
                Error1.ErrorList(true, Resources.Language.Security1, ErrorTag.Alert);
                return;
            }
            Session.Remove("Securitycode");
            int countryid = 0;
            string corporation = "";
            string mail = "";
            string phone = "";
            string rawpass = "";
            string firstname = "";
            string lastname = "";
            firstname = txtFirstname.Text;
            lastname = txtLastname.Text;
            phone = txtPhone.Text;
            // Spaces, brackets and separator characters are stripped, e.g. "+90 (555) 123-45-67"
            // becomes "905551234567"; IsNumber then rejects anything else that is left.
            phone = phone.Replace(" ", "").Replace("-", "").Replace("_", "").Replace(",", "").Replace(";", "").Replace("(", "").Replace(")", "");
            phone = phone.Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "").Replace("/", "").Replace("+", "").Trim();
            //şifreyi encrypt ediyoruz..
            mail = txtMail.Text;
            rawpass = txtPassword.Text.Trim();
            corporation = txtCorporation.Text;
            countryid = Convert.ToInt32(dropCountry.SelectedItem.Value);
            // Clears any earlier message before validation starts.
            Error1.ErrorList(false, "", ErrorTag.Alert);           
            if (!IsNumber(phone))
            {
                Error1.ErrorList(true, Resources.Language.Register_Phone, ErrorTag.Alert);
                return;
            }
            // Rules run in order: phone digits only, corporation at least 5 characters, trimmed
            // password at least 6, then both password boxes equal, compared untrimmed. The first
            // failure is shown and the save stops.
            if (corporation.Length < 5)
            {
                Error1.ErrorList(true, Resources.Language.Register_Corporation, ErrorTag.Alert);
                return;
            }
            if (rawpass.Length < 6)
            {
                Error1.ErrorList(true, Resources.Language.Register_Password1, ErrorTag.Alert);
                return;
            }
            if (txtPassword.Text != txtPassword0.Text)
            {
                Error1.ErrorList(true, Resources.Language.Register_Password2, ErrorTag.Alert);
                return;
            }
  
            // Phone and email must both be new; SingleOrDefault also throws if existing data
            // already holds a value twice.
            var fn = db.Business.Where(p => p.Phone == phone).SingleOrDefault();
            if(fn !=null)
            {              
                Error1.ErrorList(true, Resources.Language.Register_Phone, ErrorTag.Alert);
                return;
            }
            fn = db.Business.Where(p => p.Email == mail).SingleOrDefault();
            if (fn != null)
            {
                Error1.ErrorList(true, Resources.Language.Register_Mail, ErrorTag.Alert);
                return;
            }
            bool complate = false;
            // Set true for on-premise builds and passed as false otherwise to the stored
            // procedure.
            if (GateType.TCompiler == GateType.TRelase.cpOnPremise)
            {
                complate = true;
            }

            var rnd = new Random();
            int code;
            using (var rng = RandomNumberGenerator.Create())
            {
                var bytes = new byte[4];
                rng.GetBytes(bytes);
                // The activation code is 111111 plus the random value modulo 888888, so it lies in
                // 111111 to 999998 and always has six digits.
                code = 111111 + (int)(BitConverter.ToUInt32(bytes, 0) % 888888);
            }
            // The fresh GUID must not appear as either a relation id or a license id in License
            // before it is used.
            Guid relationId = Guid.NewGuid();
            var fn2 = db.License.Where(p => p.RelationId == relationId || p.License1 == relationId).SingleOrDefault();
            if (fn2 != null)
            {
                Error1.ErrorList(true, "relationid", ErrorTag.Alert);
                return;
            }
            // The stored password is the encrypted trimmed text, and the activation code is passed
            // as its decimal string.
            db.sp_SetBusiness(relationId, corporation, firstname, lastname, "", Common.EncryptStringToBytes(rawpass), mail, countryid, phone, 0, code.ToString(), complate, false,DateTime.Now);
            db.SaveChanges();
            var log = new Logs
            {
                RelationId = relationId,
                StationId = 0,
                StatusId = GateType.ueWebRegister,
                Status = "ueWebRegister",

                IPIn = "",
                IPOut = Common.GetRealIP(),
                MacAddress = "",
                CreateDate = DateTime.Now,
            };

            using LanbeBexEntities logDb = new LanbeBexEntities();
            // The log goes through its own context, which the using declaration disposes at the
            // end of the method; IPOut holds the client address.
            logDb.Logs.Add(log);
            logDb.SaveChanges();

            if (GateType.TCompiler == GateType.TRelase.cpOnPremise)
            {
                // The business and license rows written by the stored procedure are read back to
                // build the login session; rnd.Next(1111, 9999) supplies a value from 1111 to
                // 9998.
                var f = db.Business.Where(p => p.RelationId == relationId).SingleOrDefault(); 
                var license = db.License.Where(p => p.RelationId == relationId).SingleOrDefault();
                SessionEx.Users.AddLoginSessionList(0, f.BusinessId, 0, f.RelationId, f.Name, f.Firstname + " " + f.Lastname, rnd.Next(1111, 9999), license.Protection, license.Inventory, license.Activities, license.Record, license.Press, license.Extension);
                if (GateType.TCompiler == GateType.TRelase.cpOnPremise)
                {
                    Response.Redirect("/LanbeBex/User/default.aspx");

                }
                else
                {
                    Response.Redirect("/User/default.aspx");
                }
                return;
            }
            
            // Outside on-premise builds the code goes by SMS to the normalized phone and by mail,
            // and the mail shows a masked password rather than the real one.
            Mails.MobileSendNetGsm(phone, "GoMyid activation code: " + code.ToString());

            Hashtable hs = new Hashtable();
            hs.Add("Firstname", firstname);
            hs.Add("Lastname", lastname);
            hs.Add("Corporation", corporation);
            hs.Add("Activation", code.ToString());
            hs.Add("Password", "**********");
            hs.Add("Datetime", DateTime.Now.ToLongDateString());
            hs.Add("CopyDate", DateTime.Now.Year.ToString());
            Utility.HtmlMail.Parser p = new Utility.HtmlMail.Parser(Server.MapPath("~/Mail/register_en.html"), hs);

            Mails.Send("support@mailhost.example", "GoMyid", "GoMyid activation code", mail, p.Parse());

            Error1.ErrorList(true, Resources.Language.Register_Complate, ErrorTag.Apply);
            // After the success message, the user is sent to the activation page.
            Response.Redirect("activation.aspx");
        }
    }
}
