/*
 * A DataSet with two tables that start without columns; each adapter opens its own connection from
 * the same connection string, runs one parameterised query and fills the given table, taking the
 * columns from the result set.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace IT
{
    /// <summary>
    /// The report's data: the Users table and the sp_GetDeviceList table, filled by the adapters below.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            Tables.Add("Users");
            Tables.Add("sp_GetDeviceList");
        }

        public DataTable Users => Tables["Users"];
        public DataTable sp_GetDeviceList => Tables["sp_GetDeviceList"];
    }
}

namespace IT.DataSet1TableAdapters
{
    internal static class Adapter
    {
        internal static int Fill(DataTable table, string sql, params NpgsqlParameter[] parameters)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["LanbeBexEntities"].ConnectionString))
            using (var adapter = new NpgsqlDataAdapter(sql, connection))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                // Fill opens the closed connection itself, closes it again and returns the number
                // of rows added.
                return adapter.Fill(table);
            }
        }
    }

    public class UsersTableAdapter
    {
        public int FillBy(DataTable table, Guid relationId, int usersId)
        {
            // The quotes keep PostgreSQL from folding Users, RelationId and UsersId to lower case.
            return Adapter.Fill(table, "SELECT * FROM \"Users\" WHERE \"RelationId\" = @relationId AND \"UsersId\" = @usersId",
                new NpgsqlParameter("relationId", relationId), new NpgsqlParameter("usersId", usersId));
        }
    }

    public class sp_GetDeviceListTableAdapter
    {
        public int Fill(DataTable table, Guid relationId, int groupsId, int usersId, string search, int type)
        {
            return Adapter.Fill(table, "SELECT * FROM sp_GetDeviceList(@relationId, @groupsId, @usersId, @search, @type)",
                new NpgsqlParameter("relationId", relationId), new NpgsqlParameter("groupsId", groupsId), new NpgsqlParameter("usersId", usersId),
                new NpgsqlParameter("search", search), new NpgsqlParameter("type", type));
        }
    }
}
