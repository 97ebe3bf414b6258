/*
 * Builds the report list from htblreports, keyed by reportid, inside a loader delegate passed to
 * Cache.GetCloned under the key CacheItem.HDReports, which decides when that query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk reports, cached five minutes and handed out as copies.</summary>
    public static class HDReportController
    {
        public static Dictionary<int, HDReport> GetClonedCachedReports()
        {
            return Cache.GetCloned("CacheItem.HDReports", () =>
            {
                var items = new Dictionary<int, HDReport>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT reportid, name, description FROM htblreports ORDER BY reportid").Rows)
                {
                    int id = Convert.ToInt32(row["reportid"]);
                    // Convert.ToString gives an empty string for a NULL name or description, and
                    // indexed assignment keeps the last row if a reportid repeats.
                    items[id] = new HDReport { ReportID = id, Name = Convert.ToString(row["name"]), Description = Convert.ToString(row["description"]) };
                }
                return items;
            });
        }
    }
}
