/*
 * Handles the e-mail and password login form. On a click, it checks the password length and a
 * daily counter, encrypts the password and looks for a matching Business row. For an activated
 * account it clears that relation's earlier login logs, writes a new login log, loads its License
 * and opens the session, then redirects. A wrong password or an unactivated account instead writes
 * a failure log that holds the typed e-mail.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Global;
using IT.Resources;
using IT.Data;

namespace IT
{
    public partial class _default2 : BasePage
    {
        /// <summary>
        /// One context per page instance, shared by every query and save in the click handler.
        /// </summary>
        private LanbeBexEntities db = new LanbeBexEntities();

        //Funcion pagina nueva
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                JavaScript.TieButtonNew(this.Page, txtPassword, btnSave);
            }
        }

        //Funcion algorimo grabar
        protected void btnSave_Click(object sender, EventArgs e)
        {
            string Email = "";
            string Password = "";

            //Validacion tipo datos
            Email = txtMail.Text.Trim();
            // Both values are trimmed, so leading or trailing spaces in a password are dropped
            // before the length check and before encryption.
            Password = txtPassword.Text.Trim();
            Int32 count = 0;

            //Validacion Password [Min 6 Max 16]
            if (Password.Length < 6 || Password.Length > 16)
            {
                Error1.ErrorList(true, Language.Register_Password1, ErrorTag.Alert);
                return;
            }

            //Validacion Daily
            count = db.sp_GetDaily((Byte)TDaily.dWebLoginCount, Email).SingleOrDefault().Value;
            // A daily counter of twenty or more for this e-mail blocks the attempt. If the
            // procedure returns no row, SingleOrDefault yields null and .Value throws.
            if (count >= 20)
            {
                Error1.ErrorList(true, Language.Login_Daily, ErrorTag.Messages);
                return;
            }

            //Encriptar password
            Password = Common.EncryptStringToBytes(Password);

            // The password is compared in its encrypted form, so matching depends on the
            // encryption giving the same text for the same password. More than one matching row
            // makes SingleOrDefault throw.
            var _Business = db.Business.Where(p => p.Email == Email && p.Password == Password).SingleOrDefault();
            bool eError = false;
            if (_Business != null)
            {
                if (!_Business.IsActivation)
                {
                    eError = true;
                    Error1.ErrorList(true, Language.Login_Error1, ErrorTag.Alert);
                }
                else
                {
                    Guid RelationId = _Business.RelationId;

                    //Validacion existe Login
                    var loginLogs = db.Logs.Where(p => p.RelationId == RelationId && (p.StatusId == (Byte)TLogs.slWebLogin || p.StatusId == (Byte)TLogs.slAppLogin)).ToList();
                    // Deletes every web and app login log for the relation and commits that before
                    // the new log is added, using two separate SaveChanges calls.
                    db.Logs.RemoveRange(loginLogs);
                    db.SaveChanges();

                    //Salvar Logs
                    Logs model = new Logs
                    {
                        RelationId = RelationId,
                        StationId = 0,
                        StatusId = (Byte)TLogs.ueWebLogin,
                        Status = "ueWebLogin",
                        IPIn = "",
                        IPOut = Common.GetRealIP(),
                        MacAddress = "",
                        CreateDate = DateTime.Now
                    };
                    db.Logs.Add(model);
                    db.SaveChanges();

                    //QLicense
                    var _TLicense = db.License.Where(p => p.RelationId == RelationId).SingleOrDefault();

                    //Iniciar Aplicacion
                    System.Random rnd = new System.Random();
                    // The session receives a random number from 1111 to 9998. The license row is
                    // used directly, so an account without one throws here.
                    SessionEx.Users.AddLoginSessionList((Int32)TConfig.None,
                        _Business.BusinessId,
                        _Business.AccessId,
                        _Business.RelationId,
                        _Business.Name,
                        _Business.Firstname + " " + _Business.Lastname,
                        rnd.Next(1111, 9999),
                        _TLicense.Protection,
                        _TLicense.Inventory,
                        _TLicense.Activities,
                        _TLicense.Record,
                        _TLicense.Press,
                        _TLicense.Extension);

                    // Response.Redirect ends the response, so on success the failure-log block
                    // below is not reached.
                    if (GateType.TCompiler == GateType.TRelase.cpOnPremise)
                    {
                        Response.Redirect("/LanbeBex/User/default.aspx");
                    }
                    else
                    {
                        Response.Redirect("/User/default.aspx");
                    }
                }
            }
            else
            {
                eError = true;
                Error1.ErrorList(true, Language.Login_Error2, ErrorTag.Alert);
            }
            // eError is set only for an unactivated account or a failed match. The failure log
            // uses Guid.Empty and stores the typed e-mail in Status, because the no-match case has
            // no relation to record.
            if (eError)
            {
                //Salvar Logs
                Logs model = new Logs
                {
                    RelationId = Guid.Empty,
                    StationId = 0,
                    StatusId = (Byte)TLogs.slWebFailed,
                    Status = Email,
                    IPIn = "",
                    IPOut = Common.GetRealIP(),
                    MacAddress = "",
                    CreateDate = DateTime.Now
                };
                db.Logs.Add(model);
                db.SaveChanges();
            }
        }
    }
}
