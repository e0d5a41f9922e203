/*
 * Lets a user assign quantities of stock devices to users of their relation, and lists each user's
 * current assignments. Page_Load builds the group lists, the entry panel's user list, the
 * searchable user grid and the device grid once, on first load, and later events reload single
 * parts. The search panel (drGroup0, txtSearch, gwList) lists users, and each row holds a nested
 * grid of that user's devices plus an edit-or-add button and a remove button. The entry panel
 * (drGroup, drUsers, dropType, gwDeviceList) is shown instead of the search panel, and btnSave
 * replaces the chosen user's assignments for the listed devices. Every query is filtered by the
 * session's RelationId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using IT.Data;

namespace IT.User
{
    public partial class device_list : BasePage
    {
        /// <summary>
        /// Created with the page, so each request has its own context, and btnSave_Click's removals
        /// and additions are committed together through it.
        /// </summary>
        LanbeBexEntities db = new LanbeBexEntities();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Unless GateType.TCompiler is cpOnPremise, a failed InventoryChecked disables adding
            // and saving and shows the license alert. This runs on every request, postbacks
            // included, so the buttons stay disabled.
            if (GateType.TCompiler != GateType.TRelase.cpOnPremise && !SessionEx.Users.InventoryChecked())
            {
                lbtnAdd.Enabled = false; btnSave.Enabled = false;
                Error1.ErrorList(true, Resources.Language.License_Txt, ErrorTag.Alert);
            }
            // The lists are built only on the first request, so selections made on the page are
            // not reset before a postback's event handler runs.
            if (!IsPostBack)
            {
                LoadGroup();               
                // With no group, LoadGroup has shown the no-data message and there is nothing to list.
                if (drGroup0.SelectedItem == null) return;
                // drGroup0 has no all-groups entry, so the first group by name is preselected in
                // it and in drGroup, and both user lists start filtered to that group.
                int groupId = Convert.ToInt32(drGroup0.SelectedItem.Value);
                LoadUsers(groupId);
                LoadUsersList(groupId);
                LoadType();
                // The device grid starts with type 0 rather than dropType's first item, and
                // dropType_SelectedIndexChanged reloads it once a type is picked.
                LoadDeviceList(0);
            }
        }

        #region "Function"
        /// <summary>
        /// Fills both group drop-downs, the entry panel's drGroup and the search panel's drGroup0,
        /// with the relation's groups ordered by name and the group id as value. With no groups,
        /// the lists are left as they were and the no-data alert is shown.
        /// </summary>
        private void LoadGroup()
        {
            Guid relationId = SessionEx.Users.RelationId();
            var query = db.Groups.Where(p => p.RelationId == relationId).OrderBy(p => p.Name).ToList();
            if (query != null)
            {
                if (query.Count > 0)
                {
                    drGroup.Items.Clear(); drGroup0.Items.Clear();
                    foreach (var result in query)
                    {
                        drGroup.Items.Add(new ListItem(result.Name, result.GroupsId.ToString()));
                        drGroup0.Items.Add(new ListItem(result.Name, result.GroupsId.ToString()));                       
                    }
                }
                else
                {
                    Error1.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Alert);
                }
            }
        }
        /// <summary>
        /// Fills drUsers for the entry panel with no search text. isgroup is 1 only for a positive
        /// groupId, so groupId 3 passes (3, 1) and groupId 0 passes (0, 0).
        /// </summary>
        private void LoadUsers(int groupId)
        {
            Guid relationId = SessionEx.Users.RelationId();
            byte isgroup = 0;
            if (groupId > 0) { isgroup = 1; }
            var query = db.sp_GetUsers(relationId, Guid.Empty, Guid.Empty, "", groupId, isgroup).ToList();
            drUsers.Items.Clear();
            foreach (var result in query)
            {
                drUsers.Items.Add(new ListItem(result.Firstname + " " + result.Lastname, result.UsersId.ToString()));
            }
        }
        /// <summary>
        /// Binds gwList from sp_GetUsers, filtered by the search box text. DataBind runs even with
        /// no rows, so an empty result still rebinds the grid as well as showing the alert.
        /// gwList.PageIndex is not touched here, so paging sets it before calling.
        /// </summary>
        private void LoadUsersList(Int32 groupId)
        {
            Guid relationid = SessionEx.Users.RelationId();
            string search = txtSearch.Text;
            byte isgroup = 0;
            if (groupId > 0) { isgroup = 1; }
            var query = db.sp_GetUsers(relationid, Guid.Empty, Guid.Empty, search, groupId, isgroup).ToList();
            if (query.Count > 0)
            {
                gwList.DataSource = query;               
            }
            else
            {
                Error1.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Alert);
            }
            gwList.DataBind();
        }
        /// <summary>
        /// Fills dropType with every device type, not filtered by relation.
        /// </summary>
        private void LoadType()
        {
            var query = db.DeviceType.ToList();
            dropType.Items.Clear();
            foreach (var result in query)
            {
                dropType.Items.Add(new ListItem(result.TypeName, result.DeviceTypeId.ToString()));
            }
        }   
        /// <summary>
        /// Binds gwDeviceList with the relation's stock of device type Id. With no rows, the grid
        /// is still bound, and Error2 rather than Error1 shows the no-data alert.
        /// </summary>
        private void LoadDeviceList(byte Id)
        {
            Guid relationId = SessionEx.Users.RelationId();
            var query = db.sp_GetDeviceStock(relationId, 0, 0, Id, "", 0).ToList();
            if (query.Count > 0)
            {                 
                gwDeviceList.DataSource = query;
                gwDeviceList.DataBind();
            }
            else
            {
                gwDeviceList.DataBind();
                Error2.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Alert);
            }
        }
        #endregion

        #region "Event"
        /// <summary>
        /// Swaps to the entry panel; the two panels are shown one at a time.
        /// </summary>
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            pnl1.Visible = true;
            pnlSearch.Visible = false;
        }
        /// <summary>
        /// Reloads drUsers for the entry panel's group. btnInEdit_Click also calls it directly, so
        /// drUsers matches the group it has just set.
        /// </summary>
        protected void drGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            int groupId = Convert.ToInt32(drGroup.SelectedItem.Value);
            LoadUsers(groupId);
        }
        /// <summary>
        /// Reloads the device grid for the chosen type. btnInEdit_Click calls it too, so the grid
        /// rows exist before their boxes are filled.
        /// </summary>
        protected void dropType_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte Id = Convert.ToByte(dropType.SelectedValue);
            LoadDeviceList(Id);
        } 
        /// <summary>
        /// Returns to the search panel without saving.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            pnl1.Visible = false;
            pnlSearch.Visible = true;
        }
        protected void gwList_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            gwList.PageIndex = e.NewPageIndex;
            // Paging reloads with the search panel's group and the current search text.
            int groupId = Convert.ToInt32(drGroup0.SelectedItem.Value);
            LoadUsersList(groupId);
        }  
        /// <summary>
        /// Runs once per gwList row and queries that user's assigned devices, binding them to the
        /// nested grid gwIn. A user with assignments gets an editdevice button; one without gets
        /// the button renamed Add with adddevice. Either way the user id travels in CommandArgument
        /// to btnInEdit_Click.
        /// </summary>
        protected void gwList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
            {
                return;
            }
            var record = (IT.Data.sp_GetUsers_Result)e.Row.DataItem;
            Guid relationId = SessionEx.Users.RelationId();

            Button btnEdit = (Button)e.Row.FindControl("btnInEdit");
            Button btnRemove = (Button)e.Row.FindControl("btnInRemove");
            Label lblId = (Label)e.Row.FindControl("lblId");
            GridView gwIn = (GridView)e.Row.FindControl("gwIn");

            // The user id is read from the row's lblId text, and Convert throws if it is not an
            // integer.
            int userId = Convert.ToInt32(lblId.Text);

            var q = db.sp_GetDeviceList(relationId, 0, userId, "", 1).ToList();
            if (q.Count > 0)
            {
                btnEdit.CommandName = "editdevice";
                btnEdit.CommandArgument = userId.ToString();               
            }
            else
            {               
                btnEdit.Text = "Add";
                btnEdit.CommandName = "adddevice";
                btnEdit.CommandArgument = userId.ToString();
            }
            gwIn.DataSource = q;
            gwIn.DataBind();
        }              
        /// <summary>
        /// Saves the entry panel for the chosen group and user. Each device row is read, any
        /// existing assignment is deleted, and ticked rows are added back with their quantity.
        /// Assignments for device types not shown in the grid are left alone.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            Guid relationId = SessionEx.Users.RelationId();
            int groupId = Convert.ToInt32(drGroup.SelectedItem.Value);
            int usersid = Convert.ToInt32(drUsers.SelectedItem.Value);

            Boolean isResult = false;
            foreach (GridViewRow row in gwDeviceList.Rows)
            {
                if (row.RowType != DataControlRowType.DataRow)
                {
                    return;
                }
                TextBox txtQ = (TextBox)row.FindControl("txtQuantity");
                Label lblId = (Label)row.FindControl("lblId");
                CheckBox chAdd = (CheckBox)row.FindControl("chAdd");

                // The row's label holds the stock device id, matched against DeviceStockId.
                int deviceid = Convert.ToInt32(lblId.Text);
                // Every row's quantity is parsed, ticked or not. An empty or non-numeric box
                // throws before anything is saved.
                int quantity = Convert.ToInt32(txtQ.Text);

                // An existing assignment for this device is deleted. An unticked row therefore
                // ends unassigned, and a ticked one is re-added with the new quantity.
                // SingleOrDefault throws if two rows match.
                var q = db.DeviceList.Where(p => p.RelationId == relationId && p.GroupsId == groupId && p.UsersId == usersid && p.DeviceStockId == deviceid).SingleOrDefault();
                if (q != null) { db.DeviceList.Remove(q); }

                if (chAdd.Checked)
                {
                    DeviceList obj = new DeviceList
                    {
                        RelationId = relationId,
                        GroupsId = groupId,
                        UsersId = usersid,
                        DeviceStockId = deviceid,
                        Quantity = quantity
                    };
                    db.DeviceList.Add(obj);
                    isResult = true;
                }                
            }
            // Deletions and new rows are saved together, once every row has been read. isResult
            // is true only if some row was ticked.
            db.SaveChanges();
            // On success, the user list reloads with drGroup, the entry panel's group, rather than
            // drGroup0, and the search panel is shown again.
            if (isResult)
            {
                LoadUsersList(groupId);
                pnl1.Visible = false; pnlSearch.Visible = true;
                Error1.ErrorList(true, Resources.Language.Device_List_Add, ErrorTag.Apply);
            }
            else { Error1.ErrorList(true, Resources.Language.Device_List_NotAdd, ErrorTag.Alert); }
        }
        /// <summary>
        /// Serves both row buttons set up in gwList_RowDataBound. editdevice prefills the entry
        /// panel from the user's current assignments, adddevice only preselects the user, and both
        /// then show the entry panel.
        /// </summary>
        protected void btnInEdit_Click(object sender, EventArgs e)
        {
            Guid relationId = SessionEx.Users.RelationId();
            int userid = Convert.ToInt32(((Button)sender).CommandArgument);
            string commandName = ((Button)sender).CommandName;
            if (commandName == "editdevice")
            {
                var q = db.sp_GetDeviceList(relationId, 0, userid, "", 1).ToList();
                if (q.Count > 0)
                {
                    // The first assignment's group, user and type prefill the form. drUsers is
                    // reloaded for that group first, so the user is in its list.
                    drGroup.SelectedValue = q[0].GroupsId.ToString();
                    drGroup_SelectedIndexChanged(sender, e);
                    drUsers.SelectedValue = q[0].UsersId.ToString();
                    dropType.SelectedValue = q[0].TypeId.ToString();
                    dropType_SelectedIndexChanged(sender, e);
                    
                    // Ticks each grid row whose device is among the assignments and fills in its
                    // quantity; for example, an assignment of device 5 with quantity 2 ticks row 5
                    // and writes 2. The grid holds only the first assignment's type, so other
                    // types' assignments are not shown.
                    foreach (GridViewRow row in gwDeviceList.Rows)
                    {
                        if (row.RowType != DataControlRowType.DataRow)
                        {
                            return;
                        }
                        TextBox txtQ = (TextBox)row.FindControl("txtQuantity");
                        Label lblId = (Label)row.FindControl("lblId");
                        CheckBox chAdd = (CheckBox)row.FindControl("chAdd");
                        foreach (var rs in q)
                        {
                            if (rs.DeviceStockId == Convert.ToInt32(lblId.Text))
                            {
                                chAdd.Checked = true; txtQ.Text = rs.Quantity.ToString();                             
                            }
                        }
                    }
                }
                Error1.ErrorList(true, Resources.Language.Device_List_IsEdit, ErrorTag.Edit);
            }
            if (commandName == "adddevice")
            {
                // The add panel takes the user's own group, and drUsers is reloaded for it.
                drGroup.SelectedValue = db.sp_GetUsers(relationId, Guid.Empty, Guid.Empty, "", 0, 0).Single(p => p.UsersId == userid).GroupsId.ToString();
                drGroup_SelectedIndexChanged(sender, e);
                drUsers.SelectedValue = userid.ToString();
                // The type drop-down keeps its selection, and the device grid is reloaded for it.
                dropType_SelectedIndexChanged(sender, e);
                Error1.ErrorList(true, Resources.Language.Device_List_IsAdd, ErrorTag.Edit);
            }

            pnl1.Visible = true;
            pnlSearch.Visible = false;
        }
        /// <summary>
        /// Deletes every assignment of the row's user in the relation, across all groups and types,
        /// saves, then reloads gwList with the search panel's group.
        /// </summary>
        protected void btnInRemove_Click(object sender, EventArgs e)
        {
            Guid relationId = SessionEx.Users.RelationId();
            int usersId = Convert.ToInt32(((Button)sender).CommandArgument);

            var query = db.DeviceList.Where(p => p.RelationId == relationId && p.UsersId == usersId).ToList();
            db.DeviceList.RemoveRange(query); db.SaveChanges();

            int groupId = Convert.ToInt32(drGroup0.SelectedItem.Value);
            LoadUsersList(groupId);

            Error1.ErrorList(true, Resources.Language.Device_List_IsDelete, ErrorTag.Edit);
        }
        /// <summary>
        /// Attaches JavaScript.Confirms with the global delete text to each remove button as it
        /// initialises.
        /// </summary>
        protected void btnInRemove_Init(object sender, EventArgs e) {  JavaScript.Confirms((WebControl)sender, Resources.Language.Global_Delete); }

        /// <summary>
        /// Lists users of drGroup0's group that match txtSearch.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            int groupId = Convert.ToInt32(drGroup0.SelectedItem.Value);
            drGroup0.SelectedValue = groupId.ToString();
            LoadUsersList(groupId);
        }      
        #endregion
    }
}
