/*
 * Lets the current user's relation list, create, rename and delete its groups, each linked to a
 * rule from GRule whose permission codes are shown in the grid. Every query is scoped by the
 * RelationId read from the session, and all handlers share one data context per page instance. The
 * hidden field hdf1 carries the mode: "0" means a new group, otherwise it holds the id that
 * btnEdit_Click loaded into the form for btnSave_Click to update. The group named "Default" cannot
 * be renamed or deleted, and deleting another group moves its Related rows to it.
 */
using System;
using System.Linq;
using IT.Data;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace IT.User
{
    public partial class group : BasePage
    {
        /// <summary>
        /// Reserved group name: the rename check, the delete check and the reassignment of Related
        /// rows on delete all compare against this exact string.
        /// </summary>
        private const string TMasterGroup = "Default"; //Tên mặc định

        /// <summary>
        /// Entities loaded by a handler are tracked by this context, which is why changing their
        /// properties and calling SaveChanges is enough to update them.
        /// </summary>
        private LanbeBexEntities db = new LanbeBexEntities();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; postback handlers call LoadList themselves when the
            // grid must show new data.
            if (!IsPostBack)
            {
                JavaScript.TieButtonNew(Page, txtGroup, btnSave);
                Guid relationId = SessionEx.Users.RelationId();
                LoadList(relationId);
                LoadRole(relationId);
            }
        }

        /// <summary>
        /// Binds the grid to this relation's groups sorted by name; with no groups it shows the
        /// no-data message, and DataBind still runs.
        /// </summary>
        private void LoadList(Guid relationId)
        {
            List<Data.Groups> li = db.Groups.Where(p => p.RelationId == relationId).OrderBy(p => p.Name).ToList();
            if (li.Count > 0)
            {
                gwList.DataSource = li;
            }
            else
            {
                ErrorNoData.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Nothing);
            }
            gwList.DataBind();
        }

        /// <summary>
        /// Fills the rule dropdown with names as text and GRuleId as value, which btnSave_Click
        /// parses back with Convert.ToInt32. With no rules, the dropdown is left as it is and a
        /// message links to the rule page.
        /// </summary>
        private void LoadRole(Guid relationId)
        {
            List<GRule> li = db.GRule.Where(p => p.RelationId == relationId).OrderBy(p => p.Name).ToList();
            if (li.Count > 0)
            {
                dropRole.Items.Clear();
                foreach (var item in li)
                {
                    dropRole.Items.Add(new ListItem(item.Name, item.GRuleId.ToString()));
                }
            }
            else
            {
                ErrorNoData.ErrorList(true, Resources.Language.Group_RuleNoData, true, Resources.Language.Group_RuleLink, "../User/group_rule.aspx", ErrorTag.Nothing);
            }
        }

        /// <summary>
        /// Checks run in order: a name of at least three characters, then no other group of the
        /// same relation with that name, then insert or update. For example "ab" stops at the first
        /// check, and "abc" goes on to the duplicate lookup.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            string group = txtGroup.Text;
            if (group.Length < 3)
            {
                Error1.ErrorList(true, Resources.Language.Group_Error1, ErrorTag.Alert);
                return;
            }

            Guid relationId = SessionEx.Users.RelationId();
            // Parsed before the mode check, so hdf1 must always hold a number; btnEdit_Click,
            // btnCancel_Click and this method only ever write integers to it.
            int groupsId = Convert.ToInt32(hdf1.Value);
            Data.Groups gr;
            int role;

            if (hdf1.Value != "0")
            {
                // The group being edited is excluded, so saving it under its own unchanged name is
                // not treated as a duplicate.
                Data.Groups duplicate = db.Groups.Where(p => p.RelationId == relationId && p.Name == group && p.GroupsId != groupsId).SingleOrDefault();
                if (duplicate != null)
                {
                    //Báo lỗi, nhóm và miêu tả đã tồn tại
                    Error1.ErrorList(true, Resources.Language.Group_Error1, ErrorTag.Alert);
                    return;
                }
            }
            else
            {
                Data.Groups duplicate = db.Groups.Where(p => p.RelationId == relationId && p.Name == group).SingleOrDefault();
                if (duplicate != null)
                {
                    //Báo lỗi, nhóm và miêu tả đã tồn tại
                    Error1.ErrorList(true, Resources.Language.Group_Error1, ErrorTag.Alert);
                    return;
                }
            }

            // In new mode this looks up id 0; a null result is what sends the code into the insert
            // branch.
            gr = db.Groups.Where(p => p.RelationId == relationId && p.GroupsId == groupsId).SingleOrDefault();
            role = Convert.ToInt32(dropRole.SelectedValue);
            if (gr == null)
			{
                // New groups start with IsGRule false and Color 0, while the update branch sets
                // IsGRule to true.
                Data.Groups newGroup = new Data.Groups { RelationId = relationId, Name = group, GRuleId = role, IsGRule = false, Color = 0, Collapse = chBox.Checked };
                db.Groups.Add(newGroup);
                db.SaveChanges();
                Error1.ErrorList(true, Resources.Language.Group_Add, ErrorTag.Apply);
            }
            else
            {
                // The Default group may still get a new rule or collapse flag; only a change of
                // its name is refused. Saving "Default" as "Default" passes this check.
                if(gr.Name == TMasterGroup && gr.Name != group)
				{
                    Error1.ErrorList(true, Resources.Language.Group_Error2, ErrorTag.Alert);
                    return;
                }

                gr.Name = group;
                gr.GRuleId = role;
                gr.IsGRule = true;
                gr.Collapse = chBox.Checked;
                db.SaveChanges();

                txtGroup.Text = "";
                chBox.Checked = false;
                btnSave.Text = Resources.Language.Global_Save;

                Error1.ErrorList(true, Resources.Language.Global_Updating, ErrorTag.Apply);
            }

            // After either branch the form goes back to new mode, the grid is shown again and
            // reloaded so the change appears.
            txtGroup.Text = "";
            hdf1.Value = "0";

            pnlHide.Visible = false;
            lbtnShow.Visible = true;
            gwList.Visible = true;

            LoadList(relationId);
        }

        /// <summary>
        /// The grid is rebound from the database at the new page index, since LoadList sets its
        /// data source again on every call.
        /// </summary>
        protected void gwList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gwList.PageIndex = e.NewPageIndex;
            Guid relationId = SessionEx.Users.RelationId();
            LoadList(relationId);
        }

        /// <summary>
        /// Fills three cells of each data row: cell 3 with the collapse label, cell 1 with the rule
        /// name and cell 2 with the permission list. Header and footer rows are left untouched.
        /// </summary>
        protected void gwList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
            {
                return;
            }

            Data.Groups gr = (Data.Groups)e.Row.DataItem;
            if (gr.Collapse)
            {
                //Cạnh lề, thu gọn
                e.Row.Cells[3].Text = Resources.Language.Group_Collapsed;
            }
            else
            {
                e.Row.Cells[3].Text = Resources.Language.Group_Collapsible;
            }

            // A GRuleId of 0 means the group has no rule: cell 1 shows a red label, and cell 2
            // keeps its bound content.
            if (gr.GRuleId == 0)
            {
                e.Row.Cells[1].Text = Resources.Language.Group_Rule;
                e.Row.Cells[1].ForeColor = Color.Red;
                return;
            }

            Guid id = SessionEx.Users.RelationId();
            // The rule is looked up once per row, scoped to the same relation as the groups.
            GRule ru = db.GRule.Where(p => p.RelationId == id && p.GRuleId == gr.GRuleId).SingleOrDefault();
            string Authorize = "";

            //Phân tích quyền
            string[] arr = ru.Authorize.Split(',');
            // Authorize holds comma-separated codes "1" to "26"; each matching code appends one
            // div with its label. For example "1,5,x" yields the divs for Rule1 and Rule5, and "x"
            // adds nothing. A token with a space, such as " 5", also matches no case.
            for (int i = 0; i < arr.Length; i++)
            {
                switch (arr[i])
                {
                    case "1":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule1, Static.TDivs.cAuthorize);
                        break;
                    case "2":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule2, Static.TDivs.cAuthorize);
                        break;
                    case "3":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule3, Static.TDivs.cAuthorize);
                        break;
                    case "4":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule4, Static.TDivs.cAuthorize);
                        break;
                    case "5":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule5, Static.TDivs.cAuthorize);
                        break;
                    case "6":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule6, Static.TDivs.cAuthorize);
                        break;
                    case "7":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule7, Static.TDivs.cAuthorize);
                        break;
                    case "8":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule8, Static.TDivs.cAuthorize);
                        break;
                    case "9":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule9, Static.TDivs.cAuthorize);
                        break;
                    case "10":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule10, Static.TDivs.cAuthorize);
                        break;
                    case "11":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule11, Static.TDivs.cAuthorize);
                        break;
                    case "12":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule12, Static.TDivs.cAuthorize);
                        break;
                    case "13":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule13, Static.TDivs.cAuthorize);
                        break;
                    case "14":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule14, Static.TDivs.cAuthorize);
                        break;
                    case "15":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule15, Static.TDivs.cAuthorize);
                        break;
                    case "16":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule16, Static.TDivs.cAuthorize);
                        break;
                    case "17":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule17, Static.TDivs.cAuthorize);
                        break;
                    case "18":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule18, Static.TDivs.cAuthorize);
                        break;
                    case "19":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule19, Static.TDivs.cAuthorize);
                        break;
                    case "20":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule20, Static.TDivs.cAuthorize);
                        break;
                    case "21":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule21, Static.TDivs.cAuthorize);
                        break;
                    case "22":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule22, Static.TDivs.cAuthorize);
                        break;
                    case "23":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule23, Static.TDivs.cAuthorize);
                        break;
                    case "24":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule24, Static.TDivs.cAuthorize);
                        break;
                    case "25":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule25, Static.TDivs.cAuthorize);
                        break;
                    case "26":
                        Authorize += Static.GetDiv(Resources.Language.Group_Rule26, Static.TDivs.cAuthorize);
                        break;
                    // Unknown tokens add nothing; continue here has the same effect as break,
                    // moving to the next token.
                    default:
                        continue;
                }
            }
            // An empty Authorize splits into one empty token, so nothing was appended; cell 2
            // shows the access message in red instead.
            if(ru.Authorize == "")
			{
                e.Row.Cells[2].Text = Resources.Language.Group_Rule_Access;
                e.Row.Cells[2].ForeColor = Color.Red;
            }

            // The rule name always overwrites cell 1, and cell 2 is replaced by the div list only
            // when codes exist.
            e.Row.Cells[1].Text = ru.Name;
            if (ru.Authorize != "")
                e.Row.Cells[2].Text = Authorize;
        }

        /// <summary>
        /// Reads the group id from the clicked button's CommandArgument, copies the group into the
        /// form, hides the grid and stores the id in hdf1 so the next save updates this group.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            int GroupsId = 0;
            Guid relationId = SessionEx.Users.RelationId();
            
            GroupsId = Convert.ToInt32(((Button)sender).CommandArgument);

            Data.Groups gr = db.Groups.Where(p => p.RelationId == relationId && p.GroupsId == GroupsId).SingleOrDefault();
            if (gr != null)
            {
                // With a GRuleId of 0 there is no matching dropdown item, so the current selection
                // is left as it is.
                if (gr.GRuleId > 0)
                    dropRole.SelectedValue = gr.GRuleId.ToString();
                
                txtGroup.Text = gr.Name;
                chBox.Checked = gr.Collapse;
                btnSave.Text = Resources.Language.Global_Update;
                pnlHide.Visible = true;
                gwList.Visible = false;
                hdf1.Value = GroupsId.ToString();

                Error1.ErrorList(true, gr.Name + " - " + Resources.Language.Group_Edit1, ErrorTag.Edit);
            }
        }
        
        /// <summary>
        /// Refuses the Default group. Otherwise it points this relation's Related rows at the
        /// Default group's id, removes the group and commits both in one SaveChanges before
        /// reloading the grid.
        /// </summary>
        protected void btnRemove_Click(object sender, EventArgs e)
        {
            int groupid = 0;
            Guid relationId = SessionEx.Users.RelationId();
            
            groupid = Convert.ToInt32(((Button)sender).CommandArgument);
            Data.Groups gr = db.Groups.Where(p => p.RelationId == relationId && p.GroupsId == groupid).SingleOrDefault();
            if (gr != null)
            {
                if(gr.Name == TMasterGroup)
				{
                    Error1.ErrorList(true, Resources.Language.Group_Delete1, ErrorTag.Delete);
                    return;
                }

                Data.Groups masterGroup = db.Groups.Where(p => p.RelationId == relationId && p.Name == TMasterGroup).SingleOrDefault();
                int masterGroupid = masterGroup.GroupsId;
                db.Related.Where(p => p.RelationId == relationId && p.GroupsId == groupid).ToList().ForEach(p => p.GroupsId = masterGroupid);
                db.Groups.Remove(gr);
                db.SaveChanges();
                // Called after SaveChanges, so the stored procedure runs against the committed
                // removal, with the relation, the removed id and 1.
                db.sp_SetGroups(relationId, groupid, 1); //Đồng bộ liên kết
                LoadList(relationId);
                Error1.ErrorList(true, Resources.Language.Group_Delete, ErrorTag.Delete);
            }
        }

        /// <summary>
        /// Attaches the delete confirmation prompt to each remove button as it is initialized.
        /// </summary>
        protected void btnRemove_Init(object sender, EventArgs e)
        {
            JavaScript.Confirms((Button)sender, Resources.Language.Group_Delete2);
        }

        /// <summary>
        /// Switches to the form view without touching hdf1, so the form keeps whatever mode it was
        /// last left in.
        /// </summary>
        protected void lbtnShow_Click(object sender, EventArgs e)
        {
            pnlHide.Visible = true;
            lbtnShow.Visible = false;
            gwList.Visible = false;
        }

        /// <summary>
        /// Returns to new mode: hdf1 goes back to "0" and the button text to Save, so the next save
        /// inserts a new group.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            hdf1.Value = "0";
            btnSave.Text = Resources.Language.Global_Save;
            pnlHide.Visible = false;
            lbtnShow.Visible = true;
            gwList.Visible = true;
        }
    }
}
