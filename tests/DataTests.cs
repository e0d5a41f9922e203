/*
 * Calls the site's PostgreSQL functions directly through Site.Sql and checks the rows they leave
 * behind. Each test first makes its own business with a unique e-mail through NewBusiness, so its
 * counts and sums see only its own rows. It then seeds extra rows by plain INSERTs and asserts on
 * one scalar query.
 */
using System;
using Xunit;

namespace Tests
{
    /// <summary>The rules of the database functions the pages rest on.</summary>
    public class DataTests
    {
        /// <summary>
        /// Creates a business for the e-mail under a fresh RelationId. The 32-digit hex form of
        /// that id also goes in as a text argument, and the id is returned for later lookups.
        /// </summary>
        private static Guid NewBusiness(string email)
        {
            var relationId = Guid.NewGuid();
            Site.Sql("SELECT sp_SetBusiness(@p0, 'Data Corp', 'Dee', 'Data', '', 'x', @p1, 1, @p2, 0, '1', true, false, now()::timestamp)", relationId, email, relationId.ToString("N"));
            return relationId;
        }

        [Fact]
        public void SetBusiness_AddsLicenseWithNothingGranted_AndTheDefaultGroupAndRuleGroup()
        {
            Guid relationId = NewBusiness(Site.Unique("data"));
            // The new license row must have all six feature flags false, and a count of exactly 1
            // also rules out a second license.
            Assert.Equal(1L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"License\" WHERE \"RelationId\" = @p0 AND NOT (\"Protection\" OR \"Inventory\" OR \"Activities\" OR \"Record\" OR \"Press\" OR \"Extension\")", relationId)));
            Assert.Equal(1L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"Groups\" g JOIN \"GRule\" r ON r.\"GRuleId\" = g.\"GRuleId\" WHERE g.\"RelationId\" = @p0 AND g.\"Name\" = 'Default' AND r.\"Name\" = 'Default'", relationId)));
        }

        [Fact]
        public void GetDaily_CountsOnlyTodaysFailedLoginsOfThatEmail()
        {
            string email = Site.Unique("daily");
            const string log = "INSERT INTO \"Logs\" (\"RelationId\", \"StatusId\", \"Status\", \"CreateDate\") VALUES (@p0, @p1, @p2, @p3)";
            // Of these five log rows only the first two match: the third is from yesterday, the
            // fourth has another e-mail and the fifth has StatusId 3, so the count must be 2.
            Site.Sql(log, Guid.Empty, (short)32, email, DateTime.Now);
            Site.Sql(log, Guid.Empty, (short)32, email, DateTime.Now);
            Site.Sql(log, Guid.Empty, (short)32, email, DateTime.Today.AddDays(-1));
            Site.Sql(log, Guid.Empty, (short)32, Site.Unique("other"), DateTime.Now);
            Site.Sql(log, Guid.Empty, (short)3, email, DateTime.Now);
            Assert.Equal(2, Convert.ToInt32(Site.Sql("SELECT sp_GetDaily(1::smallint, @p0)", email)));
        }

        [Fact]
        public void SetGroups_MovesTheRemovedGroupsUsersToDefault()
        {
            Guid relationId = NewBusiness(Site.Unique("move"));
            int sales = Convert.ToInt32(Site.Sql("INSERT INTO \"Groups\" (\"RelationId\", \"Name\") VALUES (@p0, 'Sales') RETURNING \"GroupsId\"", relationId));
            int user = Convert.ToInt32(Site.Sql("INSERT INTO \"Users\" (\"RelationId\", \"GroupsId\") VALUES (@p0, @p1) RETURNING \"UsersId\"", relationId, sales));
            // Sales is the group removed here, and its user must end up in the business's Default
            // group.
            Site.Sql("SELECT sp_SetGroups(@p0, @p1, 1)", relationId, sales);
            Assert.Equal("Default", Site.Sql("SELECT g.\"Name\" FROM \"Users\" u JOIN \"Groups\" g ON g.\"GroupsId\" = u.\"GroupsId\" WHERE u.\"UsersId\" = @p0", user));
        }

        [Fact]
        public void GetDeviceList_FiltersByUser()
        {
            Guid relationId = NewBusiness(Site.Unique("list"));
            int stock = Convert.ToInt32(Site.Sql("INSERT INTO \"DeviceStock\" (\"RelationId\", \"TypeId\", \"Name\") VALUES (@p0, 1, 'Laptop') RETURNING \"DeviceStockId\"", relationId));
            // Two rows of the same stock: user 101 holds 1 and user 102 holds 4. Filtering on 102
            // sums 4, and passing 0 for the user sums both, 5.
            Site.Sql("INSERT INTO \"DeviceList\" (\"RelationId\", \"GroupsId\", \"UsersId\", \"DeviceStockId\", \"Quantity\") VALUES (@p0, 1, 101, @p1, 1), (@p0, 1, 102, @p1, 4)", relationId, stock);
            Assert.Equal(4, Convert.ToInt32(Site.Sql("SELECT sum(\"Quantity\") FROM sp_GetDeviceList(@p0, 0, 102, '', 1)", relationId)));
            Assert.Equal(5, Convert.ToInt32(Site.Sql("SELECT sum(\"Quantity\") FROM sp_GetDeviceList(@p0, 0, 0, '', 1)", relationId)));
        }
    }
}
