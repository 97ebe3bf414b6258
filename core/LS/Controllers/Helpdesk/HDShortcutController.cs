using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Enums;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk shortcuts, cached by CacheController (CacheItem.HDShortcuts) and handed out as copies.</summary>
    public static class HDShortcutController
    {
        /// <summary>Copies of the cached shortcuts, by id; the cached dictionary is the lock.</summary>
        public static Dictionary<int, HDShortcut> GetClonedCachedShortcuts()
        {
            var cached = (Dictionary<int, HDShortcut>)CacheController.GetFromCache(CacheItem.HDShortcuts);
            lock (cached)
                return cached.ToDictionary(pair => pair.Key, pair => pair.Value.Clone());
        }

        /// <summary>Every shortcut from the database, by id (what CacheController caches).</summary>
        public static Dictionary<int, HDShortcut> LoadAll()
        {
            var shortcuts = new Dictionary<int, HDShortcut>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT shortcutid, effect, [key], code FROM htblshortcuts ORDER BY shortcutid").Rows)
            {
                int id = Convert.ToInt32(row["shortcutid"]);
                shortcuts[id] = new HDShortcut
                {
                    ShortcutID = id,
                    Effect = Convert.ToString(row["effect"]),
                    Key = Convert.ToString(row["key"]),
                    Code = row["code"] == DBNull.Value ? 0 : Convert.ToInt32(row["code"]),
                };
            }
            return shortcuts;
        }
    }
}
