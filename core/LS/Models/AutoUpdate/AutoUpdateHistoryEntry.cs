using System;

namespace LS.Models.AutoUpdate
{
    /// <summary>One step of an update on one server (tsysautoupdatehistory): the version, the server, what happened and
    /// its status (a status of tsysautoupdatestatuses).</summary>
    public class AutoUpdateHistoryEntry
    {
        public string Version;
        public string Server;
        public string Description;
        public string Status;
        public DateTime Date;
    }
}
