using System;

namespace LS.Models.AutoUpdate
{
    /// <summary>A version of the console that the scan servers found to install (tsysautoupdateversions).</summary>
    public class AutoUpdateVersion
    {
        public string Version;
        public DateTime? ReleaseDate;
        public string Description;
    }
}
