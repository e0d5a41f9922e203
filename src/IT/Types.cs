/*
 * Holds fixed lookup tables as lists of small Id/Name records, plus the TAuthorize permission
 * enum. Each Get method builds a fresh list on every call, so callers may change the result
 * without affecting anyone else. Some names are literal text, and others are read from the
 * Language class at call time. Ids carry the meaning: several lists put a 0 or -1 "all" or
 * "Selected" entry ahead of the real values, and the Authorize list reuses TAuthorize numbers.
 * EmptyChart fills a list the caller passes in with random placeholder slices instead of returning
 * a new one.
 */
using IT.Data;
using IT.Resources;
using System;
using System.Collections.Generic;
using System.Web;

namespace IT
{
    /// <summary>
    /// Acts only as a container: every nested type is public, every method is static and there is
    /// no instance state, so nothing here needs constructing.
    /// </summary>
    public class Types
    {
        /// <summary>
        /// Clase definition tipos Time
        /// </summary>
        public class TTime
        {
            /// <summary>
            /// Declaracion Id
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Clase definition tipos Logs
        /// </summary>
        public class TLogs
        {
            /// <summary>
            /// Declaracion Id
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Clase definition tipos Drive
        /// </summary>
        public class Drive
        {
            /// <summary>
            /// Declaracion Id
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Clase definition tipos Days
        /// </summary>
        public class Days
        {
            /// <summary>
            /// Declaracion Id
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Clase definition tipos Authorize
        /// </summary>
        public class Authorize
        {
            /// <summary>
            /// Declaracion Id
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Clase definition tipos Support
        /// </summary>
        public class Support
        {
            /// <summary>
            /// Declaracion Id
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Clase definition tipos ChartPie
        /// </summary>
        public class ChartPie
        {
            /// <summary>
            /// Declaracion label
            /// </summary>
            public string label { get; set; }

            /// <summary>
            /// Declaracion value
            /// </summary>
            public long value { get; set; }
        }

        /// <summary>
        /// Clase definition tipos Press
        /// </summary>
        public class Press
        {
            /// <summary>
            /// Declaracion Nombre
            /// </summary>
            public string Name { get; set; }
        }

