using LS.Enums;

namespace LS
{
    public partial class User
    {
        /// <summary>Taken while the session's helpdesk tabs (SessionObjects["filtertabs"]) are read or changed.</summary>
        public readonly object TabsLock = new object();

        /// <summary>The user's date (and time) format in the notation of the moment.js library that the ticket scripts
        /// parse with ("yyyy-MM-dd HH:mm:ss" gives "YYYY-MM-DD HH:mm:ss").</summary>
        public string GetJMoment(DateTimeFormats format)
        {
            string pattern = format == DateTimeFormats.Date ? DateFormat : format == DateTimeFormats.Time ? TimeFormat : DateTimeFormat;
            return pattern.Replace("yyyy", "YYYY").Replace("dd", "DD");
        }
    }
}
