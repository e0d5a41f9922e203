/*
 * Lists, creates, edits and soft-deletes App records for the current user's RelationId, where each
 * App holds a comma-separated list of group ids and a work-time id. Page_Load runs a license check
 * and, on the first request only, fills the grid and the work-time dropdown. The edit and group
 * buttons open the panel with the group checkboxes. btnSave checks the name and group overlap (via
 * GroupDouble) and then inserts or updates. The hidden field hdf1 carries the AppId being edited
 * between postbacks, and "0" means a new record.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web.UI.WebControls;
using IT.Data;

namespace IT.User
{
    public partial class app : BasePage
    {
        /// <summary>
        /// One context is shared by every handler for the life of the page instance, so the
        /// entities loaded in one handler are saved with db.SaveChanges in that same handler.
        /// </summary>
        LanbeBexEntities db = new LanbeBexEntities();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The protection check runs only when the build type is not on-premise. On failure it
            // disables the group and save buttons and shows the license alert, but data below is
            // still loaded.
            if (GateType.TCompiler != GateType.TRelase.cpOnPremise)
            {
                if (!SessionEx.Users.ProtectionChecked())
                {
                    lbtnGroup.Enabled = false;
                    btnSave.Enabled = false;

                    Error1.ErrorList(true, Resources.Language.License_Txt, ErrorTag.Alert);
                }
            }

            // Grid and dropdown are filled only on the first request; postbacks rely on view state
            // and on handlers calling LoadList again after changes.
            if (!IsPostBack)
            {
                var relationId = SessionEx.Users.RelationId();
                LoadList(relationId);
                LoadWorkTime();
            }
        }

        /// <summary>
        /// Binds the non-deleted apps of the relation sorted by name; when none exist the grid is
        /// bound with no data source, so it renders empty and the no-data message is shown instead.
        /// </summary>
        private void LoadList(Guid relationId)
        {
            var result = db.App
                .Where(p=>p.RelationId==relationId && p.IsDelete==false)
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

        /// <summary>
        /// Refills the checkbox list with every group of the relation, using GroupsId as the item
        /// value; btnEdit and GroupDouble compare those values as strings against the entries of
        /// App.Groups.
        /// </summary>
        private void LoadGroup(CheckBoxList ch)
        {
            var relationId = SessionEx.Users.RelationId();

            var result = db.Groups
                .Where(p => p.RelationId==relationId)
                .OrderBy(p => p.Name).ToList();
            ch.Items.Clear();
            foreach (var d in result)
            {
                ch.Items.Add(new ListItem(d.Name, d.GroupsId.ToString()));
            }
        }

        private void LoadWorkTime()
        {
            var relationId = SessionEx.Users.RelationId();

            var result = db.WorkTime
                .Where(p => p.RelationId==relationId && p.IsDelete == false)
                .OrderBy(p => p.Name).ToList();

            drWorkTime.Items.Clear();
            // Placeholder item with value "0" comes first, so an App with WorkTimeId 0 selects it
            // in btnEdit and btnSave stores 0 when nothing is picked.
            drWorkTime.Items.Add(new ListItem(Resources.Language.Global_Selected, "0"));

            foreach (var d in result)
            {
                string txt = "";
                // Each group id in the work time's comma-separated list is resolved to a name with
                // one query per id, scoped to the same relation.
                var rows = d.Groups.Split(',');
                var quantity = rows.Length;
                for (var i = 0; i < rows.Length; i++)
                {
                    var id = int.Parse(rows[i]);
                    var gr = db.Groups
                        .Where(p => p.RelationId==relationId && p.GroupsId == id).SingleOrDefault();
                    if (gr != null) { txt += gr.Name; }
                    // quantity counts the ids still left, so a separator follows every id except
                    // the last; for "3,7" with groups A and B the text becomes "A, B".
                    quantity--;
                    if (quantity > 0) { txt += ", "; }
                }
                drWorkTime.Items.Add(new ListItem(d.Name + " (" + txt + ") ", d.WorkTimeId.ToString()));
            }
        }

        /// <summary>
        /// The grid holds no data between postbacks, so changing the page rebinds it from the
        /// database.
        /// </summary>
        protected void gwList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gwList.PageIndex = e.NewPageIndex;
            var relationId = SessionEx.Users.RelationId();
            LoadList(relationId);
        }

        /// <summary>
        /// Fills cells 1 to 3 and the two status labels of each data row; header and footer rows
        /// are skipped.
        /// </summary>
        protected void gwList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow) return;

            var r = (App)e.Row.DataItem;
            var relationId = SessionEx.Users.RelationId();

            // Cell 3 shows how many AppList rows belong to this app, counted per row with a
            // separate query.
            int count = db.AppList.Count(p => p.RelationId==relationId && p.AppId == r.AppId);
            e.Row.Cells[3].Text = count.ToString() + " " + Resources.Language.Global_Rows;

            // An empty Groups string shows the App_Access text in italics instead of group names.
            if (r.Groups == "")
            {
                e.Row.Cells[1].Text = Resources.Language.App_Access;
                e.Row.Cells[1].ForeColor = System.Drawing.Color.FromName("#006600");
                e.Row.Cells[1].Font.Italic = true;
            }
            else
            {
                string txt = "";
                var rows = r.Groups.Split(',');
                var quantity = rows.Length;
                for (var i = 0; i < rows.Length; i++)
                {
                    int id = Convert.ToInt32(rows[i]);
                    var gr = db.Groups
                        .Where(p => p.RelationId==relationId && p.GroupsId == id).SingleOrDefault();
                    if (gr != null) { txt += gr.Name; }
                    quantity--;
                    if (quantity > 0) { txt += ", "; }
                }
                e.Row.Cells[1].Text = txt;
            }

            // WorkTimeId 0 is the placeholder value from the dropdown and shows the Work_Access
            // text; otherwise the work-time name is looked up, and the cell keeps its bound text
            // if none is found.
            if (r.WorkTimeId == 0)
            {
                e.Row.Cells[2].Text = Resources.Language.Work_Access;
                e.Row.Cells[2].ForeColor = System.Drawing.Color.FromName("#006600");
                e.Row.Cells[2].Font.Italic = true;
            }
            else
            {
                var worktime = db.WorkTime
                    .Where(p => p.RelationId==relationId && p.WorkTimeId == r.WorkTimeId).SingleOrDefault();
                if (worktime != null)
                {
                    e.Row.Cells[2].Text = worktime.Name;
                }
            }

            //Status ============(
            var lbIsSend = (Label)e.Row.FindControl("lbIsSend");
            // IsSend is reset to false on every save and remove, so an edited app shows Pending
            // here until something sets it back.
            if (r.IsSend)
            {
                lbIsSend.Text = Resources.Language.Global_Completed;
                lbIsSend.CssClass = GateType.GetStatusStyle(Convert.ToByte(GateType.TStatusStyle.stComplete));
            }
            else
            {
                lbIsSend.Text = Resources.Language.Global_Pending;
                lbIsSend.CssClass = GateType.GetStatusStyle(Convert.ToByte(GateType.TStatusStyle.stPending));
            }

            var lbActive = (Label)e.Row.FindControl("lbActive");
            if (r.IsActive)
            {
                lbActive.Text = Resources.Language.Global_Active;
                lbActive.CssClass = GateType.GetStatusStyle(Convert.ToByte(GateType.TStatusStyle.stActive));
            }
            else
            {
                lbActive.Text = Resources.Language.Global_Passive;
                lbActive.CssClass = GateType.GetStatusStyle(Convert.ToByte(GateType.TStatusStyle.stPassive));
            }
        }

        /// <summary>
        /// Opens the panel in create mode; hdf1 is left as is and is normally "0" after a save or
        /// cancel.
        /// </summary>
        protected void lbtnGroup_Click(object sender, EventArgs e)
        {
            pnlBlcok.Visible = true;
            lbtnGroup.Visible = false;
            gwList.Visible = false;
            LoadGroup(cbox);
        }

        protected void btnEdit_Click(object sender, EventArgs e)
        {
            int Id = 0;
            var relationId = SessionEx.Users.RelationId();

            // CommandArgument of the row button carries the AppId of that row.
            Id = Convert.ToInt32(((Button)sender).CommandArgument);
            var result = db.App
                .Where(p => p.RelationId==relationId && p.AppId == Id).SingleOrDefault();
            if (result != null)
            {
                string str = "";
                // Groups are reloaded first so the ticks set below apply to fresh items; each
                // stored id ticks the item whose value equals it.
                LoadGroup(cbox);
                str = result.Groups;
                if (str != "")
                {
                    var rows = str.Split(',');
                    for (int i = 0; i < rows.Length; i++)
                    {
                        for (int k = 0; k < cbox.Items.Count; k++)
                        {
                            if (cbox.Items[k].Value == rows[i])
                            {
                                cbox.Items[k].Selected = true;
                            }
                        }
                    }
                }

                txtName.Text = result.Name;
                drWorkTime.SelectedValue = result.WorkTimeId.ToString();
                chBox.Checked = result.IsActive;
                btnSave.Text = Resources.Language.Global_Update;
                pnlBlcok.Visible = true;
                gwList.Visible = false;
                // Storing the id makes the next btnSave take the update path.
                hdf1.Value = Id.ToString();

                Error1.ErrorList(true, result.Name + " - " + Resources.Language.Global_Edit, ErrorTag.Edit);
            }
        }

        protected void btnRemove_Click(object sender, EventArgs e)
        {
            int Id = 0;
            var relationId = SessionEx.Users.RelationId();

            Id = Convert.ToInt32(((Button)sender).CommandArgument);
            var result = db.App
                .Where(p => p.RelationId==relationId && p.AppId == Id).SingleOrDefault();
            if (result != null)
            {
                //Menu Listesinden Kaldırma
                var list = db.AppList.Where(p => p.RelationId==relationId && p.AppId == Id).ToList();
                if(list.Count>0)
                {
                    db.AppList.RemoveRange(list);
                    db.SaveChanges();
                }

                result.IsSend = false;
                result.IsActive = false;
                result.IsDelete = true;
                db.SaveChanges();

                LoadList(relationId);
                Error1.ErrorList(true, Resources.Language.Global_Deleted, ErrorTag.Delete);
            }
        }
        /// <summary>
        /// Attaches a confirmation prompt to each remove button when it is created.
        /// </summary>
        protected void btnRemove_Init(object sender, EventArgs e)
        {
            JavaScript.Confirms((WebControl)sender, Resources.Language.Global_Delete);
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Resetting hdf1 to "0" makes the next save create a new app.
            hdf1.Value = "0";
            btnSave.Text = Resources.Language.Global_Save;
            pnlBlcok.Visible = false;
            lbtnGroup.Visible = true;
            gwList.Visible = true;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            string name = txtName.Text;
            // Names shorter than three characters are rejected before any database access.
            if (name.Length < 3)
            {
                Error1.ErrorList(true, Resources.Language.Group_Error1, ErrorTag.Alert);
                return;
            }

            var relationId = SessionEx.Users.RelationId();

            int id = Convert.ToInt32(hdf1.Value);
            int worktimeid = 0;
            worktimeid = Convert.ToInt32(drWorkTime.SelectedItem.Value);

            // While editing, the duplicate-name check excludes the app being edited; when
            // creating, any non-deleted app of the relation with the same name blocks the save.
            if (hdf1.Value != "0")
            {
                var result = db.App
                    .Where(p => p.RelationId==relationId && p.Name == name && p.AppId != id && p.IsDelete == false).SingleOrDefault();
                if (result != null)
                {
                    Error1.ErrorList(true, Resources.Language.App_Error2, ErrorTag.Alert);
                    return;
                }
            }
            else
            {
                var result = db.App
                    .Where(p => p.RelationId==relationId && p.Name == name && p.IsDelete == false).SingleOrDefault();
                if (result != null)
                {
                    Error1.ErrorList(true, Resources.Language.App_Error2, ErrorTag.Alert);
                    return;
                }
            }

            // With hdf1 at "0" this normally finds nothing, which leads to the insert branch
            // below.
            var data = db.App
                .Where(p => p.RelationId==relationId && p.AppId == id).SingleOrDefault();

            // Selected items are counted first, then counted down, so a comma follows every id but
            // the last: ticks on 2, 5 and 9 give "2,5,9", and no ticks give "".
            int i = 0;
            string groupIds = "";
            foreach (ListItem l in cbox.Items)
            {
                if (l.Selected == true) { i++; }
            }
            foreach (ListItem l in cbox.Items)
            {
                if (l.Selected == true)
                {
                    i--;
                    if (i == 0) { groupIds += l.Value; }
                    else { groupIds += l.Value + ","; }
                }
            }

            if (data == null)
            {
                // Id 0 makes GroupDouble compare the ticked groups against every existing app.
                if (GroupDouble(relationId, 0))
                {
                    Error1.ErrorList(true, Resources.Language.Global_Double, ErrorTag.Alert);
                    return;
                }

                var val = new App()
                {
                    RelationId = relationId,
                    Name = name,
                    Groups = groupIds,
                    WorkTimeId = worktimeid,
                    IsSend = false,
                    IsActive = chBox.Checked
                };

                db.App.Add(val);
                db.SaveChanges();

                Error1.ErrorList(true, Resources.Language.Group_Rule_Add, ErrorTag.Apply);
            }
            else
            {
                // Passing the app's own id lets it keep its current groups without counting as a
                // clash.
                if (GroupDouble(relationId, data.AppId))
                {
                    Error1.ErrorList(true, Resources.Language.Global_Double, ErrorTag.Alert);
                    return;
                }

                data.Name = name;
                data.Groups = groupIds;
                data.WorkTimeId = worktimeid;
                data.IsSend = false;
                data.IsActive = chBox.Checked;
                db.SaveChanges();

                txtName.Text = "";
                btnSave.Text = Resources.Language.Global_Save;
                Error1.ErrorList(true, Resources.Language.Global_Updating, ErrorTag.Apply);
            }

            // Returns the page to list mode and rebinds the grid for both insert and update.
            txtName.Text = "";
            hdf1.Value = "0";
            pnlBlcok.Visible = false;
            lbtnGroup.Visible = true;
            gwList.Visible = true;
            LoadList(relationId);
        }

        /// <summary>
        /// Returns true when any ticked group id appears in the Groups list of another non-deleted
        /// app of the relation. For example, if app 4 has "2,5" and group 5 is ticked, the result
        /// is true while editing app 7 and false while editing app 4.
        /// </summary>
        private bool GroupDouble(Guid relationId, int Id)
        {
            bool result = false;

            var apps = db.App.Where(p => p.RelationId==relationId && p.IsDelete == false).ToList();
            foreach (var r in apps)
            {
                var rows = r.Groups.Split(',');
                for (var i = 0; i < rows.Length; i++)
                {
                    for (int k = 0; k < cbox.Items.Count; k++)
                    {
                        if (cbox.Items[k].Value == rows[i] && cbox.Items[k].Selected == true && r.AppId != Id)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Opens the app_list page for the app in the clicked row, passing its id in the query
        /// string.
        /// </summary>
        protected void btnDefination_Click(object sender, EventArgs e)
        {
            int Id = Convert.ToInt32(((Button)sender).CommandArgument);
            Response.Redirect("~/User/app_list.aspx?Id=" + Id.ToString());
        }
    }
}