        /// <summary>
        /// Metodo GetTime
        /// </summary>
        /// <returns>retorn List<TTime></returns>
        public static List<TTime> GetTime()
        {
            // Builds ninety-six quarter-hour slots covering one day. Id counts quarters since
            // midnight, so minutes = Id × 15, and the label is that value written as HH:mm.
            List<TTime> Lista = new List<TTime>();

            // Worked example: Id 38 gives 38 × 15 = 570 minutes, which is 9 hours 30 minutes and
            // matches the "09:30" entry. The last entry, Id 95, is 1425 minutes, or 23:45, so the
            // midnight that ends the day has no slot of its own.
            Lista.Add(new TTime { Id = 0, Name = "00:00" });
            Lista.Add(new TTime { Id = 1, Name = "00:15" });
            Lista.Add(new TTime { Id = 2, Name = "00:30" });
            Lista.Add(new TTime { Id = 3, Name = "00:45" });

            Lista.Add(new TTime { Id = 4, Name = "01:00" });
            Lista.Add(new TTime { Id = 5, Name = "01:15" });
            Lista.Add(new TTime { Id = 6, Name = "01:30" });
            Lista.Add(new TTime { Id = 7, Name = "01:45" });

            Lista.Add(new TTime { Id = 8, Name = "02:00" });
            Lista.Add(new TTime { Id = 9, Name = "02:15" });
            Lista.Add(new TTime { Id = 10, Name = "02:30" });
            Lista.Add(new TTime { Id = 11, Name = "02:45" });

            Lista.Add(new TTime { Id = 12, Name = "03:00" });
            Lista.Add(new TTime { Id = 13, Name = "03:15" });
            Lista.Add(new TTime { Id = 14, Name = "03:30" });
            Lista.Add(new TTime { Id = 15, Name = "03:45" });

            Lista.Add(new TTime { Id = 16, Name = "04:00" });
            Lista.Add(new TTime { Id = 17, Name = "04:15" });
            Lista.Add(new TTime { Id = 18, Name = "04:30" });
            Lista.Add(new TTime { Id = 19, Name = "04:45" });

            Lista.Add(new TTime { Id = 20, Name = "05:00" });
            Lista.Add(new TTime { Id = 21, Name = "05:15" });
            Lista.Add(new TTime { Id = 22, Name = "05:30" });
            Lista.Add(new TTime { Id = 23, Name = "05:45" });

            Lista.Add(new TTime { Id = 24, Name = "06:00" });
            Lista.Add(new TTime { Id = 25, Name = "06:15" });
            Lista.Add(new TTime { Id = 26, Name = "06:30" });
            Lista.Add(new TTime { Id = 27, Name = "06:45" });

            Lista.Add(new TTime { Id = 28, Name = "07:00" });
            Lista.Add(new TTime { Id = 29, Name = "07:15" });
            Lista.Add(new TTime { Id = 30, Name = "07:30" });
            Lista.Add(new TTime { Id = 31, Name = "07:45" });

            Lista.Add(new TTime { Id = 32, Name = "08:00" });
            Lista.Add(new TTime { Id = 33, Name = "08:15" });
            Lista.Add(new TTime { Id = 34, Name = "08:30" });
            Lista.Add(new TTime { Id = 35, Name = "08:45" });

            Lista.Add(new TTime { Id = 36, Name = "09:00" });
            Lista.Add(new TTime { Id = 37, Name = "09:15" });
            Lista.Add(new TTime { Id = 38, Name = "09:30" });
            Lista.Add(new TTime { Id = 39, Name = "09:45" });

            Lista.Add(new TTime { Id = 40, Name = "10:00" });
            Lista.Add(new TTime { Id = 41, Name = "10:15" });
            Lista.Add(new TTime { Id = 42, Name = "10:30" });
            Lista.Add(new TTime { Id = 43, Name = "10:45" });

            Lista.Add(new TTime { Id = 44, Name = "11:00" });
            Lista.Add(new TTime { Id = 45, Name = "11:15" });
            Lista.Add(new TTime { Id = 46, Name = "11:30" });
            Lista.Add(new TTime { Id = 47, Name = "11:45" });

            Lista.Add(new TTime { Id = 48, Name = "12:00" });
            Lista.Add(new TTime { Id = 49, Name = "12:15" });
            Lista.Add(new TTime { Id = 50, Name = "12:30" });
            Lista.Add(new TTime { Id = 51, Name = "12:45" });

            Lista.Add(new TTime { Id = 52, Name = "13:00" });
            Lista.Add(new TTime { Id = 53, Name = "13:15" });
            Lista.Add(new TTime { Id = 54, Name = "13:30" });
            Lista.Add(new TTime { Id = 55, Name = "13:45" });

            Lista.Add(new TTime { Id = 56, Name = "14:00" });
            Lista.Add(new TTime { Id = 57, Name = "14:15" });
            Lista.Add(new TTime { Id = 58, Name = "14:30" });
            Lista.Add(new TTime { Id = 59, Name = "14:45" });

            Lista.Add(new TTime { Id = 60, Name = "15:00" });
            Lista.Add(new TTime { Id = 61, Name = "15:15" });
            Lista.Add(new TTime { Id = 62, Name = "15:30" });
            Lista.Add(new TTime { Id = 63, Name = "15:45" });

            Lista.Add(new TTime { Id = 64, Name = "16:00" });
            Lista.Add(new TTime { Id = 65, Name = "16:15" });
            Lista.Add(new TTime { Id = 66, Name = "16:30" });
            Lista.Add(new TTime { Id = 67, Name = "16:45" });

            Lista.Add(new TTime { Id = 68, Name = "17:00" });
            Lista.Add(new TTime { Id = 69, Name = "17:15" });
            Lista.Add(new TTime { Id = 70, Name = "17:30" });
            Lista.Add(new TTime { Id = 71, Name = "17:45" });

            Lista.Add(new TTime { Id = 72, Name = "18:00" });
            Lista.Add(new TTime { Id = 73, Name = "18:15" });
            Lista.Add(new TTime { Id = 74, Name = "18:30" });
            Lista.Add(new TTime { Id = 75, Name = "18:45" });

            Lista.Add(new TTime { Id = 76, Name = "19:00" });
            Lista.Add(new TTime { Id = 77, Name = "19:15" });
            Lista.Add(new TTime { Id = 78, Name = "19:30" });
            Lista.Add(new TTime { Id = 79, Name = "19:45" });

            Lista.Add(new TTime { Id = 80, Name = "20:00" });
            Lista.Add(new TTime { Id = 81, Name = "20:15" });
            Lista.Add(new TTime { Id = 82, Name = "20:30" });
            Lista.Add(new TTime { Id = 83, Name = "20:45" });

            Lista.Add(new TTime { Id = 84, Name = "21:00" });
            Lista.Add(new TTime { Id = 85, Name = "21:15" });
            Lista.Add(new TTime { Id = 86, Name = "21:30" });
            Lista.Add(new TTime { Id = 87, Name = "21:45" });

            Lista.Add(new TTime { Id = 88, Name = "22:00" });
            Lista.Add(new TTime { Id = 89, Name = "22:15" });
            Lista.Add(new TTime { Id = 90, Name = "22:30" });
            Lista.Add(new TTime { Id = 91, Name = "22:45" });

            Lista.Add(new TTime { Id = 92, Name = "23:00" });
            Lista.Add(new TTime { Id = 93, Name = "23:15" });
            Lista.Add(new TTime { Id = 94, Name = "23:30" });
            Lista.Add(new TTime { Id = 95, Name = "23:45" });

            // Entries are added in ascending Id order starting at 0, so the list index equals the
            // Id for every slot.
            return Lista;
        }

