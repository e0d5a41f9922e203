namespace System.Global
{
    /// <summary>Which daily count sp_GetDaily returns.</summary>
    public enum TDaily : byte
    {
        dWebLoginCount = 1
    }

    /// <summary>Log status ids, the user-event codes of GateType.</summary>
    public enum TLogs : byte
    {
        slWebLogin = 3,
        ueWebLogin = 3,
        slAppLogin = 22,
        slWebFailed = 32
    }

    public enum TConfig
    {
        None = 0
    }
}

namespace IT.LanbeBex_Lib
{
    public static class Setting
    {
        /// <summary>The TypeId of a Setting row; the numbers are GateType.TGetSetting's.</summary>
        public enum TSettingType : byte
        {
            stRecord = 17
        }
    }
}
