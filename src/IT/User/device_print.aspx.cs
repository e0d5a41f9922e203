/*
 * Shows a local RDLC report of one user's details and assigned devices. On first load it fills the
 * group list and builds the user list for the first entry. A numeric id in the query string then
 * preselects that user and renders the report. Afterwards, changing the group reloads the users,
 * and changing the user reloads the report.
 */
using Microsoft.Reporting.WebForms;
using IT.Data;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace IT.User
{
    public partial class device_print : BasePage
    {
        /// <summary>
        /// Only the drop-downs read from db; the report data comes through the typed table
        /// adapters.
        /// </summary>
        LanbeBexEntities db = new LanbeBexEntities();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                LoadGroup();
                // With no group, LoadGroup has shown the no-data message and there is nothing to list.
                if (dropGroup.SelectedItem == null) return;
                // The first entry is LoadGroup's value-0 item, so LoadUsers runs with groupId 0
                // and isgroup 0.
                dropGroup_SelectedIndexChanged(sender, e);
                if (Request["id"] != null)
                {
                    // Convert.ToInt32 throws on a non-numeric id, and setting SelectedValue throws
                    // if that id is not in dropUsers.
                    int userid = Convert.ToInt32(Request["id"]);
                    dropUsers.SelectedValue = userid.ToString();
                    LoadAnalysis(userid);
                }
            }
        }   
        /// <summary>
        /// Unlike device_list's LoadGroup, the list starts with an all-users item of value 0,
        /// followed by the relation's groups ordered by name.
        /// </summary>
        private void LoadGroup()
        {
            Guid relationId = SessionEx.Users.RelationId();
            var query = db.Groups.Where(p => p.RelationId == relationId).OrderBy(p => p.Name).ToList();
            if (query != null)
            {
                if (query.Count > 0)
                {
                    dropGroup.Items.Clear(); dropGroup.Items.Add(new ListItem(Resources.Language.User_AllUser, "0"));
                    foreach (var result in query)
                    {
                        dropGroup.Items.Add(new ListItem(result.Name, result.GroupsId.ToString()));
                    }
                }
                else
                {
                    Error1.ErrorList(true, Resources.Language.Global_NoData, ErrorTag.Alert);
                }
            }
        }
        /// <summary>
        /// Rebuilds dropUsers with a leading "Selected" item of value 0, then the group's users.
        /// isgroup is 1 only for a positive groupId.
        /// </summary>
        private void LoadUsers(int groupId)
        {
            Guid relationId = SessionEx.Users.RelationId();
            byte isgroup = 0;
            if (groupId > 0) { isgroup = 1; }
            var query = db.sp_GetUsers(relationId, Guid.Empty, Guid.Empty, "", groupId, isgroup).ToList();
            if (query != null)
            {
                dropUsers.Items.Clear(); dropUsers.Items.Add(new ListItem("Selected", "0"));
                foreach (var result in query)
                {
                    dropUsers.Items.Add(new ListItem(result.Firstname + " " + result.Lastname, result.UsersId.ToString()));
                }
            }
        }
        protected void dropGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            int groupId = Convert.ToInt32(dropGroup.SelectedItem.Value);
            LoadUsers(groupId);
        }
        /// <summary>
        /// Picking the "Selected" item passes 0 to LoadAnalysis.
        /// </summary>
        protected void dropUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            int userId = Convert.ToInt32(dropUsers.SelectedItem.Value);
            LoadAnalysis(userId);
        }
        /// <summary>
        /// Points the viewer at Report1.rdlc and fills the User and Device data sources for one
        /// user. It also sets two report parameters: the date and a total line.
        /// </summary>
        private void LoadAnalysis(int userid)
        {
            Guid relationId = SessionEx.Users.RelationId();

            ReportViewer1.ProcessingMode = ProcessingMode.Local;
            ReportViewer1.LocalReport.ReportPath = Server.MapPath("~/Download/Report/Report1.rdlc");
            // The sources are cleared before the two named ones are added, so each call leaves
            // exactly the User and Device sources.
            ReportViewer1.LocalReport.DataSources.Clear();

            // The date is the server's current date in its short format.
            DateTime date = DateTime.Now;
            ReportParameterCollection paramCollection = new ReportParameterCollection();
            paramCollection.Add(new ReportParameter("paramDateTime", date.ToShortDateString()));
            ReportViewer1.LocalReport.SetParameters(paramCollection);

            DataSet1 ds = new DataSet1();
            DataSet1TableAdapters.UsersTableAdapter da = new DataSet1TableAdapters.UsersTableAdapter();
            da.FillBy(ds.Users, relationId, userid);

            // The names "User" and "Device" must match the dataset names the RDLC report expects.
            ReportDataSource dt = new ReportDataSource("User", ds.Tables["Users"]);
            ReportViewer1.LocalReport.DataSources.Add(dt);

            DataSet1 ds1 = new DataSet1();
            DataSet1TableAdapters.sp_GetDeviceListTableAdapter tb = new DataSet1TableAdapters.sp_GetDeviceListTableAdapter();
            tb.Fill(ds1.sp_GetDeviceList, relationId, 0, userid, "", 1);
            ReportDataSource dt1 = new ReportDataSource("Device", ds1.Tables["sp_GetDeviceList"]);
            ReportViewer1.LocalReport.DataSources.Add(dt1);

            // The device row count becomes the total text; for example, three rows give "Total
            // Product Line: [3]".
            int Count = ds1.Tables["sp_GetDeviceList"].Rows.Count;
            ReportParameterCollection paramCollection1 = new ReportParameterCollection();
            paramCollection1.Add(new ReportParameter("paramTotal", "Total Product Line: [" + Count.ToString() + "]"));
            ReportViewer1.LocalReport.SetParameters(paramCollection1);
        }
    }
}