        /// <summary>
        /// Metodo GetDriveList
        /// </summary>
        /// <returns>retorn List<Drive></returns>
        public static List<Drive> GetDriveList()
        {
            // Entry -1 is a catch-all placed first. Every other Id is the letter's offset from A,
            // so the letter is 'A' + Id: for example, Id 2 gives 'C' and Id 25 gives 'Z'.
            List<Drive> Lista = new List<Drive>();
            // "All list" is literal English text, unlike the day, authorize and support lists,
            // whose names come from Language.
            Lista.Add(new Drive { Id = -1, Name = "All list" });
            Lista.Add(new Drive { Id = 0, Name = "A" });
            Lista.Add(new Drive { Id = 1, Name = "B" });
            Lista.Add(new Drive { Id = 2, Name = "C" });
            Lista.Add(new Drive { Id = 3, Name = "D" });
            Lista.Add(new Drive { Id = 4, Name = "E" });
            Lista.Add(new Drive { Id = 5, Name = "F" });
            Lista.Add(new Drive { Id = 6, Name = "G" });
            Lista.Add(new Drive { Id = 7, Name = "H" });
            Lista.Add(new Drive { Id = 8, Name = "I" });
            Lista.Add(new Drive { Id = 9, Name = "J" });
            Lista.Add(new Drive { Id = 10, Name = "K" });
            Lista.Add(new Drive { Id = 11, Name = "L" });
            Lista.Add(new Drive { Id = 12, Name = "M" });
            Lista.Add(new Drive { Id = 13, Name = "N" });
            Lista.Add(new Drive { Id = 14, Name = "O" });
            Lista.Add(new Drive { Id = 15, Name = "P" });
            Lista.Add(new Drive { Id = 16, Name = "Q" });
            Lista.Add(new Drive { Id = 17, Name = "R" });
            Lista.Add(new Drive { Id = 18, Name = "S" });
            Lista.Add(new Drive { Id = 19, Name = "T" });
            Lista.Add(new Drive { Id = 20, Name = "U" });
            Lista.Add(new Drive { Id = 21, Name = "V" });
            Lista.Add(new Drive { Id = 22, Name = "W" });
            Lista.Add(new Drive { Id = 23, Name = "X" });
            Lista.Add(new Drive { Id = 24, Name = "Y" });
            Lista.Add(new Drive { Id = 25, Name = "Z" });
            // The list holds 27 entries. Because of the leading -1 entry, the list index is Id +
            // 1, not Id.
            return Lista;
        }

