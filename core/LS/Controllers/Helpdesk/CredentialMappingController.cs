/*
 * Lists the mappings from scanning credential names to scan targets, keyed by mapping id. The
 * dictionary is built by one query whenever Cache.GetCloned fills the entry under its key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The scanning credentials' mappings to scan targets, cached five minutes and handed out as copies.</summary>
    public static class CredentialMappingController
    {
        public static Dictionary<int, CredentialMapping> GetClonedCachedCredentialMappings()
        {
            return Cache.GetCloned("CacheItem.CredentialMappings", () =>
            {
                var items = new Dictionary<int, CredentialMapping>();
                // Rows come in mapping id order; a NULL name or target becomes an empty string
                // through Convert.ToString.
                foreach (DataRow row in DB.ExecuteDataset("SELECT CredentialMappingID, CredentialName, Target FROM tsysCredentialMappings ORDER BY CredentialMappingID").Rows)
                {
                    int id = Convert.ToInt32(row["CredentialMappingID"]);
                    items[id] = new CredentialMapping { CredentialMappingID = id, CredentialName = Convert.ToString(row["CredentialName"]), Target = Convert.ToString(row["Target"]) };
                }
                return items;
            });
        }
    }
}
