/*
 * Builds the ticket sources from htblsources, keyed by sourceid, in a loader delegate handed to
 * Cache.GetCloned under the key CacheItem.HDSources, which decides when the query runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The ticket sources, cached five minutes and handed out as copies.</summary>
    public static class HDSourceController
    {
        public static Dictionary<int, HDSource> GetClonedCachedSources()
        {
            return Cache.GetCloned("CacheItem.HDSources", () =>
            {
                var items = new Dictionary<int, HDSource>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT sourceid, name, icon FROM htblsources ORDER BY sourceid").Rows)
                {
                    int id = Convert.ToInt32(row["sourceid"]);
                    // A NULL name or icon becomes an empty string through Convert.ToString, not
                    // null.
                    items[id] = new HDSource { SourceID = id, Name = Convert.ToString(row["name"]), Icon = Convert.ToString(row["icon"]) };
                }
                return items;
            });
        }
    }
}
