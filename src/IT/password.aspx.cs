/*
 * Resets a business account's password on request. The posted email, and the phone within the
 * chosen country, must each match an activated business, and one record must hold all three
 * together. After that, a rate-limited log entry is written and a new random password is stored
 * encrypted. The password is then mailed through an HTML template. On first load the form fills
 * its country list, and changing the country shows that country's dialling code. One entity
 * context per page instance serves the lookups, the log insert and the password update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using IT.Data;

namespace IT
{
    public partial class password : BasePage
    {
        /// <summary>
        /// The business fetched in btnSave_Click is tracked by this context, so setting its
        /// Password and calling SaveChanges on the same context updates that row.
        /// </summary>
        LanbeBexEntities db = new LanbeBexEntities();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, because Items.Clear in LoadCountry would otherwise
            // wipe the user's chosen country on every postback.
            if (!IsPostBack)
            {
                JavaScript.TieButtonNew(this.Page, txtMail, btnSave);
                LoadCountry();
            }
        } 
        private void LoadCountry()
        {
            var fn = db.Country.ToList();
            dropCountry.Items.Clear();
            // The placeholder is added first with value 0, so an unpicked list parses to country
            // id 0 in btnSave_Click.
            dropCountry.Items.Add(new ListItem("Selected", "0"));

            foreach (var item1 in fn)
                dropCountry.Items.Add(new ListItem(item1.Name, item1.CountryId.ToString()));
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            int countryid = Convert.ToInt32(dropCountry.SelectedItem.Value);
            // SingleOrDefault returns null when nothing matches and throws if two activated
            // businesses share the email, so active emails are assumed unique.
            var fn = db.Business.Where(p => p.Email == txtMail.Text&&p.IsActivation == true).SingleOrDefault();
            if (fn == null)
            {
                Error1.ErrorList(true, Resources.Language.Password_Error1, ErrorTag.Alert);
                return;
            }
            // The phone is checked on its own within the chosen country, so the user learns which
            // part is unknown before the combined match is tried.
            fn = db.Business.Where(p => p.CountryId == countryid && p.Phone == txtPhone.Text&&p.IsActivation==true).SingleOrDefault();
            if (fn == null) { Error1.ErrorList(true, Resources.Language.Password_Error4, ErrorTag.Alert); return; }
            // Both earlier checks can pass on two different businesses; only a single record
            // holding email, country and phone together goes on, and otherwise control falls to
            // the generic error at the end.
            fn = db.Business.Where(p => p.Email == txtMail.Text && p.CountryId == countryid && p.Phone == txtPhone.Text && p.IsActivation == true).SingleOrDefault();
            if (fn != null)
            {
                var relationId = fn.RelationId;

                List<Logs> user;
                var today = DateTime.Now;
                // The window runs from six hours ago up to now. A request is refused once more
                // than five are logged in it, so at most six resets succeed per window (counts 0
                // to 5 pass).
                var time = today.AddHours(-6);
                user = db.Logs.Where(p => p.RelationId == relationId && p.StatusId == GateType.ueMail && p.CreateDate >= time && p.CreateDate <= DateTime.Now).ToList();
                if (user.Count > 5)
                {
                    Error1.ErrorList(true, Resources.Language.Password_Error3, ErrorTag.Alert);
                    return;
                }
                else
                {
                    if (!fn.IsActivation)
                    {
                        Error1.ErrorList(true, Resources.Language.Password_Error2, ErrorTag.Alert);
                        return ;
                    }
                    // The attempt is logged and saved before the password changes, so it counts
                    // toward the limit even if a later step fails.
                    var log = new Logs
                    {
                        RelationId = relationId,
                        StationId = 0,
                        StatusId = GateType.ueMail,
                        Status = "ueMail",
                        IPIn = "",
                        IPOut = "",
                        MacAddress="",
                        CreateDate = DateTime.Now,
                    };
                    db.Logs.Add(log);
                    db.SaveChanges();
                    

                    uint v;
                    using (var rng = RandomNumberGenerator.Create())
                    {
                        var bytes = new byte[4];
                        rng.GetBytes(bytes);
                        // Four random bytes form an unsigned int taken modulo 999999999, giving 0
                        // to 999999998; for example 1000000000 becomes 1.
                        v = BitConverter.ToUInt32(bytes, 0) % 999999999;
                    }
                    string sifregenerate = Generator.GetCode(v);
                    string sifreEncrpt = Common.EncryptStringToBytes(sifregenerate).Trim();
                    // Only the encrypted, trimmed form is stored, and the second SaveChanges
                    // writes it through the tracked entity.
                    fn.Password = sifreEncrpt;
                    db.SaveChanges();

                    Hashtable hs = new Hashtable();
                    hs.Add("Firstname", fn.Firstname);
                    hs.Add("Lastname", fn.Lastname);
                    hs.Add("Corporation", fn.Name);
                    // The mailed value is decrypted back from the stored field, so the user
                    // receives exactly what was saved.
                    hs.Add("Password", Common.DecryptStringFromBytes(fn.Password).Trim());
                    hs.Add("Datetime", DateTime.Now.ToLongDateString());
                    hs.Add("CopyDate", DateTime.Now.Year.ToString());
                    // The table's keys and values are handed with the template path to the parser,
                    // whose output becomes the mail body.
                    Utility.HtmlMail.Parser p = new Utility.HtmlMail.Parser(Server.MapPath("~/Mail/password_en.html"), hs);

                    Mails.Send("support@mailhost.example", "GoMyid", "GoMyid Password", fn.Email, p.Parse());

                    txtMail.Text = "";
                    txtPhone.Text = "";
                    Error1.ErrorList(true, Resources.Language.Password_Send, ErrorTag.Apply);
                    return;

                }

            }

            // Reached when the email and the phone each matched an activated business but no
            // single record holds both with the chosen country.
            Error1.ErrorList(true, Resources.Language.Password_Error1, ErrorTag.Alert);

            
        }
        protected void dropCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            int countryid = 0;
            countryid = Convert.ToInt32(dropCountry.SelectedItem.Value);
            var fn = db.Country.Where(p => p.CountryId==countryid).SingleOrDefault();
            if (fn != null)
            {
                // Shows the dialling code with a plus, e.g. 90 becomes "+90"; the label is left
                // unchanged when no country has the selected id.
                lblPhoneCode.Text = "+" + fn.Phone.ToString();
            }
        }
    }
}
