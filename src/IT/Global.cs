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
        slWebLogin = GateType.ueWebLogin,
        ueWebLogin = GateType.ueWebLogin,
        slAppLogin = GateType.ueAppLogin,
        slWebFailed = GateType.ueWebLoginError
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
            stRecord = (byte)GateType.TGetSetting.Record
        }
    }
}
