/*
 * Drives the logged-in user pages of the site as a browser would: groups, rule groups, app rules
 * and their applications, device assignment and printing, and the recording handler. Each test
 * signs up a fresh business and seeds by SQL the rows the page has no form for. It then posts the
 * page forms and checks the shown message and the stored rows. Row buttons are picked by
 * ButtonName with a 0-based index in page order, so the tests rely on the order in which rows are
 * listed.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace Tests
{
    public class UserPagesTests
    {
        /// <summary>
        /// Returns the id of the Default group that sp_SetBusiness made for the business.
        /// </summary>
        private static int DefaultGroup(Guid relationId)
        {
            return Convert.ToInt32(Site.Sql("SELECT \"GroupsId\" FROM \"Groups\" WHERE \"RelationId\" = @p0 AND \"Name\" = 'Default'", relationId));
        }

        /// <summary>
        /// Inserts a user straight into the given group without any page, and returns the new
        /// UsersId.
        /// </summary>
        private static int AddUser(Guid relationId, int groupsId, string firstname)
        {
            return Convert.ToInt32(Site.Sql("INSERT INTO \"Users\" (\"RelationId\", \"GroupsId\", \"Firstname\", \"Lastname\") VALUES (@p0, @p1, @p2, 'Doe') RETURNING \"UsersId\"", relationId, groupsId, firstname));
        }

        [Fact]
        public void Groups_AddRefusesShortNames_ProtectsDefault_AndDeleteMovesMembers()
        {
            var site = new Site();
            Guid relationId = site.SignUpAndLogin(Site.Unique("group"));
            // The lbtnShow postback opens the add form, and the two-letter name ab is then
            // refused.
            site.Get("LanbeBex/User/group.aspx").Post("__EVENTTARGET", "lbtnShow").Post("txtGroup", "ab", "btnSave", "Save");
            Assert.Equal("The name must have at least 3 characters and must not be in use.", site.Message());

            // The page after the refusal still holds the form, so posting again adds Sales.
            site.Post("txtGroup", "Sales", "btnSave", "Save");
            Assert.Equal("The group was added.", site.Message());
            Assert.Contains("Sales", site.Html);

            // The Default group sorts first: its row buttons are the first ones.
            site.Click("btnEdit").Post("txtGroup", "Renamed", "btnSave", "Update");
            Assert.Equal("The Default group cannot be renamed.", site.Message());
            // Cancel leaves edit mode, so the next save adds a group.
            site.Click("btnCancel").Post("__EVENTTARGET", "lbtnShow").Post("txtGroup", "Support", "btnSave", "Save");
            Assert.Equal("The group was added.", site.Message());
            // A fresh GET gives the list out of edit mode, and button 0 belongs to the Default
            // row.
            site.Get("LanbeBex/User/group.aspx").Post(site.ButtonName("btnRemove", 0), "Delete");
            Assert.Equal("The Default group cannot be deleted.", site.Message());

            int sales = Convert.ToInt32(Site.Sql("SELECT \"GroupsId\" FROM \"Groups\" WHERE \"RelationId\" = @p0 AND \"Name\" = 'Sales'", relationId));
            int user = AddUser(relationId, sales, "Sam");
            // Button 1 must be Sales for the check below to hold, and its member Sam must then
            // move to Default.
            site.Get("LanbeBex/User/group.aspx").Post(site.ButtonName("btnRemove", 1), "Delete");
            Assert.Equal("The group was deleted.", site.Message());
            Assert.Equal(DefaultGroup(relationId), Convert.ToInt32(Site.Sql("SELECT \"GroupsId\" FROM \"Users\" WHERE \"UsersId\" = @p0", user)));
        }

        [Fact]
        public void RuleGroups_AddEditAndRefuseDeletingOneInUse()
        {
            var site = new Site();
            Guid relationId = site.SignUpAndLogin(Site.Unique("rule"));
            // Adds a Usb row with IsSend true, which saving a rule group is expected to reset to
            // false.
            Site.Sql("INSERT INTO \"Usb\" (\"RelationId\", \"IsSend\") VALUES (@p0, true)", relationId);

            site.Get("LanbeBex/User/group_rule.aspx").Post("__EVENTTARGET", "lbtnShow");
            Assert.Contains("Hide password", site.Html);
            Assert.DoesNotContain("USB activity", site.Html);
            // cboxRole$1 is ticked with the value 6, which is stored as the rule group's Authorize
            // text.
            site.Post("txtGroup", "Office", "cboxRole$1", "6", "btnSave", "Save");
            Assert.Equal("The rule was added.", site.Message());
            Assert.Equal("6", Site.Sql("SELECT \"Authorize\" FROM \"GRule\" WHERE \"RelationId\" = @p0 AND \"Name\" = 'Office'", relationId));

            // Default (first row) is used by the Default group; Office (second row) is edited.
            site.Post(site.ButtonName("btnRemove", 0), "Delete");
            Assert.Equal("The rule group is in use by a group and cannot be deleted.", site.Message());
            site.Post(site.ButtonName("btnEdit", 1), "Edit");
            Assert.Contains("Office - edit the rule group.", site.Message());
            // Ticking boxes 0 and 1 stores their values joined by a comma, 5,6. The same save sets
            // Usb.IsSend to false.
            site.Post("txtGroup", "Office", "cboxRole$0", "5", "cboxRole$1", "6", "btnSave", "Update");
            Assert.Equal("5,6", Site.Sql("SELECT \"Authorize\" FROM \"GRule\" WHERE \"RelationId\" = @p0 AND \"Name\" = 'Office'", relationId));
            Assert.False((bool)Site.Sql("SELECT \"IsSend\" FROM \"Usb\" WHERE \"RelationId\" = @p0", relationId));
            // Edit followed by Cancel must leave the page ready to add again, which Lab being
            // added shows.
            site.Post(site.ButtonName("btnEdit", 1), "Edit").Click("btnCancel").Post("__EVENTTARGET", "lbtnShow").Post("txtGroup", "Lab", "btnSave", "Save");
            Assert.Equal("The rule was added.", site.Message());
        }

        [Fact]
        public void AppRules_AddAndRefuseAGroupTickedInTwoRules()
        {
            var site = new Site();
            Guid relationId = site.SignUpAndLogin(Site.Unique("app"));
            string group = DefaultGroup(relationId).ToString();
            // lbtnGroup opens the rule form, cbox$0 ticks the Default group by its id, and chBox
            // is also ticked.
            site.Get("LanbeBex/User/app.aspx").Post("__EVENTTARGET", "lbtnGroup").Post("txtName", "Browsers", "cbox$0", group, "chBox", "on", "btnSave", "Save");
            Assert.Equal("The rule was added.", site.Message());
            Assert.Contains("Default", site.Html);
            Assert.Contains("All times", site.Html);
            Assert.Contains("Pending", site.Html);

            // Games ticks the same Default group, so it is refused and the App table keeps one
            // rule.
            site.Post("__EVENTTARGET", "lbtnGroup").Post("txtName", "Games", "cbox$0", group, "btnSave", "Save");
            Assert.Equal("A ticked group is already used by another rule.", site.Message());
            Assert.Equal(1L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"App\" WHERE \"RelationId\" = @p0", relationId)));
            // After Edit and Cancel, Games with no group ticked is accepted, so only a shared
            // group blocks a save.
            site.Get("LanbeBex/User/app.aspx").Click("btnEdit").Click("btnCancel").Post("__EVENTTARGET", "lbtnGroup").Post("txtName", "Games", "btnSave", "Save");
            Assert.Equal("The rule was added.", site.Message());
        }

        [Fact]
        public void AppRuleApplications_AddTwoDeleteOne_AndTheRuleCountsOne()
        {
            var site = new Site();
            site.SignUpAndLogin(Site.Unique("applist"));
            site.Get("LanbeBex/User/app.aspx").Post("__EVENTTARGET", "lbtnGroup").Post("txtName", "Browsers", "btnSave", "Save");
            // The definition button of the new rule opens app_list.aspx with the rule's id in the
            // query string.
            site.Click("btnDefination");
            Assert.Contains("/LanbeBex/User/app_list.aspx?Id=", site.Url);
            Assert.Contains("<h1>Browsers</h1>", site.Html);
            // Two saves in a row on the same page add Chrome, then Firefox.
            site.Post("txtName", "Chrome", "btnSave", "Save").Post("txtName", "Firefox", "btnSave", "Save");
            Assert.Equal("The application was added.", site.Message());
            // Button 0 belongs to Chrome, the first row, so only Firefox is left.
            site.Post(site.ButtonName("btnRemove", 0), "Delete");
            Assert.Equal("The record was deleted.", site.Message());
            Assert.Contains("Firefox", site.Html);
            Assert.DoesNotContain("Chrome", site.Html);
            Assert.Contains("1 rows", site.Get("LanbeBex/User/app.aspx").Html);
        }

        [Fact]
        public void UserPages_WithoutALogin_GoToTheLoginPage()
        {
            var site = new Site().Get("LanbeBex/User/group.aspx");
            Assert.EndsWith("/LanbeBex/default2.aspx", site.Url);
            Assert.Equal(0L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"GRule\" WHERE \"RelationId\" = @p0", Guid.Empty)));
        }

        [Fact]
        public void Devices_AssignmentShowsInTheUsersRow_AndPrintsWithTotal()
        {
            // A German browser: BasePage still formats the report's date as yyyy-MM-dd.
            var site = new Site("de-DE");
            Guid relationId = site.SignUpAndLogin(Site.Unique("device"));
            int user = AddUser(relationId, DefaultGroup(relationId), "Dan");
            // Adds three stock items, two with TypeId 1 and one with TypeId 2. The assertion below
            // expects TypeId 1 to show as Computer.
            Site.Sql("INSERT INTO \"DeviceStock\" (\"RelationId\", \"TypeId\", \"Name\", \"Quantity\") VALUES (@p0, 1, 'ThinkPad', 10), (@p0, 1, 'MacBook', 3), (@p0, 2, 'Dell 24', 5)", relationId);

            site.Get("LanbeBex/User/device_list.aspx").Click("btnInEdit");
            Assert.Equal("Choose the devices to add for this user.", site.Message());
            // ctl02 and ctl03 are the first two grid rows. The first row, MacBook by the assertion
            // below, gets quantity 2. The second is ticked with whatever quantity the form already
            // shows.
            site.Post("gwDeviceList$ctl02$chAdd", "on", "gwDeviceList$ctl02$txtQuantity", "2", "gwDeviceList$ctl03$chAdd", "on", "btnSave", "Save");
            Assert.Equal("The devices were assigned.", site.Message());
            // Spaces and line breaks are stripped so that name, type and quantity compare as one
            // string.
            Assert.Contains("<td>MacBook</td><td>Computer</td><td>2</td>", site.Html.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
            // A cleared quantity fails the save and keeps every assignment.
            site.Click("btnInEdit").Post("gwDeviceList$ctl02$chAdd", "on", "gwDeviceList$ctl03$chAdd", "on", "gwDeviceList$ctl03$txtQuantity", "", "btnSave", "Save");
            Assert.Equal(2L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"DeviceList\" WHERE \"UsersId\" = @p0", user)));

            // The print page for that user lists only the assigned devices and counts two product
            // lines.
            site.Get("LanbeBex/User/device_print.aspx?id=" + user);
            Assert.Contains("Total Product Line: [2]", site.Html);
            Assert.Contains("MacBook", site.Html);
            Assert.DoesNotContain("Dell 24", site.Html);
            Assert.Contains("<td>" + DateTime.Now.ToString("yyyy-MM-dd") + "</td>", site.Html);
        }

        [Fact]
        public void Devices_AddAndEditForAUserOfAnotherGroup()
        {
            var site = new Site();
            Guid relationId = site.SignUpAndLogin(Site.Unique("devgroup"));
            int sales = Convert.ToInt32(Site.Sql("INSERT INTO \"Groups\" (\"RelationId\", \"Name\") VALUES (@p0, 'Sales') RETURNING \"GroupsId\"", relationId));
            int user = AddUser(relationId, sales, "Eve");
            Site.Sql("INSERT INTO \"DeviceStock\" (\"RelationId\", \"TypeId\", \"Name\", \"Quantity\") VALUES (@p0, 1, 'ThinkPad', 10)", relationId);

            // Searching with drGroup0 set to Sales lists that group's users, so btnInEdit opens
            // Eve's devices.
            site.Get("LanbeBex/User/device_list.aspx").Post("drGroup0", sales.ToString(), "btnSearch", "Search").Click("btnInEdit");
            Assert.Equal("Choose the devices to add for this user.", site.Message());
            site.Post("gwDeviceList$ctl02$chAdd", "on", "btnSave", "Save");
            // The assignment is stored under Eve's group, Sales, not under Default.
            Assert.Equal(sales, Convert.ToInt32(Site.Sql("SELECT \"GroupsId\" FROM \"DeviceList\" WHERE \"UsersId\" = @p0", user)));

            site.Get("LanbeBex/User/device_list.aspx").Post("drGroup0", sales.ToString(), "btnSearch", "Search").Click("btnInEdit");
            // Now that Eve has a device, the same button opens edit mode with a different message.
            Assert.Equal("Edit the user's devices.", site.Message());
        }

        [Fact]
        public void DevicePages_WithoutGroups_ShowNoData()
        {
            var site = new Site();
            Guid relationId = site.SignUpAndLogin(Site.Unique("nogroup"));
            // Removing every group of the business, Default included, leaves both device pages
            // with nothing to list.
            Site.Sql("DELETE FROM \"Groups\" WHERE \"RelationId\" = @p0", relationId);
            Assert.Equal("No data.", site.Get("LanbeBex/User/device_list.aspx").Message());
            Assert.Equal("No data.", site.Get("LanbeBex/User/device_print.aspx").Message());
        }

        [Fact]
        public void ConvertToMp3_SendsTheRecordingAsMp3_AndMissingFilesGive404()
        {
            var site = new Site();
            Guid relationId = site.SignUpAndLogin(Site.Unique("record"));
            // A folder named by the RelationId and ending in a slash holds the wav. The Setting
            // row of TypeId 17 is pointed at it.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), relationId.ToString("N")) + "/";
            System.IO.Directory.CreateDirectory(folder);
            WriteWav(folder + "call.wav");
            Site.Sql("INSERT INTO \"Setting\" (\"RelationId\", \"TypeId\", \"Value\") VALUES (@p0, 17, @p1)", relationId, folder);
            // One record names the written file, and the other names a file that is never created.
            int record = Convert.ToInt32(Site.Sql("INSERT INTO \"evRecord\" (\"RelationId\", \"Path\", \"Name\") VALUES (@p0, '', 'call.wav') RETURNING \"evRecordId\"", relationId));
            int missing = Convert.ToInt32(Site.Sql("INSERT INTO \"evRecord\" (\"RelationId\", \"Path\", \"Name\") VALUES (@p0, '', 'gone.wav') RETURNING \"evRecordId\"", relationId));

            byte[] mp3 = site.GetBytes("LanbeBex/ConvertToMp3.ashx?id=" + record, out HttpStatusCode status);
            Assert.Equal(HttpStatusCode.OK, status);
            // An MPEG audio frame starts with eleven set sync bits, so the first byte is FF and
            // the top three bits of the second are set.
            Assert.Equal(0xFF, mp3[0]);
            Assert.Equal(0xE0, mp3[1] & 0xE0);
            // The converted file is left beside the source, named by appending .mp3.
            Assert.True(System.IO.File.Exists(folder + "call.wav.mp3"));

            site.GetBytes("LanbeBex/ConvertToMp3.ashx?id=" + missing, out status);
            Assert.Equal(HttpStatusCode.NotFound, status);
            // A new Site has no login, and even the existing record then gives 404.
            new Site().GetBytes("LanbeBex/ConvertToMp3.ashx?id=" + record, out status);
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        /// <summary>
        /// Writes one second of 16-bit mono PCM at 8000 Hz as a WAV file. The RIFF header's size is
        /// 36 plus the 16000 data bytes, followed by a 16-byte fmt chunk and the data chunk.
        /// </summary>
        private static void WriteWav(string path)
        {
            const int rate = 8000;
            using (var w = new System.IO.BinaryWriter(System.IO.File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + rate * 2); w.Write("WAVEfmt ".ToCharArray());
                // The fmt fields in order are chunk size 16, format 1 (PCM), 1 channel, sample
                // rate, byte rate 8000 × 2 = 16000, block align 2 and 16 bits.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(rate * 2);
                // Each sample is 8000 × sin(i / 5), so one period takes 10π ≈ 31.4 samples, about
                // 255 Hz at this rate.
                for (int i = 0; i < rate; i++) w.Write((short)(8000 * Math.Sin(i / 5.0)));
            }
        }
    }
}