        /// <summary>
        /// Metodo GetLogs
        /// </summary>
        /// <returns>retorn List<TLogs></returns>
        public static List<TLogs> GetLogs()
        {
            // Id 0 is a "Selected" placeholder, web entries use Ids 1 to 8 and application entries
            // use 20 to 24. No entry has an Id from 9 to 19, so index and Id coincide only up to
            // 8.
            List<TLogs> Lista = new List<TLogs>();
            // Like every log name in this list, the placeholder is literal English and is not read
            // from Language.
            Lista.Add(new TLogs { Id = 0, Name = "Selected" });
            //Web
            Lista.Add(new TLogs { Id = 1, Name = "Web Logs" });
            Lista.Add(new TLogs { Id = 2, Name = "Web Register" });
            Lista.Add(new TLogs { Id = 3, Name = "Web Login" });
            Lista.Add(new TLogs { Id = 4, Name = "Web Logout" });
            Lista.Add(new TLogs { Id = 5, Name = "Web Phone" });
            Lista.Add(new TLogs { Id = 6, Name = "Web Phone Activation" });
            Lista.Add(new TLogs { Id = 7, Name = "Web Phone ReActivation" });
            Lista.Add(new TLogs { Id = 8, Name = "Web Pay" });
            //App
            Lista.Add(new TLogs { Id = 20, Name = "App Log" });
            Lista.Add(new TLogs { Id = 21, Name = "App Register" });
            Lista.Add(new TLogs { Id = 22, Name = "App Login" });
            Lista.Add(new TLogs { Id = 23, Name = "App Logout" });
            Lista.Add(new TLogs { Id = 24, Name = "App Update" });
            // The list holds fourteen entries: one placeholder, eight web entries and five
            // application entries.
            return Lista;
        }

        /// <summary>
        /// Metodo GetDays
        /// </summary>
        /// <returns>retorn List<Days></returns>
        public static List<Days> GetDays()
        {
            // Id 0 is a placeholder, and weekdays run from Monday = 1 to Sunday = 7. This differs
            // from System.DayOfWeek, where Sunday is 0 and Saturday is 6, so converting takes more
            // than a cast: Sunday maps from 0 to 7, and the other days keep their numbers.
            List<Days> Lista = new List<Days>();
            Lista.Add(new Days { Id = 0, Name = "Selected" });
            // Day names are fetched from Language every time the method runs, so the list reflects
            // whatever those properties return at that moment; only the placeholder text is fixed.
            Lista.Add(new Days { Id = 1, Name = Language.Global_Day_Monday });
            Lista.Add(new Days { Id = 2, Name = Language.Global_Day_Tuesday });
            Lista.Add(new Days { Id = 3, Name = Language.Global_Day_Wednesday });
            Lista.Add(new Days { Id = 4, Name = Language.Global_Day_Thursday });
            Lista.Add(new Days { Id = 5, Name = Language.Global_Day_Friday });
            Lista.Add(new Days { Id = 6, Name = Language.Global_Day_Saturday });
            Lista.Add(new Days { Id = 7, Name = Language.Global_Day_Sunday });
            // The list holds eight entries in Id order, so the index equals the Id throughout.
            return Lista;
        }

        /// <summary>
        /// Metodo GetAuthorize
        /// </summary>
        /// <returns>retorn List<Authorize></returns>
        /// auRemote 1
        /// auScreenView 2
        /// auFile 4
        /// auCommand 5
        /// auControl 6
        /// auSupport 12
        public static List<Authorize> GetAuthorize()
        {
            // Only six of the eighteen TAuthorize members are offered. Their Ids equal the byte
            // values of the same-named enum members, so a chosen Id casts directly to TAuthorize.
            // Values between them, such as 3 (auRecordView), have no entry.
            List<Authorize> Lista = new List<Authorize>();
            Lista.Add(new Authorize { Id = 1, Name = Language.Type_auRemote });
            Lista.Add(new Authorize { Id = 2, Name = Language.Type_auScreenView });
            Lista.Add(new Authorize { Id = 4, Name = Language.Type_auFile });
            Lista.Add(new Authorize { Id = 5, Name = Language.Type_auCommand });
            Lista.Add(new Authorize { Id = 6, Name = Language.Type_auControl });
            Lista.Add(new Authorize { Id = 12, Name = Language.Type_auSupport });
            // Ids ascend but are not contiguous, so entries must be looked up by Id, not by
            // position.
            return Lista;
        }

