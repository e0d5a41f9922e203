/*
 * Shows and edits the name list of one App, chosen by the query string's Id and the session's
 * relation. Every action reloads the App through LoadApp on the page's own context, so adds and
 * removes are checked against the same relation and id. The App stays tracked for the single
 * SaveChanges that stores both the entry and its IsSend flag. On postbacks the grid keeps its rows
 * from view state until a handler calls LoadList.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using IT.Data;

namespace IT.User
{
    public partial class app_list : BasePage
    {
        LanbeBexEntities db = new LanbeBexEntities();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The same licence check as app.aspx: adding stays disabled while it fails.
            if (GateType.TCompiler != GateType.TRelase.cpOnPremise)
            {
                if (!SessionEx.Users.ProtectionChecked())
                {
                    // Only the add button is disabled; the remove buttons in the grid stay
                    // enabled.
                    btnSave.Enabled = false;

                    Error1.ErrorList(true, Resources.Language.License_Txt, ErrorTag.Alert);
                }
            }

            if (!IsPostBack)
            {
                LoadList(LoadApp());
            }
        }

        /// <summary>The rule given by the query string's Id, when it is one of the session's relation.</summary>
        private App LoadApp()
        {
            int id = 0;
            // A missing or non-numeric Id leaves id at 0.
            int.TryParse(Request.QueryString["Id"], out id);
            var relationId = SessionEx.Users.RelationId();

            return db.App
                .Where(p => p.RelationId == relationId && p.AppId == id && p.IsDelete == false).SingleOrDefault();
        }

        private void LoadList(App app)
        {
            if (app == null)
            {
                ErrorNoData.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Nothing);
                return;
            }

            ltName.Text = app.Name;
            var result = db.AppList
                .Where(p => p.RelationId == app.RelationId && p.AppId == app.AppId)
                .OrderBy(p => p.Name).ToList();
            if (result.Count > 0)
            {
                gwList.DataSource = result;
            }
            else
            {
                ErrorNoData.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Nothing);
            }
            gwList.DataBind();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text;
            // "ab" is refused and "abc" is the shortest name accepted; spaces count as characters.
            if (name.Length < 3)
            {
                Error1.ErrorList(true, Resources.Language.Group_Error1, ErrorTag.Alert);
                return;
            }

            var app = LoadApp();
            if (app == null)
            {
                ErrorNoData.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Nothing);
                return;
            }

            db.AppList.Add(new AppList() { RelationId = app.RelationId, AppId = app.AppId, Name = name });
            // The rule changed, so it shows as pending again.
            app.IsSend = false;
            // One SaveChanges writes the new row and the IsSend change of the tracked App
            // together.
            db.SaveChanges();

            txtName.Text = "";
            Error1.ErrorList(true, Resources.Language.App_List_Add, ErrorTag.Apply);
            LoadList(app);
        }

        protected void btnRemove_Click(object sender, EventArgs e)
        {
            // A CommandArgument that is not a number throws FormatException here.
            int Id = Convert.ToInt32(((Button)sender).CommandArgument);
            var app = LoadApp();
            if (app == null) return;

            // Matching AppId and RelationId as well means an entry id from another App or relation
            // finds nothing and nothing is removed.
            var result = db.AppList
                .Where(p => p.RelationId == app.RelationId && p.AppId == app.AppId && p.AppListId == Id).SingleOrDefault();
            if (result != null)
            {
                db.AppList.Remove(result);
                app.IsSend = false;
                db.SaveChanges();

                LoadList(app);
                Error1.ErrorList(true, Resources.Language.Global_Deleted, ErrorTag.Delete);
            }
        }
        protected void btnRemove_Init(object sender, EventArgs e)
        {
            // Set at Init so each remove button carries the confirmation on every render.
            JavaScript.Confirms((WebControl)sender, Resources.Language.Global_Delete);
        }
    }
}
