/*
 * One DbContext serves every table of the model and the database functions, with its connection
 * string read in OnConfiguring once per context instance. Row-returning functions go through
 * Function, which sends the {n} values as parameters and returns untracked lists. The sp_Set
 * methods run a function for its effect through ExecuteSqlRaw. sp_GetDaily opens the context's own
 * connection for a scalar command and closes it afterwards. The result classes must be registered
 * in OnModelCreating before Function can reach them through Set<T>().
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace IT.Data
{
    /// <summary>
    /// The one data context, on PostgreSQL; the connection string is the config's "LanbeBexEntities".
    /// The sp_ methods call the database functions of App_Data/LanbeBex.sql with parameters.
    /// </summary>
    public class LanbeBexEntities : DbContext
    {
        public DbSet<Business> Business { get; set; }
        public DbSet<License> License { get; set; }
        public DbSet<Logs> Logs { get; set; }
        public DbSet<Country> Country { get; set; }
        public DbSet<Groups> Groups { get; set; }
        public DbSet<GRule> GRule { get; set; }
        public DbSet<Related> Related { get; set; }
        public DbSet<App> App { get; set; }
        public DbSet<AppList> AppList { get; set; }
        public DbSet<WorkTime> WorkTime { get; set; }
        public DbSet<Usb> Usb { get; set; }
        public DbSet<Web> Web { get; set; }
        public DbSet<DeviceType> DeviceType { get; set; }
        public DbSet<DeviceList> DeviceList { get; set; }
        public DbSet<evRecord> evRecord { get; set; }
        /// <summary>
        /// EF Core names a table after its DbSet property, so Settings rows come from the Setting
        /// table even though the class is named Settings.
        /// </summary>
        public DbSet<Settings> Setting { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // For a name missing from connectionStrings the indexer returns null, so this line
            // throws NullReferenceException when the context is first used.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["LanbeBexEntities"].ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<License>().Property(p => p.License1).HasColumnName("License");
            // Set<T>() in Function only works for types in the model; these lines add the result
            // classes, and HasNoKey lets rows without an id be read.
            modelBuilder.Entity<sp_GetStation_Result>().HasNoKey();
            modelBuilder.Entity<sp_GetUsers_Result>().HasNoKey();
            modelBuilder.Entity<sp_GetDeviceStock_Result>().HasNoKey();
            modelBuilder.Entity<sp_GetDeviceList_Result>().HasNoKey();
            modelBuilder.Entity<GetIP_Result>().HasNoKey();
        }

        private List<T> Function<T>(string sql, params object[] parameters) where T : class
        {
            // FromSqlRaw sends each {n} value as a DbParameter rather than pasting it into the
            // text, so search strings need no quoting; AsNoTracking keeps the rows out of the
            // change tracker.
            return Set<T>().FromSqlRaw(sql, parameters).AsNoTracking().ToList();
        }

        public List<sp_GetStation_Result> sp_GetStation(Guid relationId, Guid stationId, Guid usersId, int rndId, string search, int groupsId, bool isGroup, int type)
        {
            // Arguments go in by position, with {0} as relationId and {7} as type, so their order
            // must match the database function's parameter list.
            return Function<sp_GetStation_Result>("SELECT * FROM sp_GetStation({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})", relationId, stationId, usersId, rndId, search, groupsId, isGroup, type);
        }

        public List<sp_GetUsers_Result> sp_GetUsers(Guid relationId, Guid stationId, Guid usersGuid, string search, int groupsId, byte isGroup)
        {
            return Function<sp_GetUsers_Result>("SELECT * FROM sp_GetUsers({0}, {1}, {2}, {3}, {4}, {5})", relationId, stationId, usersGuid, search, groupsId, isGroup);
        }

        public List<sp_GetDeviceStock_Result> sp_GetDeviceStock(Guid relationId, int groupsId, int usersId, byte typeId, string search, int type)
        {
            return Function<sp_GetDeviceStock_Result>("SELECT * FROM sp_GetDeviceStock({0}, {1}, {2}, {3}, {4}, {5})", relationId, groupsId, usersId, typeId, search, type);
        }

        public List<sp_GetDeviceList_Result> sp_GetDeviceList(Guid relationId, int groupsId, int usersId, string search, int type)
        {
            return Function<sp_GetDeviceList_Result>("SELECT * FROM sp_GetDeviceList({0}, {1}, {2}, {3}, {4})", relationId, groupsId, usersId, search, type);
        }

        public List<GetIP_Result> GetIP(string ip)
        {
            return Function<GetIP_Result>("SELECT * FROM GetIP({0})", ip);
        }

        public int sp_SetGroups(Guid relationId, int groupsId, int type)
        {
            // ExecuteSqlRaw returns the provider's affected-row count for the statement, not the
            // value the function itself returns.
            return Database.ExecuteSqlRaw("SELECT sp_SetGroups({0}, {1}, {2})", relationId, groupsId, type);
        }

        public int sp_SetBusiness(Guid relationId, string name, string firstname, string lastname, string username, string password, string email, int countryId, string phone, int accessId, string activation, bool isActivation, bool isDemo, DateTime createDate)
        {
            return Database.ExecuteSqlRaw("SELECT sp_SetBusiness({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13})",
                relationId, name, firstname, lastname, username, password, email, countryId, phone, accessId, activation, isActivation, isDemo, createDate);
        }

        /// <summary>
        /// One row: the day's count that type asks for (1: failed web logins under the e-mail).
        /// </summary>
        public List<int?> sp_GetDaily(byte type, string email)
        {
            // The raw command below uses the context's connection directly, which must be open;
            // closing it in finally releases it even when the command throws.
            Database.OpenConnection();
            try
            {
                using (var command = Database.GetDbConnection().CreateCommand())
                {
                    command.CommandText = "SELECT sp_GetDaily(@type, @email)";
                    // The byte goes in as a short so Npgsql sends it as smallint.
                    command.Parameters.Add(new Npgsql.NpgsqlParameter("type", (short)type));
                    command.Parameters.Add(new Npgsql.NpgsqlParameter("email", email));
                    // ExecuteScalar gives the first column of the first row; Convert.ToInt32 turns
                    // a null (no row) into 0 but throws InvalidCastException on DBNull, and the
                    // list always holds exactly this one value.
                    return new List<int?> { Convert.ToInt32(command.ExecuteScalar()) };
                }
            }
            finally
            {
                Database.CloseConnection();
            }
        }
    }
}
