using System;
using System.Collections.Generic;
using System.Data;
using LS.Enums;

namespace LS
{
    /// <summary>The user's own settings, as ~/usersettings.aspx shows and saves them: the date format, first weekday,
    /// language, note sorting and "don't send helpdesk e-mails" of htblusers, and an agent's default ticket sort of
    /// htblagents. Dates are stored as a pattern of {YEAR}, {MONTH} and {DAY} (as htblagents.dateformat holds them).</summary>
    public partial class User
    {
        public Language Lang = Language.English;
        /// <summary>The first day of the week, numbered as DayOfWeek (Sunday 0).</summary>
        public int Firstdayofweek = 1;
        public bool SortAscending;
        /// <summary>An agent's default ticket sort: the column's number, then 0 for ascending or 1 for descending.</summary>
        public string TicketsSort = "";
        public bool NoMailAsUser;
        public string TimeFormat = "HH:mm:ss";

        /// <summary>The date formats a user may choose, by the number that the settings form posts.</summary>
        public Dictionary<int, string> AcceptedDateFormats = new Dictionary<int, string>
        {
            { 1, "yyyy-MM-dd" },
            { 2, "dd-MM-yyyy" },
            { 3, "MM-dd-yyyy" },
            { 4, "yyyy/MM/dd" },
            { 5, "dd/MM/yyyy" },
            { 6, "MM/dd/yyyy" },
            { 7, "yyyy.MM.dd" },
            { 8, "dd.MM.yyyy" },
            { 9, "MM.dd.yyyy" },
        };

        /// <summary>The date format for the jQuery UI datepicker.</summary>
        public string JDateFormat
        {
            get { return DateFormat.Replace("yyyy", "yy").Replace("MM", "mm"); }
        }

        /// <summary>Reads the settings of the user (UserId, AgentId known).</summary>
        internal void LoadSettings()
        {
            DataTable row = DB.ExecuteDataset("SELECT dateformat, [language], firstdayofweek, sortascending, nomail FROM htblusers WHERE userid = @userId",
                DB.NewDBParameter("@userId", UserId));
            if (row.Rows.Count == 0) return;
            if (row.Rows[0]["dateformat"] != DBNull.Value) SetDateFormat(row.Rows[0]["dateformat"].ToString());
            if (row.Rows[0]["language"] != DBNull.Value) Lang = (Language)Convert.ToInt32(row.Rows[0]["language"]);
            if (row.Rows[0]["firstdayofweek"] != DBNull.Value) Firstdayofweek = Convert.ToInt32(row.Rows[0]["firstdayofweek"]);
            SortAscending = row.Rows[0]["sortascending"] != DBNull.Value && Convert.ToBoolean(row.Rows[0]["sortascending"]);
            NoMailAsUser = row.Rows[0]["nomail"] != DBNull.Value && Convert.ToBoolean(row.Rows[0]["nomail"]);
            if (IsAgent())
                TicketsSort = Convert.ToString(DB.ExecuteScalar("SELECT ticketssort FROM htblagents WHERE agentid = @agentId",
                    DB.NewDBParameter("@agentId", AgentId)) ?? "");
        }

        /// <summary>Takes a stored pattern ("{YEAR}-{MONTH}-{DAY}") as the user's date format.</summary>
        internal void SetDateFormat(string pattern)
        {
            DateFormat = pattern.Replace("{YEAR}", "yyyy").Replace("{MONTH}", "MM").Replace("{DAY}", "dd");
            DateTimeFormat = DateFormat + " " + TimeFormat;
        }

        /// <summary>The stored pattern of a date format ("yyyy-MM-dd" gives "{YEAR}-{MONTH}-{DAY}").</summary>
        internal static string DateFormatPattern(string format)
        {
            return format.Replace("yyyy", "{YEAR}").Replace("MM", "{MONTH}").Replace("dd", "{DAY}");
        }
    }
}
