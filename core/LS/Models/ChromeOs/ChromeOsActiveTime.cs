using System;

namespace LS.Models.ChromeOs
{
    /// <summary>How long a Chrome OS device was in use on a day (tblChromeOsActiveTimes); ActiveTime in milliseconds.</summary>
    public class ChromeOsActiveTime
    {
        public DateTime? Date { get; set; }
        public int? ActiveTime { get; set; }
    }
}
