using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models.AutoUpdate
{
    /// <summary>The statuses that an update step can have (tsysautoupdatestatuses: Status, Description, Color).</summary>
    public static class AutoUpdateStatusMethods
    {
        public static List<string> GetAllStatuses()
        {
            var statuses = new List<string>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT Status FROM tsysautoupdatestatuses").Rows)
                statuses.Add(Convert.ToString(row["Status"]));
            return statuses;
        }

        /// <summary>The name shown for the status; the status itself when it has none.</summary>
        public static string GetDescription(string status)
        {
            string description = DB.GetFirstFieldValueString("SELECT Description FROM tsysautoupdatestatuses WHERE Status = @status",
                DB.NewDBParameter("@status", status));
            return string.IsNullOrEmpty(description) ? status : description;
        }

        /// <summary>The CSS colour of the status; empty when it has none.</summary>
        public static string GetColor(string status)
        {
            return DB.GetFirstFieldValueString("SELECT Color FROM tsysautoupdatestatuses WHERE Status = @status",
                DB.NewDBParameter("@status", status));
        }
    }
}
