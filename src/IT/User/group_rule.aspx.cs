/*
 * Lets a user list, add, edit and remove rule groups (GRule rows) that belong to the session's
 * relation id. Each group keeps its chosen rule ids in Authorize as a comma-separated string of
 * TRule byte values. TRuleDefault decides which rules are offered as checkboxes, from the release
 * type and the session's feature checks. btnSave_Click turns the checked boxes into that string
 * and inserts or updates the row; gwList_RowDataBound and btnEdit_Click turn it back into labels
 * and checked boxes. The hidden field hdf1 carries the id of the group being edited, with "0"
 * meaning a new group; the edit, cancel and save handlers set it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IT.User
{
    public partial class group_rule : BasePage
    {
        #region "Procedure"

        /// <summary>
        /// A group whose stored name equals this value cannot be renamed (btnSave_Click) or deleted
        /// (btnRemove_Click). Its rule selection can still be changed if the name is kept.
        /// </summary>
        private const string TMasterGroup = "Default";

        /// <summary>
        /// One context per page instance. Every query and SaveChanges in this page goes through it,
        /// so entities loaded in a handler are tracked and saved by the same context.
        /// </summary>
        private Data.LanbeBexEntities db = new Data.LanbeBexEntities();

        /// <summary>
        /// Id/label pair that TRuleDefault returns and LoadRole turns into one checkbox each.
        /// </summary>
        public class Rule
        {
            public byte Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// The byte values are written into GRule.Authorize as decimal strings, for example
        /// "5,6,14", so renumbering a member changes the meaning of rows already stored.
        /// RowDataBound also renders 1, 4 and 25, which TRuleDefault never offers.
        /// </summary>
        public enum TRule : byte
        {
            auEmpty = 0
            , auScreen = 1                          // จอภาพ
            , auMultiScreen = 2                     // หลายจอภาพ
            , auScreenRecord = 3                    // บันทึกหน้าจอการรควบคุม
            , auFile = 4                            // แฟ้มข้อมูล
            , auDisableAllSettings = 5              // ตั้งค่าทั้งหมด
            , auHidePassword = 6                    // ซ่อนรหัสผ่าน
            , auHideApplication = 7                 // ซ่อนโปรแกรม
            , auSupport = 8                         // การสนับสนุน
            , auApproval = 9                        // ยอมรับการเชื่อมต่อ
            , auHideMiniBar = 10                    // ซ่อนแถบเครื่องมือ
            , auDoNotConnect = 11                   // ไม่ให้เชื่อมต่อ
            , auDoesNotOffRemote = 12               // ไม่ปิดระบบควบคุม
            , auRequestUserInformation = 13         // ขอรายละเอียดผู้ใช้
            , auWorkTime = 14                       // ควบคุมเวลาทำงาน            
            , auUsbActivity = 15                    // บันทึกอุปกรณ์ USB
            , auWebActivity = 16                    // บันทึกเว็บไซต์
            , auAppActivity = 17                    // บันทึกโปรแกรม
            , auUsbProtection = 18                  // ป้องกันอุปกรณ์ USB
            , auWebProtection = 19                  // ป้องกันการเข้าเว็บไซต์
            , auAppProtection = 20                  // ป้องกันการใช้งานโปรแกรม
            , auUserActivite = 21                   // ใหัผู้ใช้งานทราบการ Login
            , auKeystroke = 22                      // บังคับพิมพ์ Key ลับ
            , auHideSystemIcon = 23                 // ซ่อนสัญลักษณ์ในแถบบาร์
            , auHideLogWindow = 24                  // ซ่อน Log การทำงาน
            , auRemoteRecord = 25                   // บันทึกการพิมพ์
            , auSensitive = 26                      // ป้องกันข้อความอ่อนไหว   
            , auExtension = 27                      // เฝ้าระวังแฟ้มเอกสาร
        }

        #endregion

        #region "Function"

        /// <summary>
        /// Binds the grid with every rule group of the relation, sorted by name. When there are
        /// none, it binds without assigning a new source and shows the no-data message instead.
        /// </summary>
        private void LoadList(Guid relationId)
        {
            var query2 = db.GRule.Where(p => p.RelationId == relationId);
            query2 = query2.OrderBy(p => p.Name);
            var list = query2.ToList();

            if (list.Count > 0)
            {
                gwList.DataSource = list;
                gwList.DataBind();
            }
            else
            {
                gwList.DataBind();
                ErrorNoData.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Nothing);
            }
        }

        /// <summary>
        /// Builds the rule checklist in display order. Cloud builds always get the same 13 rules (5
        /// to 14 and 18 to 20). On-premise builds get 11 base rules (5 to 13, 23, 24) plus up to 13
        /// more gated by session checks, so 24 when every check passes. Any other release type
        /// yields an empty list. It is public static, so other pages can reuse the same list.
        /// </summary>
        public static List<Rule> TRuleDefault()
        {
            var items = new List<Rule>();

            if (GateType.TCompiler == GateType.TRelase.cpCloud)
            {
                items.Add(new Rule() { Id = (byte)TRule.auDisableAllSettings, Name = Resources.Language.Group_Rule5 });
                items.Add(new Rule() { Id = (byte)TRule.auHidePassword, Name = Resources.Language.Group_Rule6 });
                items.Add(new Rule() { Id = (byte)TRule.auHideApplication, Name = Resources.Language.Group_Rule7 });
                items.Add(new Rule() { Id = (byte)TRule.auSupport, Name = Resources.Language.Group_Rule8 });
                items.Add(new Rule() { Id = (byte)TRule.auApproval, Name = Resources.Language.Group_Rule9 });
                items.Add(new Rule() { Id = (byte)TRule.auHideMiniBar, Name = Resources.Language.Group_Rule10 });
                items.Add(new Rule() { Id = (byte)TRule.auDoNotConnect, Name = Resources.Language.Group_Rule11 });
                items.Add(new Rule() { Id = (byte)TRule.auDoesNotOffRemote, Name = Resources.Language.Group_Rule12 });
                items.Add(new Rule() { Id = (byte)TRule.auRequestUserInformation, Name = Resources.Language.Group_Rule13 });
                items.Add(new Rule() { Id = (byte)TRule.auWorkTime, Name = Resources.Language.Group_Rule14 });
                items.Add(new Rule() { Id = (byte)TRule.auUsbProtection, Name = Resources.Language.Group_Rule18 });
                items.Add(new Rule() { Id = (byte)TRule.auWebProtection, Name = Resources.Language.Group_Rule19 });
                items.Add(new Rule() { Id = (byte)TRule.auAppProtection, Name = Resources.Language.Group_Rule20 });
            }
            if (GateType.TCompiler == GateType.TRelase.cpOnPremise)
            {
                // Multi-screen (2) and screen recording (3) are offered only when the session's
                // record check passes, and they come first in the list.
                if (SessionEx.Users.RecordChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auMultiScreen, Name = Resources.Language.Group_Rule2 });
                    items.Add(new Rule() { Id = (byte)TRule.auScreenRecord, Name = Resources.Language.Group_Rule3 });
                }

                items.Add(new Rule() { Id = (byte)TRule.auDisableAllSettings, Name = Resources.Language.Group_Rule5 });
                items.Add(new Rule() { Id = (byte)TRule.auHidePassword, Name = Resources.Language.Group_Rule6 });
                items.Add(new Rule() { Id = (byte)TRule.auHideApplication, Name = Resources.Language.Group_Rule7 });
                items.Add(new Rule() { Id = (byte)TRule.auSupport, Name = Resources.Language.Group_Rule8 });
                items.Add(new Rule() { Id = (byte)TRule.auApproval, Name = Resources.Language.Group_Rule9 });
                items.Add(new Rule() { Id = (byte)TRule.auHideMiniBar, Name = Resources.Language.Group_Rule10 });
                items.Add(new Rule() { Id = (byte)TRule.auDoNotConnect, Name = Resources.Language.Group_Rule11 });
                items.Add(new Rule() { Id = (byte)TRule.auDoesNotOffRemote, Name = Resources.Language.Group_Rule12 });
                items.Add(new Rule() { Id = (byte)TRule.auRequestUserInformation, Name = Resources.Language.Group_Rule13 });
                // Three session checks gate the extra rules: ProtectionChecked gates 14, 18 to 20
                // and 26; ActivitiesChecked gates 15 to 17, 21 and 27; PressChecked gates 22. Each
                // check is called again at each use, and the calls are interleaved to fix the
                // display order.
                if (SessionEx.Users.ProtectionChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auWorkTime, Name = Resources.Language.Group_Rule14 });
                }
                if (SessionEx.Users.ActivitiesChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auUsbActivity, Name = Resources.Language.Group_Rule15 });
                    items.Add(new Rule() { Id = (byte)TRule.auWebActivity, Name = Resources.Language.Group_Rule16 });
                    items.Add(new Rule() { Id = (byte)TRule.auAppActivity, Name = Resources.Language.Group_Rule17 });
                }
                if (SessionEx.Users.ProtectionChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auUsbProtection, Name = Resources.Language.Group_Rule18 });
                    items.Add(new Rule() { Id = (byte)TRule.auWebProtection, Name = Resources.Language.Group_Rule19 });
                    items.Add(new Rule() { Id = (byte)TRule.auAppProtection, Name = Resources.Language.Group_Rule20 });
                }
                if (SessionEx.Users.ActivitiesChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auUserActivite, Name = Resources.Language.Group_Rule21 });
                }
                if (SessionEx.Users.PressChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auKeystroke, Name = Resources.Language.Group_Rule22 });
                }
                if (SessionEx.Users.ActivitiesChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auExtension, Name = Resources.Language.Group_Rule27 });
                }
                if (SessionEx.Users.ProtectionChecked())
                {
                    items.Add(new Rule() { Id = (byte)TRule.auSensitive, Name = Resources.Language.Group_Rule26 });
                }
                // Hide system icon and hide log window are always added last on-premise and are
                // never offered on cloud.
                items.Add(new Rule() { Id = (byte)TRule.auHideSystemIcon, Name = Resources.Language.Group_Rule23 });
                items.Add(new Rule() { Id = (byte)TRule.auHideLogWindow, Name = Resources.Language.Group_Rule24 });
            }

            return items;
        }

        /// <summary>
        /// Clears the checkbox list before refilling it, so repeated calls from save and edit
        /// neither duplicate items nor keep old selections. Each value is the rule id as a decimal
        /// string, which is the same format stored in Authorize.
        /// </summary>
        private void LoadRole()
        {
            cboxRole.Items.Clear();

            var items = TRuleDefault();
            foreach (var item in items)
            {
                cboxRole.Items.Add(new System.Web.UI.WebControls.ListItem(item.Name, item.Id.ToString()));
            }
        }
        #endregion

        #region "Event"

        /// <summary>
        /// Loads only on the first GET. On postbacks the grid and checkbox list come back from view
        /// state, and the handlers reload them when data changes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                var relationId = SessionEx.Users.RelationId();
                LoadList(relationId);
                LoadRole();
            }
        }

        /// <summary>
        /// Opens the entry panel and hides the grid. hdf1 is left as it is, so whether the next
        /// save adds or updates depends on the value the other handlers last put there.
        /// </summary>
        protected void lbtnShow_Click(object sender, EventArgs e)
        {
            pnlHide.Visible = true;
            lbtnShow.Visible = false;
            gwList.Visible = false;
        }

        /// <summary>
        /// Resetting hdf1 to "0" makes the next save insert. Checkbox selections and the name text
        /// from an earlier edit are not cleared here.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            hdf1.Value = "0";
            btnSave.Text = Resources.Language.Global_Save;
            pnlHide.Visible = false;
            lbtnShow.Visible = true;
            gwList.Visible = true;
        }

        /// <summary>
        /// Validates the name, rejects duplicates within the relation, joins the checked rule ids,
        /// then inserts or updates. On update it also flags related rows for resending. Any
        /// rejection returns early and leaves the panel open with its inputs.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            //Error Group
            var name = txtGroup.Text;
            // A name shorter than three characters, such as "ab", is rejected with the same
            // message used for duplicates.
            if (name.Length < 3)
            {
                Error1.ErrorList(true, Resources.Language.Group_Rule_Error1, ErrorTag.Alert);
                return;
            }

            var relationId = SessionEx.Users.RelationId();
            // hdf1 holds the GRuleId set by btnEdit_Click, or "0" for a new group.
            var gruleId = Convert.ToInt32(hdf1.Value);

            // When editing, the current row is excluded from the duplicate search, so saving under
            // an unchanged name is allowed.
            if (hdf1.Value != "0")
            {
                //Group Edit
                var query = db.GRule.Where(p => p.RelationId == relationId && p.Name == name && p.GRuleId != gruleId);
                var duplicate = query.SingleOrDefault();
                if (duplicate != null)
                {
                    Error1.ErrorList(true, Resources.Language.Group_Rule_Error1, ErrorTag.Alert);
                    return;
                }
            }
            else
            {
                //Group Add
                var query = db.GRule.Where(p => p.RelationId == relationId && p.Name == name);
                // When adding, any existing group of the relation with the same name blocks the
                // insert.
                var duplicate = query.SingleOrDefault();
                if (duplicate != null)
                {
                    Error1.ErrorList(true, Resources.Language.Group_Rule_Error1, ErrorTag.Alert);
                    return;
                }
            }

            var query2 = db.GRule.Where(p => p.RelationId == relationId && p.GRuleId == gruleId);
            // On the add path gruleId is 0. When no row matches, the insert branch below runs.
            var item = query2.SingleOrDefault();

            // Two passes over the checkboxes. The first counts the checked items; the second
            // counts down and adds a comma after every value except the last. Example: checked 5,
            // 6 and 14 gives max 3, then "5,", then "5,6,", then "5,6,14". With nothing checked,
            // role stays "", which RowDataBound shows as the access message.
            var max = 0;
            var role = "";
            foreach (System.Web.UI.WebControls.ListItem item1 in cboxRole.Items)
            {
                if (item1.Selected)
                {
                    max++;
                }
            }
            foreach (System.Web.UI.WebControls.ListItem item1 in cboxRole.Items)
            {
                if (item1.Selected)
                {
                    max--;
                    if (max == 0)
                    {
                        role += item1.Value;
                    }
                    else
                    {
                        role += item1.Value + ",";
                    }
                }
            }

            // No matching row means a new group. Only RelationId, Name and Authorize are set here.
            if (item == null)
            {
                //Add
                var newRule = new Data.GRule
                {
                    RelationId = relationId,
                    Name = name,
                    Authorize = role
                };
                db.GRule.Add(newRule);
                db.SaveChanges();

                Error1.ErrorList(true, Resources.Language.Group_Rule_Add, ErrorTag.Apply);
            }
            else
            {
                //Edit
                if (item.Name == TMasterGroup && item.Name != name)
                {
                    Error1.ErrorList(true, Resources.Language.Group_Error2, ErrorTag.Alert);
                    return;
                }

                item.Name = name;
                item.Authorize = role;
                db.SaveChanges();

                // After the rule row is saved, every non-deleted Usb, Web, App and WorkTime row of
                // the whole relation has IsSend cleared, not only rows tied to this group. The
                // three SaveChanges calls are separate, so a failure in a later one leaves the
                // earlier writes in place.
                var usbs = db.Usb.Where(p => p.RelationId == relationId && p.IsDelete == false).ToList();
                usbs.ForEach(p => p.IsSend = false);

                var webs = db.Web.Where(p => p.RelationId == relationId && p.IsDelete == false).ToList();
                webs.ForEach(p => p.IsSend = false);

                var apps = db.App.Where(p => p.RelationId == relationId && p.IsDelete == false).ToList();
                apps.ForEach(p => p.IsSend = false);

                var workTimes = db.WorkTime.Where(p => p.RelationId == relationId && p.IsDelete == false).ToList();
                workTimes.ForEach(p => p.IsSend = false);
                db.SaveChanges();

                // Groups that use this rule get IsGRule set to true.
                var list = db.Groups.Where(p => p.RelationId == relationId && p.GRuleId == gruleId).ToList();
                list.ForEach(p => p.IsGRule = true);
                db.SaveChanges();

                txtGroup.Text = "";
                btnSave.Text = Resources.Language.Global_Save;
                Error1.ErrorList(true, Resources.Language.Global_Updating, ErrorTag.Apply);
            }

            // Returns the form to add mode and shows the grid again. Reloading the checkbox list
            // clears the selections made for this save.
            txtGroup.Text = "";
            hdf1.Value = "0";
            pnlHide.Visible = false;
            lbtnShow.Visible = true;
            gwList.Visible = true;

            LoadList(relationId);
            LoadRole();
        }

        protected void gwList_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            // Paging needs a fresh query, because the grid keeps no data source across postbacks.
            gwList.PageIndex = e.NewPageIndex;
            var relationId = SessionEx.Users.RelationId();
            LoadList(relationId);
        }

        /// <summary>
        /// Replaces the text of the second cell of each data row with the rule labels decoded from
        /// Authorize. Header, footer and pager rows are left alone.
        /// </summary>
        protected void gwList_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType != System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                return;
            }

            //Data
            var item = (Data.GRule)e.Row.DataItem;

            //ห้ามเข้าใช้งานทั้งหมด
            if (item.Authorize == "")
            {
                // An empty Authorize is shown as the green italic access message instead of a list
                // of rules.
                e.Row.Cells[1].Text = Resources.Language.Group_Rule_Access;
                e.Row.Cells[1].ForeColor = System.Drawing.Color.FromName("#006600");
                e.Row.Cells[1].Font.Italic = true;
                return;
            }

            var text = "";
            // Each stored id is compared as a string with each TRule value and becomes one div, in
            // stored order. An id matching no member, such as "0", adds nothing. Example: "5,14"
            // renders the labels for rules 5 and 14.
            var values = item.Authorize.Split(',');
            for (var i = 0; i < values.Length; i++)
            {
                if (values[i] == ((byte)TRule.auScreen).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule1, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auMultiScreen).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule2, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auScreenRecord).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule3, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auFile).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule4, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auDisableAllSettings).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule5, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auHidePassword).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule6, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auHideApplication).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule7, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auSupport).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule8, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auApproval).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule9, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auHideMiniBar).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule10, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auDoNotConnect).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule11, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auDoesNotOffRemote).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule12, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auRequestUserInformation).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule13, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auWorkTime).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule14, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auUsbActivity).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule15, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auWebActivity).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule16, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auAppActivity).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule17, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auUsbProtection).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule18, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auWebProtection).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule19, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auAppProtection).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule20, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auUserActivite).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule21, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auKeystroke).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule22, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auHideSystemIcon).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule23, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auHideLogWindow).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule24, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auRemoteRecord).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule25, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auSensitive).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule26, Static.TDivs.cAuthorize);
                    continue;
                }
                if (values[i] == ((byte)TRule.auExtension).ToString())
                {
                    text += Static.GetDiv(Resources.Language.Group_Rule27, Static.TDivs.cAuthorize);
                    continue;
                }
            }
            // The concatenated div markup becomes the cell text.
            e.Row.Cells[1].Text = text;
        }

        /// <summary>
        /// Loads a group into the entry form. The button's CommandArgument carries the GRuleId.
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            var gruleId = 0;
            var relationId = SessionEx.Users.RelationId();
            gruleId = Convert.ToInt32(((System.Web.UI.WebControls.Button)sender).CommandArgument);

            var query2 = db.GRule.Where(p => p.RelationId == relationId && p.GRuleId == gruleId);
            // Matching on relation as well as id means a row from another relation is not found,
            // and the handler then does nothing.
            var item = query2.SingleOrDefault();

            if (item != null)
            {
                var whichItem = "";
                // The checkbox list is rebuilt before checking, so selections from an earlier edit
                // don't carry over. A stored id with no matching checkbox stays unchecked, and
                // because save rebuilds Authorize from the checkboxes, that id is not kept on the
                // next update.
                LoadRole();

                whichItem = item.Authorize;
                if (whichItem != "")
                {
                    var values = whichItem.Split(',');
                    for (var i = 0; i < values.Length; i++)
                    {
                        for (var j = 0; j < cboxRole.Items.Count; j++)
                        {
                            if (cboxRole.Items[j].Value == values[i])
                            {
                                cboxRole.Items[j].Selected = true;
                            }
                        }
                    }
                }

                txtGroup.Text = item.Name;
                btnSave.Text = Resources.Language.Global_Update;

                pnlHide.Visible = true;
                gwList.Visible = false;
                // Storing the id in hdf1 sends the next save down the edit path.
                hdf1.Value = gruleId.ToString();
                Error1.ErrorList(true, item.Name + " - " + Resources.Language.Group_Rule_Edit, ErrorTag.Edit);
            }
        }

        /// <summary>
        /// Deletes a rule group. It refuses while any group still uses it, or when it is the master
        /// group, and checks in that order.
        /// </summary>
        protected void btnRemove_Click(object sender, EventArgs e)
        {
            var gruleId = 0;
            var relationId = SessionEx.Users.RelationId();
            gruleId = Convert.ToInt32(((System.Web.UI.WebControls.Button)sender).CommandArgument);

            // Any group of the relation that refers to this rule blocks the delete.
            var query = db.Groups.Where(p => p.RelationId == relationId && p.GRuleId == gruleId).ToList();
            if (query.Count > 0)
            {
                Error1.ErrorList(true, Resources.Language.Group_Rule_Delete1, ErrorTag.Delete);
                return;
            }

            var query1 = db.GRule.Where(p => p.RelationId == relationId && p.GRuleId == gruleId);
            var item = query1.SingleOrDefault();
            if (item != null)
            {
                if (item.Name == TMasterGroup)
                {
                    Error1.ErrorList(true, Resources.Language.Group_Delete1, ErrorTag.Delete);
                    return;
                }

                // The row is removed and saved at once, and the grid is reloaded so it no longer
                // shows the deleted group.
                db.GRule.Remove(item);
                db.SaveChanges();

                LoadList(relationId);
                Error1.ErrorList(true, Resources.Language.Group_Rule_Delete, ErrorTag.Delete);
            }
        }

        /// <summary>
        /// Attaches a delete confirmation prompt to each remove button when the button is
        /// initialised.
        /// </summary>
        protected void btnRemove_Init(object sender, EventArgs e)
        {
            JavaScript.Confirms((System.Web.UI.WebControls.Button)sender, Resources.Language.Global_Delete);
        }

        #endregion
    }
}