        /// <summary>
        /// Metodo GetSupport
        /// </summary>
        /// <returns>retorn List<Support></returns>
        public static List<Support> GetSupport()
        {
            // Id 0 stands for all statuses, and Ids 1 to 7 are individual statuses whose text
            // comes from Language. The index equals the Id across all eight entries.
            List<Support> Lista = new List<Support>();
            Lista.Add(new Support { Id = 0, Name = "All" });
            Lista.Add(new Support { Id = 1, Name = Language.Type_New });
            Lista.Add(new Support { Id = 2, Name = Language.Type_Pending });
            Lista.Add(new Support { Id = 3, Name = Language.Type_Open });
            Lista.Add(new Support { Id = 4, Name = Language.Type_Transfer });
            Lista.Add(new Support { Id = 5, Name = Language.Type_Suspended });
            Lista.Add(new Support { Id = 6, Name = Language.Type_Complate });
            Lista.Add(new Support { Id = 7, Name = Language.Type_Close });
            // The list always holds exactly eight entries, with Ids 0 to 7 in order.
            return Lista;
        }

        /// <summary>
        /// Metodo EmptyChart
        /// </summary>
        /// <param name="dataList">retorn List<ChartPie></param>
        public static void EmptyChart(List<ChartPie> dataList)
        {
            // Appends five slices instead of replacing the list, so any entries already present
            // stay ahead of them. A null list throws NullReferenceException on the first Add.
            Random rnd = new Random();
            // The upper bound of Random.Next is exclusive, so each value lies between its lower
            // bound and 9998. The lower bound rises by 100 per slice: for example, "Empty 3" gets
            // a value from 300 to 9998.
            dataList.Add(new ChartPie() { label = "Empty 1", value = rnd.Next(100, 9999) });
            dataList.Add(new ChartPie() { label = "Empty 2", value = rnd.Next(200, 9999) });
            dataList.Add(new ChartPie() { label = "Empty 3", value = rnd.Next(300, 9999) });
            dataList.Add(new ChartPie() { label = "Empty 4", value = rnd.Next(400, 9999) });
            // The last slice ranges from 500 to 9998, so any of the five can turn out largest. All
            // five are always added, so the list grows by exactly five.
            dataList.Add(new ChartPie() { label = "Empty 5", value = rnd.Next(500, 9999) });
        }

