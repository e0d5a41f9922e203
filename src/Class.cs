/*
 * Collects the web front end's shared helpers: constants and enums, session access, per-request
 * culture setup, and helpers that build URLs, duration texts and list controls. Login fills a
 * fixed set of session keys through SessionEx.Users, and the other Users methods read those keys
 * back, treating a missing key as not logged in, zero, empty or false. BasePage, a Page subclass,
 * picks the culture from the route, the session or the browser, saves it in session and sets
 * Static.TLang from it on each request. Static's URL and text helpers then read TLang and the
 * thread culture that BasePage set, so they depend on that setup having run earlier in the same
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using Resources = IT.Resources;


/// <summary>
/// Static holder of build settings, a status style lookup and numeric code tables shared across the
/// site.
/// </summary>
public static class GateType
{
    /// <summary>
    /// Mutable static that selects the release kind for the whole process; Static.GoLang reads it
    /// to decide whether URLs get an extra leading path segment, and it starts as on-premise.
    /// </summary>
    public static TRelase TCompiler = TRelase.cpOnPremise;
    public static string TVersionMin = "3.64";
    /// <summary>
    /// Evaluates to "v3.3.64"; static fields initialize in text order, so TVersionMin must stay
    /// above this line or this field would become just "v3.".
    /// </summary>
    public static string TVersionMax = "v3." + TVersionMin;
    /// <summary>
    /// Maps a status id to a CSS class name; ids 1 to 10 match the values of TStatusStyle, so
    /// (byte)TStatusStyle.stClose, which is 7, gives "st-close".
    /// </summary>
    public static string GetStatusStyle(byte Id)
    {
        switch (Id)
        {
            case 1:
                return "st-new";
            case 2:
                return "st-pending";
            case 3:
                return "st-open";
            case 4:
                return "st-transfer";
            case 5:
                return "st-suspended";
            case 6:
                return "st-complete";
            case 7:
                return "st-close";
            case 8:
                return "st-active";
            case 9:
                return "st-passive";
            // Id 10, like 9, yields st-passive, so the two statuses render alike.
            case 10:
                return "st-passive";
            // Any id outside 1 to 10, including 0, gets the same class as a new item.
            default:
                return "st-new";
        }
    }
    /// <summary>
    /// Numeric keys for stored settings, running from Empty at 0 to 43 without gaps; the backing
    /// type is byte, so values must stay within 0 to 255.
    /// </summary>
    public enum TGetSetting : byte
    {
        Empty = 0,
        Language = 1,
        Logo = 2,
        LogoTitle = 3,
        SCRSA = 4,
        SCAES = 5,
        SCTTL = 6,
        SCPrivate = 7,
        IsLastStation = 8,
        LastStationDate = 9,
        IsApi = 10,
        ApiKey = 11,
        Inventory = 12,
        SendSetting = 13,
        IsEvent = 14,
        EventHost = 15,
        Backup = 16,
        Record = 17,
        MailFrom = 18,
        MailUsername = 19,
        MailPassword = 20,
        MailHost = 21,
        MailPort = 22,
        MailSsl = 23,
        MailOne = 24,
        MailTwo = 25,
        MailThree = 26,
        MailFour = 27,
        MailFive = 28,
        MailDays = 29,
        MailIsActive = 30,
        AddPort = 31,
        DecPort = 32,
        HttpOrHttps = 33,
        RecordDelTime = 34,
        IsRecordDelTime = 35,
        ConnectDelTime = 36,
        IsConnectDelTime = 37, 
        IApp = 38,
        IIEApp = 39,
        IWork = 40,
        IUsb = 41,
        RecordQuality = 42,
        RecordJump = 43,
    }
    /// <summary>
    /// Operating system codes; syMax at 99 sits apart from the 0 to 11 range of the other members.
    /// </summary>
    public enum TOperating : byte
    {
        syMax = 99,
        syEmpty = 0,
        syWin = 1,
        SyWinSvr = 2,
        syLinux = 3,
        syLinuxSvr = 4,
        syUnix = 5,
        syUnixSvr = 6,
        syAndroid = 7,
        syAndroidSvr = 8,
        syIOS = 9,
        syMac = 10,
        syIPhone = 11,
    }
    /// <summary>
    /// Release kinds, one of which is held in GateType.TCompiler.
    /// </summary>
    public enum TRelase : byte
    {
        cpCloud = 1,
        cpOnPremise = 2,
        cpDebug = 3,
        cpDemo = 4
    }
    public enum TStatusStyle : byte
    {
        stNew = 1,
        stPending = 2,
        stOpen = 3,
        stTransfer = 4,
        stSuspended = 5,
        stComplete = 6,
        stClose = 7,
        stActive = 8,
        stPassive = 9,
        stNothing = 10,
    }
    /// <summary>
    /// Mail kind codes numbered 1 to 5.
    /// </summary>
    public const byte mailContact = 1;
    public const byte mailNewsletter = 2;
    public const byte mailInvite = 3;
    public const byte mailCorporation = 4;
    public const byte mailSetupId = 5;
    /// <summary>
    /// Event codes in blocks: 0 to 9 for web events, 20 to 24 for app events and 30 to 34 for the
    /// rest; a new code must not reuse a number already taken.
    /// </summary>
    public const byte ueEmpty = 0;
    public const byte ueWebLog = 1;
    public const byte ueWebRegister = 2;
    public const byte ueWebLogin = 3;
    public const byte ueWebLogout = 4;
    public const byte ueWebPhone = 5;
    public const byte ueWebPhoneActivation = 6;
    public const byte ueWebPhoneReActivation = 7;
    public const byte ueWebPay = 8;
    public const byte ueWebPhoneSecurity = 9;
    public const byte ueAppLog = 20;
    public const byte ueAppRegister = 21;
    public const byte ueAppLogin = 22;
    public const byte ueAppLogout = 23;
    public const byte ueAppUpdate = 24;
    public const byte ueSQLMunite = 30;
    public const byte ueMail = 31;
    public const byte ueWebLoginError = 32;
    public const byte ueAppLoginError = 33;
    public const byte ueLicenseLogs = 34;
}
/// <summary>
/// Session helpers; every member goes through HttpContext.Current, so calls need a live request
/// with session state enabled.
/// </summary>
public static class SessionEx
{
    /// <summary>
    /// Works in two modes: with addurlref true it stores urlreferrer and returns null; with false
    /// it returns the stored value and removes it, so each stored referrer can be read only once.
    /// </summary>
    public static string PostUrlRef(string urlreferrer, bool addurlref)
    {
        if (addurlref)
        {
            HttpContext.Current.Session.Add("PostUrlRef", urlreferrer);
            return null;
        }
        // A read must follow a store in the same session, since the stored object is converted
        // with ToString directly.
        var getsession = HttpContext.Current.Session["PostUrlRef"].ToString();
        HttpContext.Current.Session.Remove("PostUrlRef");
        return getsession;
    }
    public static class Users
    {
        /// <summary>
        /// Stores the signed-in user's thirteen values under fixed keys; the getters below and
        /// RevomeSessionList use the same key strings, so renaming a key here needs the same change
        /// there.
        /// </summary>
        public static void AddLoginSessionList(int UserId,int BusinessId,int AccessId,Guid RelationId,string Name,string Nickname,int SecurityId,bool Protection,bool Inventory,bool Activities,bool Record,bool Press, bool Extension)
        {
            HttpContext.Current.Session.Add("UserId", UserId);
            HttpContext.Current.Session.Add("BusinessId", BusinessId);
            HttpContext.Current.Session.Add("AccessId", AccessId);
            // RelationId is kept as a Guid here, while the debug login stores a string;
            // RelationId() parses the ToString output, so it accepts both.
            HttpContext.Current.Session.Add("RelationId", RelationId);
            HttpContext.Current.Session.Add("Name", Name);
            HttpContext.Current.Session.Add("Nickname", Nickname);
            HttpContext.Current.Session.Add("SecurityId", SecurityId);
            HttpContext.Current.Session.Add("Protection", Protection);
            HttpContext.Current.Session.Add("Inventory", Inventory);
            HttpContext.Current.Session.Add("Activities", Activities);
            HttpContext.Current.Session.Add("Record", Record);
            HttpContext.Current.Session.Add("Press", Press);
            HttpContext.Current.Session.Add("Extension", Extension);

        }
        /// <summary>
        /// Removes exactly the thirteen keys written by AddLoginSessionList; since AccessId is
        /// among them, SessionChecked returns false afterwards.
        /// </summary>
        public static void RevomeSessionList()
        {
            HttpContext.Current.Session.Remove("UserId");
            HttpContext.Current.Session.Remove("BusinessId");
            HttpContext.Current.Session.Remove("AccessId");
            HttpContext.Current.Session.Remove("RelationId");
            HttpContext.Current.Session.Remove("Name");
            HttpContext.Current.Session.Remove("Nickname");
            HttpContext.Current.Session.Remove("SecurityId");
            HttpContext.Current.Session.Remove("Protection");
            HttpContext.Current.Session.Remove("Inventory");
            HttpContext.Current.Session.Remove("Activities");
            HttpContext.Current.Session.Remove("Record");
            HttpContext.Current.Session.Remove("Press");
            HttpContext.Current.Session.Remove("Extension");
        }
        /// <summary>
        /// Fills the same thirteen keys with fixed values and every feature flag on, giving a
        /// logged-in session without a real sign-in.
        /// </summary>
        public static void AddLoginSessionDebug()
        {
            HttpContext.Current.Session.Add("UserId", 1);
            HttpContext.Current.Session.Add("BusinessId", 1);
            HttpContext.Current.Session.Add("AccessId", 10);
            HttpContext.Current.Session.Add("RelationId", "83ddf387-f5cb-4b3f-a3fa-2463547aa982");
            HttpContext.Current.Session.Add("Name", "LanbeBex");
            HttpContext.Current.Session.Add("Nickname", "Alex Miller");
            HttpContext.Current.Session.Add("SecurityId", 0);
            HttpContext.Current.Session.Add("Protection", true);
            HttpContext.Current.Session.Add("Inventory", true);
            HttpContext.Current.Session.Add("Activities", true);
            HttpContext.Current.Session.Add("Record", true);
            HttpContext.Current.Session.Add("Press", true);
            HttpContext.Current.Session.Add("Extension", true);
        }
        /// <summary>
        /// Name and Nickname return an empty string when their key is missing.
        /// </summary>
        public static string Name()
        {
            if (HttpContext.Current.Session["Name"] == null)
            {
                return ("");
            }
            return HttpContext.Current.Session["Name"].ToString();
        }
        public static string Nickname()
        {
            if (HttpContext.Current.Session["Nickname"] == null)
            {
                return ("");
            }
            return HttpContext.Current.Session["Nickname"].ToString();
        }
        /// <summary>
        /// Numeric getters return 0 when the key is missing; otherwise they convert through the
        /// value's text, so a stored int 10 comes back as 10 and a non-numeric string throws
        /// FormatException.
        /// </summary>
        public static int UserId()
        {
            if (HttpContext.Current.Session["UserId"] == null)
            {
                return (0);
            }
            return Convert.ToInt32(HttpContext.Current.Session["UserId"].ToString());
        }
        public static int BusinessId()
        {
            if (HttpContext.Current.Session["BusinessId"] == null)
            {
                return (0);
            }
            return Convert.ToInt32(HttpContext.Current.Session["BusinessId"].ToString());
        }
        public static int AccessId()
        {
            if (HttpContext.Current.Session["AccessId"] == null)
            {
                return (0);
            }
            return Convert.ToInt32(HttpContext.Current.Session["AccessId"].ToString());
        }
        public static int SecurityId()
        {
            if (HttpContext.Current.Session["SecurityId"] == null)
            {
                return (0);
            }
            return Convert.ToInt32(HttpContext.Current.Session["SecurityId"].ToString());
        }
        public static Guid RelationId()
        {
            if (HttpContext.Current.Session["RelationId"] == null)
            {
                return (Guid.Empty);
            }
            // Guid.Parse reads the text form, so the stored value may be either a Guid or its
            // string.
            return Guid.Parse(HttpContext.Current.Session["RelationId"].ToString());
        }
        /// <summary>
        /// The AccessId key alone marks a logged-in session; its value is not examined, so even 0
        /// counts.
        /// </summary>
        public static bool SessionChecked()
        {
            if (HttpContext.Current.Session["AccessId"] != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Passing true records the check in session; any later call, even with false, then returns
        /// true for as long as that key remains.
        /// </summary>
        public static bool SecurityChecked(bool security)
        {
            if (security)
            {
                HttpContext.Current.Session.Add("SecurityChecked", "true");
            }
            if (HttpContext.Current.Session["SecurityChecked"] != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each flag check returns true only if its key exists and converts to true; a missing key
        /// gives false, and Convert.ToBoolean also accepts the strings "True" and "False".
        /// </summary>
        public static bool ProtectionChecked()
        {
            if (HttpContext.Current.Session["Protection"] != null)
            {
                if (Convert.ToBoolean(HttpContext.Current.Session["Protection"]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public static bool InventoryChecked()
        {
            if (HttpContext.Current.Session["Inventory"] != null)
            {
                if (Convert.ToBoolean(HttpContext.Current.Session["Inventory"]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public static bool ActivitiesChecked()
        {
            if (HttpContext.Current.Session["Activities"] != null)
            {
                if (Convert.ToBoolean(HttpContext.Current.Session["Activities"]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public static bool RecordChecked()
        {
            if (HttpContext.Current.Session["Record"] != null)
            {
                if (Convert.ToBoolean(HttpContext.Current.Session["Record"]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public static bool PressChecked()
        {
            if (HttpContext.Current.Session["Press"] != null)
            {
                if (Convert.ToBoolean(HttpContext.Current.Session["Press"]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        public static bool ExtensionChecked()
        {
            if (HttpContext.Current.Session["Extension"] != null)
            {
                if (Convert.ToBoolean(HttpContext.Current.Session["Extension"]))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Uses the same AccessId test as SessionChecked; Response.Redirect with one argument ends
        /// the response, so code after a redirecting call does not run.
        /// </summary>
        public static void UserIsNotLoginRedirect()
        {
            if (HttpContext.Current.Session["AccessId"] == null)
            {
                HttpContext.Current.Response.Redirect("login.aspx");
            }
        }
        /// <summary>
        /// Same test, with the redirect target supplied by the caller.
        /// </summary>
        public static void UserIsNotLoginRedirect(string Url)
        {
            if (HttpContext.Current.Session["AccessId"] == null)
            {
                HttpContext.Current.Response.Redirect(Url);
            }
        }
    }
    public static class UserCookie
    {
        /// <summary>
        /// Stores the basket cookie text as given; BasketCookiesID later parses it as a GUID.
        /// </summary>
        public static void LoadBasketCookieList(string BasketCookies)
        {
            HttpContext.Current.Session.Add("BasketCookies", BasketCookies);
        }
        /// <summary>
        /// Returns Guid.Empty when nothing is stored; stored text that is not a GUID makes the
        /// constructor throw FormatException.
        /// </summary>
        public static Guid BasketCookiesID()
        {
            if (HttpContext.Current.Session["BasketCookies"] != null)
            {
                return new Guid(HttpContext.Current.Session["BasketCookies"].ToString());
            }
            return Guid.Empty;
        }
    }
}  
/// <summary>
/// ASP.NET calls InitializeCulture before building the page's controls, so resource lookups and
/// formatting in pages derived from this class use the culture chosen here.
/// </summary>
public class BasePage : System.Web.UI.Page
{
        protected override void InitializeCulture()
        {

            // Defaults kept when no route, session or browser language gives a match.
            string culture = "en-US";
            string outlang = "en"; string phone = "0850 000 0000"; string businesstime = "09:00 - 18:00";

            // A route language overrides an existing session culture, so a route value of "de"
            // switches a visitor who already has a session culture to de-DE.
            if (HttpContext.Current.Request.RequestContext.RouteData.Values["language"] != null && HttpContext.Current.Session["culture"] != null)
            {
                culture = GetCulture(HttpContext.Current.Request.RequestContext.RouteData.Values["language"].ToString(), out outlang);
                
            
                HttpContext.Current.Session["culture"] = culture;
                Session["outlang"] = outlang;
                Session["culture"] = culture;
            }

            System.Globalization.CultureInfo cinfo = null;

            // From here on, a session culture, whether just set or left from an earlier request,
            // is used as it is.
            if (HttpContext.Current.Session["culture"] != null)
            {
                cinfo = new System.Globalization.CultureInfo(HttpContext.Current.Session["culture"].ToString());
            }
            else
            {
                // First visit with no session culture: the language comes from the route, or else
                // from the browser's list; any exception here is swallowed and the defaults stay.
                try
                {

                
                if (HttpContext.Current.Request.RequestContext.RouteData.Values["language"] != null)
                {
                    culture = GetCulture(HttpContext.Current.Request.RequestContext.RouteData.Values["language"].ToString(), out outlang);
                    HttpContext.Current.Session["culture"] = culture;
                }
                else
                {
                    // UserLanguages is null when the browser sends no language header, and
                    // indexing it then throws into the catch below.
                    string[] languages = HttpContext.Current.Request.UserLanguages;
                    outlang = languages[0];


                }
                }
                catch
                {
                }
                finally
                {
                    // Normalizes whatever outlang now holds: browser "de-DE" yields culture de-DE
                    // and outlang "de", while "de-CH" is not in GetCulture's table and yields
                    // en-US and "en". If the name cannot be parsed, culture keeps its previous
                    // value and outlang stays unchanged.
                    try
                    {
                        var ci = new System.Globalization.CultureInfo(outlang);
                        culture = GetCulture(ci.Name, out outlang);
                    }
                    catch
                    {
                        
                    }
                    // Phone, business time and the first-culture marker are written to session
                    // only on this first-visit path.
                    Static.TLang = outlang;
                    Session["outlang"] = outlang;
                    Session["culture"] = culture;
                    Session["phone"] = phone;
                    Session["businesstime"] = businesstime;
                    Session["firstculture"] = "False";
                }
                // Session["culture"] was set in the finally block, so this lookup has a value even
                // when the try failed.
                cinfo = new System.Globalization.CultureInfo(HttpContext.Current.Session["culture"].ToString());
            }

            // TLang belongs to this request, so it is set from this request's session each time.
            if (Session["outlang"] != null) Static.TLang = Session["outlang"].ToString();

            // Starts from a specific culture and overrides date and number formats, so every
            // language shows dates as yyyy-MM-dd and formats 1234.5 with "N" as 1,234.50, with no
            // currency symbol.
            System.Globalization.CultureInfo ci2 = System.Globalization.CultureInfo.CreateSpecificCulture(cinfo.Name);
            ci2.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            ci2.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            ci2.DateTimeFormat.LongDatePattern = "yyyy-MM-dd";
            ci2.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            ci2.DateTimeFormat.DateSeparator = "-";
            ci2.NumberFormat.CurrencySymbol = string.Empty;
            ci2.NumberFormat.NumberDecimalDigits = 2;
            ci2.NumberFormat.NumberDecimalSeparator = ".";
            ci2.NumberFormat.NumberGroupSeparator = ",";

            // Both the formatting culture and the resource culture are set, so text resources
            // follow the same language.
            System.Threading.Thread.CurrentThread.CurrentCulture = ci2;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci2;

            base.InitializeCulture();
        }

        /// <summary>
        /// Maps a two-letter code or a full culture name to one of eight supported cultures and
        /// also returns the two-letter code, so "tr" gives "tr-TR" and "tr"; matching is
        /// case-sensitive, so "TR" or "pt" falls to en-US and "en".
        /// </summary>
        public string GetCulture(string lang, out string  outlang)
        {
            string culture = "en-US";
            switch (lang)
            {
            case "tr":
                case "tr-TR":
                    outlang = "tr";
                    culture = "tr-TR";
                    break;
                case "en":
                case "en-US":
                    outlang = "en";
                    culture = "en-US";
                    break;
                case "de":
                case "de-DE":
                    outlang = "de";
                    culture = "de-DE";
                    break;
                case "fr":
                case "fr-FR":
                    outlang = "fr";
                    culture = "fr-FR";
                    break;
                case "it":
                case "it-IT":
                    outlang = "it";
                    culture = "it-IT";
                    break;
                case "ru":
                case "ru-RU":
                    outlang = "ru";
                    culture = "ru-RU";
                    break;
                case "da":
                case "da-DK":
                    outlang = "da";
                    culture = "da-DK";
                    break;
                case "zh":
                case "zh-CN":
                    outlang = "zh";
                    culture = "zh-CN";
                    break;
                 
                default:
                    outlang = "en";
                    culture = "en-US";
                    break;
            }
            return culture;
        }
}

/// <summary>
/// URL, duration text and list-filling helpers that rely on the request language held in TLang.
/// </summary>
public static class Static
{

    /// <summary>
    /// Kept with the current request, so concurrent requests keep their own language. BasePage
    /// sets it on every request.
    /// </summary>
    public static string TLang
    {
        get { return HttpContext.Current.Items["TLang"] as string; }
        set { HttpContext.Current.Items["TLang"] = value; }
    }
    public static string GoUrlLang()
    {
        var requst = HttpContext.Current.Request;
        return ("https://" + requst.Url.Authority + "/" + TLang + "/");
    }
    /// <summary>
    /// With TLang "de", on-premise builds give "/LanbeBex/de/" and other builds give "/de/".
    /// </summary>
    public static string GoLang()
    {
        if (GateType.TCompiler  == GateType.TRelase.cpOnPremise)
        {
            return ("/LanbeBex/"+ TLang + "/");
        }
        return ("/" + TLang + "/");
    }
    
/// <summary>
/// Same address as GoUrlLang without the language segment.
/// </summary>
public static string GoUrlNotLang()
    {
        var requst = HttpContext.Current.Request;
        return ("https://" + requst.Url.Authority + "/");
    }
    /// <summary>
    /// Turns a minute count into words: under 60 it is the number and the Default_Second text;
    /// under a day it is hours and minutes, so 135 gives "2 &lt;hours&gt; 15 &lt;minute&gt;"; from
    /// 1440 on it is days, hours and minutes, so 1500 gives 1 day, 1 hour and 0 minutes.
    /// </summary>
    public static string GetMinute(int minute)
    {
        if (minute < 60)
        {
            return (Convert.ToString(minute) + " " + Resources.Language.Default_Second);
        }
        else if (minute < 1440)
        {
            return (Convert.ToString(minute / 60) + " " + Resources.Language.Default_Hours + " " + Convert.ToString(minute % 60) + " " + Resources.Language.Default_Minute);
        }
        else
        {
            return (Convert.ToString(minute / 1440) + " " + Resources.Language.Default_Days + " " + Convert.ToString((minute % 1440) / 60) + " " +
                Resources.Language.Default_Hours + " " + Convert.ToString((minute % 1440) % 60) + " " + Resources.Language.Default_Minute);
        }
    }
    /// <summary>
    /// Rounds seconds to whole minutes with Math.Round's default round-half-to-even rule: 90
    /// seconds gives 2 and 150 seconds also gives 2.
    /// </summary>
    public static Int64 GetMinuteLong(double second)
    {
        return (Convert.ToInt64(Math.Round(second / 60, 0)));
    }
    /// <summary>
    /// Same rounding as GetMinuteLong, returned as text in the current culture.
    /// </summary>
    public static string GetMinuteString(double second)
    {
        return (Math.Round(second / 60, 0).ToString());
    }
    /// <summary>
    /// Formats two-digit days, the Default_Days1 text and hh:mm:ss, so 90061 seconds gives "01" +
    /// label + " 01:01:01"; more than 99 days prints with more digits.
    /// </summary>
    public static string GetSecondTimes(double second)
    {
        TimeSpan time = TimeSpan.FromSeconds(second);
        return string.Format("{0:D2}" + Resources.Language.Default_Days1 + " {1:D2}:{2:D2}:{3:D2}", time.Days, time.Hours, time.Minutes, time.Seconds);

    }
    /// <summary>
    /// Same layout from a minute count; seconds appear only for fractional input, so 1.5 gives "00"
    /// + label + " 00:01:30".
    /// </summary>
    public static string GetMinuteTimes(double minute)
    {
        TimeSpan time = TimeSpan.FromMinutes(minute);
        return string.Format("{0:D2}" + Resources.Language.Default_Days1 + " {1:D2}:{2:D2}:{3:D2}", time.Days, time.Hours, time.Minutes, time.Seconds);

    }
    /// <summary>
    /// Fills drop with the relation's groups sorted by name, each value being the group id; with
    /// alluser, an all-users item with value "0" comes first. When the relation has no groups it
    /// returns false and leaves drop unchanged.
    /// </summary>
    public static bool LoadGroup(Guid relationId, DropDownList drop, bool alluser)
    {
        using var db = new IT.Data.LanbeBexEntities();
        var Group = db.Groups.Where(p => p.RelationId == relationId).OrderBy(p => p.Name).ToList();
        if (Group != null)
        {
            if (Group.Count > 0)
            {
                drop.Items.Clear();
                if (alluser)
                {
                    drop.Items.Add(new ListItem(Resources.Language.User_AllUser, "0"));
                }
                foreach (var item in Group)
                {
                    drop.Items.Add(new ListItem(item.Name, item.GroupsId.ToString()));
                }
                return true;
            }
            return false;
        }
        return false;
    }
    /// <summary>
    /// Fills drop with the stations returned by the stored procedure, after a "Selected" item with
    /// value "0"; it returns true even when no station is found, leaving only that item.
    /// </summary>
    public static bool LoadStation(Guid relationId, DropDownList drop, int groupId)
    {
        using var db = new IT.Data.LanbeBexEntities();
        var Station = db.sp_GetStation(relationId, Guid.Empty, Guid.Empty, 0, "", groupId, true, 1).ToList();
        if (Station != null)
        {
            drop.Items.Clear();
            drop.Items.Add(new ListItem("Selected", "0"));
            foreach (var item in Station)
            {
                // Stations without a first name show RndId, WinUser and WinName, so 42, "u1" and
                // "pc1" give "42 - u1 pc1"; the value is always the RndId text.
                if (item.Firstname == null)
                {
                    drop.Items.Add(new ListItem(item.RndId.ToString() + " - " + item.WinUser + " " + item.WinName, item.RndId.ToString()));
                }
                else
                {
                    drop.Items.Add(new ListItem(item.RndId.ToString() + " - " + item.Firstname + " " + item.Lastname + " -" + item.WinUser + " " + item.WinName, item.RndId.ToString()));
                }
            }
            // Index is offset by one because "Selected" takes index 0; stations with a first name
            // get a blue inline color.
            for (int i = 0; i < Station.Count; i++)
            {
                try
                {
                    if (Station[i].Firstname != null)
                    {
                        drop.Items[i + 1].Attributes["style"] = "color:#0086EF;";
                    }
                }
                catch 
                {

                }

            }


            return true;
        }
        return false;
    }

    /// <summary>
    /// Fills the same station text and values as LoadStation, into a SelectBoxControl, without
    /// adding a placeholder item, so station i is item i.
    /// </summary>
    public static bool LoadStationEx(Guid relationId, IT.SelectBoxControl drop, int groupId)
    {
        using var db = new IT.Data.LanbeBexEntities();
        var Station = db.sp_GetStation(relationId, Guid.Empty, Guid.Empty, 0, "", groupId, true, 1).ToList();
        if (Station != null)
        {
            drop.ClearItems();
            foreach (var item in Station)
            {
                if (item.Firstname == null)
                {
                    drop.Items.Add(new ListItem(item.RndId.ToString() + " - " + item.WinUser + " " + item.WinName, item.RndId.ToString()));
                }
                else
                {
                    drop.Items.Add(new ListItem(item.RndId.ToString() + " - " + item.Firstname + " " + item.Lastname + " -" + item.WinUser + " " + item.WinName, item.RndId.ToString()));
                }
            }
            for (int i = 0; i < Station.Count; i++)
            {
                try
                {
                    if (Station[i].Firstname != null)
                    {
                        // No placeholder precedes the stations here, so the style goes on index i.
                        drop.Items[i].Attributes["style"] = "color:#0086EF;";
                    }
                }
                catch
                {

                }

            }


            return true;
        }
        return false;
    }

    /// <summary>
    /// Kinds of labelled box built by GetDiv.
    /// </summary>
    public enum TDivs : byte
    {
        cAuthorize = 1,
        cGroup = 2,
        cSupport = 3,

    }

    /// <summary>
    /// Wraps str in a div whose id is "sp" plus a random number from 999 to 9998 and whose CSS
    /// class follows d, with unknown values using bar-authorize; str is inserted without encoding,
    /// so callers must pass markup they have already encoded, and ids may repeat between calls.
    /// </summary>
    public static string GetDiv(string str, TDivs d)
    {
        var x = new Random();
        switch (d)
        {
            case TDivs.cAuthorize:
                return ("<div id=\"sp" + x.Next(999, 9999).ToString() + "\" class=\"bar-authorize\">" + str + "</div>");
            case TDivs.cGroup:
                return ("<div id=\"sp" + x.Next(999, 9999).ToString() + "\" class=\"bar-group\">" + str + "</div>");
            case TDivs.cSupport:
                return ("<div id=\"sp" + x.Next(999, 9999).ToString() + "\" class=\"bar-support\">" + str + "</div>");
            default:
                return ("<div id=\"sp" + x.Next(999, 9999).ToString() + "\" class=\"bar-authorize\">" + str + "</div>");
        }
    }

    /// <summary>
    /// Fixed decimal amounts; readonly, so they cannot change after the type is initialized.
    /// </summary>
    public static readonly decimal RPAdmin = 169.00m;
    public static readonly decimal EEServer = 200.00m;
    public static readonly decimal EEAdmin = 70.00m;
    public static readonly decimal EEClient = 25.00m;
    /// <summary>
    /// Property bag with public getters and setters and no logic of its own.
    /// </summary>
    public class TPay
    {
        public string outlang { get; set; }
        public byte typid { get; set; }
        public int sv { get; set; }
        public int ad { get; set; }
        public int cl { get; set; }
        public decimal amount { get; set; }
        public decimal amountTL { get; set; }    
    }
}
