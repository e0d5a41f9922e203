/*
 * Plain classes that LanbeBexEntities maps to tables, one per DbSet, plus keyless shapes (the sp_
 * and GetIP_ result classes) for rows that database functions return. Most tables carry a
 * RelationId Guid, and app_list filters on it together with the row's id, so a row is reached only
 * through the relation held in the session. Keys follow the EF Core convention of a property named
 * Id or the class name plus Id. Settings is the one class whose key breaks that pattern, so it
 * marks its key explicitly.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace IT.Data
{
    public class Business
    {
        public int BusinessId { get; set; }
        public int AccessId { get; set; }
        public Guid RelationId { get; set; }
        public string Name { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public int CountryId { get; set; }
        public string Phone { get; set; }
        public bool IsActivation { get; set; }
    }

    public class License
    {
        public int LicenseId { get; set; }
        public Guid RelationId { get; set; }
        /// <summary>
        /// A C# member cannot share its class's name, so the License column is held by License1 and
        /// mapped back to the column name "License" in LanbeBexEntities.OnModelCreating.
        /// </summary>
        public Guid License1 { get; set; }
        public bool Protection { get; set; }
        public bool Inventory { get; set; }
        public bool Activities { get; set; }
        public bool Record { get; set; }
        public bool Press { get; set; }
        public bool Extension { get; set; }
    }

    public class Logs
    {
        public int LogsId { get; set; }
        public Guid RelationId { get; set; }
        public int StationId { get; set; }
        public byte StatusId { get; set; }
        public string Status { get; set; }
        public string IPIn { get; set; }
        public string IPOut { get; set; }
        public string MacAddress { get; set; }
        public DateTime CreateDate { get; set; }
    }

    public class Country
    {
        public int CountryId { get; set; }
        public string Name { get; set; }
        public string ISO { get; set; }
        public int Phone { get; set; }
    }

    public class Groups
    {
        public int GroupsId { get; set; }
        public Guid RelationId { get; set; }
        public string Name { get; set; }
        public int GRuleId { get; set; }
        public bool IsGRule { get; set; }
        public int Color { get; set; }
        public bool Collapse { get; set; }
    }

    public class GRule
    {
        public int GRuleId { get; set; }
        public Guid RelationId { get; set; }
        public string Name { get; set; }
        public string Authorize { get; set; }
    }

    public class Related
    {
        public int RelatedId { get; set; }
        public Guid RelationId { get; set; }
        public int GroupsId { get; set; }
    }

    public class App
    {
        public int AppId { get; set; }
        public Guid RelationId { get; set; }
        public string Name { get; set; }
        public string Groups { get; set; }
        public int WorkTimeId { get; set; }
        /// <summary>
        /// app_list sets IsSend to false whenever it adds or removes one of this App's AppList
        /// entries, in the same SaveChanges as the entry itself.
        /// </summary>
        public bool IsSend { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// app_list reads only rows whose IsDelete is false and never removes App rows itself.
        /// </summary>
        public bool IsDelete { get; set; }
    }

    public class AppList
    {
        public int AppListId { get; set; }
        public Guid RelationId { get; set; }
        /// <summary>
        /// Entries belong to an App through AppId and RelationId together; app_list matches both,
        /// so an AppId alone never reaches the entries of another relation.
        /// </summary>
        public int AppId { get; set; }
        public string Name { get; set; }
    }

    public class WorkTime
    {
        public int WorkTimeId { get; set; }
        public Guid RelationId { get; set; }
        public string Name { get; set; }
        public string Groups { get; set; }
        public bool IsSend { get; set; }
        public bool IsDelete { get; set; }
    }

    public class Usb
    {
        public int UsbId { get; set; }
        public Guid RelationId { get; set; }
        public bool IsSend { get; set; }
        public bool IsDelete { get; set; }
    }

    public class Web
    {
        public int WebId { get; set; }
        public Guid RelationId { get; set; }
        public bool IsSend { get; set; }
        public bool IsDelete { get; set; }
    }

    public class DeviceType
    {
        public int DeviceTypeId { get; set; }
        public string TypeName { get; set; }
    }

    public class DeviceList
    {
        public int DeviceListId { get; set; }
        public Guid RelationId { get; set; }
        /// <summary>
        /// GroupsId, UsersId and DeviceStockId are plain ints with no navigation properties, so EF
        /// Core loads no related rows with a DeviceList.
        /// </summary>
        public int GroupsId { get; set; }
        public int UsersId { get; set; }
        public int DeviceStockId { get; set; }
        public int Quantity { get; set; }
    }

    public class evRecord
    {
        public int evRecordId { get; set; }
        public Guid RelationId { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A row of the Setting table. Named Settings so that it does not clash with LanbeBex_Lib.Setting.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// For a class named Settings the convention looks for Id or SettingsId, so SettingId
        /// becomes the key only through this attribute; without it EF Core finds no key and the
        /// model fails to build.
        /// </summary>
        [Key]
        public int SettingId { get; set; }
        public Guid RelationId { get; set; }
        public byte TypeId { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The result classes have no key; OnModelCreating registers them with HasNoKey, so their rows
    /// can be read but never saved.
    /// </summary>
    public class sp_GetStation_Result
    {
        public int RndId { get; set; }
        public string WinUser { get; set; }
        public string WinName { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
    }

    public class sp_GetUsers_Result
    {
        public int UsersId { get; set; }
        public int GroupsId { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
    }

    public class sp_GetDeviceStock_Result
    {
        public int DeviceStockId { get; set; }
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
    }

    /// <summary>
    /// Carries the same four ids and Quantity as DeviceList, plus TypeId, TypeName and Name.
    /// </summary>
    public class sp_GetDeviceList_Result
    {
        public int DeviceListId { get; set; }
        public int GroupsId { get; set; }
        public int UsersId { get; set; }
        public int DeviceStockId { get; set; }
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
    }

    public class GetIP_Result
    {
        public string Code { get; set; }
    }
}