        /// <summary>
        /// Metodo GetPress
        /// </summary>
        /// <returns>retorn List<Press></returns>
        public static List<Press> GetPress()
        {
            // Builds a list of bracketed key names with no Id, so an entry can be identified only
            // by its text or its position. The list holds 57 entries.
            List<Press> Lista = new List<Press>();
            // Names are exact strings that include the brackets and any inner space, as in "[Pg
            // Up]" and "[Oem Clear]". Any comparison against them must use the same spelling.
            Lista.Add(new Press { Name = "[LClick]" });
            Lista.Add(new Press { Name = "[RClick]" });
            Lista.Add(new Press { Name = "[Cancel]" });
            Lista.Add(new Press { Name = "[MClick]" });
            Lista.Add(new Press { Name = "[Back]" });
            Lista.Add(new Press { Name = "[Tab]" });
            Lista.Add(new Press { Name = "[Clear]" });
            Lista.Add(new Press { Name = "[Shift]" });
            Lista.Add(new Press { Name = "[Ctrl]" });
            Lista.Add(new Press { Name = "[Alt]" });
            Lista.Add(new Press { Name = "[Pause]" });
            Lista.Add(new Press { Name = "[CapsLock]" });
            Lista.Add(new Press { Name = "[Esc]" });
            Lista.Add(new Press { Name = "[Space]" });
            Lista.Add(new Press { Name = "[Pg Up]" });
            Lista.Add(new Press { Name = "[Pg Down]" });
            Lista.Add(new Press { Name = "[End]" });
            Lista.Add(new Press { Name = "[Home]" });
            Lista.Add(new Press { Name = "[Left]" });
            Lista.Add(new Press { Name = "[Up]" });
            Lista.Add(new Press { Name = "[Right]" });
            Lista.Add(new Press { Name = "[Down]" });
            Lista.Add(new Press { Name = "[Select]" });
            Lista.Add(new Press { Name = "[Print]" });
            Lista.Add(new Press { Name = "[Execute]" });
            Lista.Add(new Press { Name = "[Snapshot]" });
            Lista.Add(new Press { Name = "[Insert]" });
            Lista.Add(new Press { Name = "[Delete]" });
            Lista.Add(new Press { Name = "[Help]" });
            Lista.Add(new Press { Name = "[LWin]" });
            Lista.Add(new Press { Name = "[RWin]" });
            Lista.Add(new Press { Name = "[Apps]" });
            Lista.Add(new Press { Name = "[NumPad]" });
            Lista.Add(new Press { Name = "[Multiply]" });
            Lista.Add(new Press { Name = "[Add]" });
            Lista.Add(new Press { Name = "[Separator]" });
            Lista.Add(new Press { Name = "[Subtract]" });
            Lista.Add(new Press { Name = "[Decimal]" });
            Lista.Add(new Press { Name = "[Divide]" });
            Lista.Add(new Press { Name = "[NumLock]" });
            Lista.Add(new Press { Name = "[Scroll]" });
            Lista.Add(new Press { Name = "[LShift]" });
            Lista.Add(new Press { Name = "[RShift]" });
            Lista.Add(new Press { Name = "[LCtrl]" });
            Lista.Add(new Press { Name = "[RCtrl]" });
            Lista.Add(new Press { Name = "[LAlt]" });
            Lista.Add(new Press { Name = "[RAlt]" });
            Lista.Add(new Press { Name = "[ProcessKey]" });
            Lista.Add(new Press { Name = "[Attn]" });
            Lista.Add(new Press { Name = "[CrSel]" });
            Lista.Add(new Press { Name = "[ExSel]" });
            Lista.Add(new Press { Name = "[ErEof]" });
            Lista.Add(new Press { Name = "[Play]" });
            Lista.Add(new Press { Name = "[Zoom]" });
            Lista.Add(new Press { Name = "[NoName]" });
            Lista.Add(new Press { Name = "[Pa1]" });
            // This is the only entry besides "[Pg Up]" and "[Pg Down]" whose name contains a
            // space.
            Lista.Add(new Press { Name = "[Oem Clear]" });
            return Lista;
        }

        /// <summary>
        /// auEmpty 0
        /// auRemote 1
        /// auScreenView 2
        /// auRecordView 3
        /// auFile 4
        /// auCommand 5
        /// auControl 6
        /// auManager 7
        /// auRules 8
        /// auProtection 9
        /// auActivities 10
        /// auReport 11
        /// auSupport 12
        /// auInventory 13
        /// auInstallation 14
        /// auLogs 15
        /// auSetup 16
        /// auSetting 17
        /// </summary>
        public enum TAuthorize : byte
        {
            /// <summary>
            /// The enum is stored as a byte. auEmpty is pinned to 0, and each following member
            /// takes the previous value plus one, so the trailing number comments stay accurate
            /// only while the order is unchanged.
            /// </summary>
            auEmpty = 0,
            /// <summary>
            /// Inserting or reordering a member renumbers every member after it. That would break
            /// the GetAuthorize Ids, which equal these values.
            /// </summary>
            auRemote,//1
            auScreenView,//2
            auRecordView,//3
            auFile,//4
            auCommand,//5
            auControl,//6
            auManager,//7
            auRules,//8
            auProtection,//9
            auActivities,//10
            auReport,//11
            /// <summary>
            /// auSupport is 12, the highest value that GetAuthorize offers.
            /// </summary>
            auSupport,//12
            auInventory,//13
            auInstallation,//14
            auLogs,//15
            auSetup,//16
            /// <summary>
            /// auSetting is 17, the largest value and well inside the byte range.
            /// </summary>
            auSetting//17
        };
    }
}
