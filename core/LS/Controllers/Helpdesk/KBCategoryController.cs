using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Enums;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The knowledge-base categories, cached by CacheController (CacheItem.KbCategories) and handed out as copies.</summary>
    public static class KBCategoryController
    {
        /// <summary>Copies of the cached categories, by id; the cached dictionary is the lock, as the pages that change it take it.</summary>
        public static Dictionary<int, KBCategory> GetClonedCachedKbCategories()
        {
            var cached = (Dictionary<int, KBCategory>)CacheController.GetFromCache(CacheItem.KbCategories);
            lock (cached)
                return cached.ToDictionary(pair => pair.Key, pair => pair.Value.Clone());
        }

        /// <summary>Every category from the database, by id (what CacheController caches).</summary>
        public static Dictionary<int, KBCategory> LoadAll()
        {
            var categories = new Dictionary<int, KBCategory>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT kbcategoryid, name, useraccess, (SELECT COUNT(*) FROM htblknowledgebase WHERE htblknowledgebase.kbcategoryid = htblknowledgebasecategories.kbcategoryid) AS articlecount FROM htblknowledgebasecategories ORDER BY name").Rows)
            {
                int id = Convert.ToInt32(row["kbcategoryid"]);
                categories[id] = new KBCategory
                {
                    KBCatergoryID = id,
                    Name = Convert.ToString(row["name"]),
                    UserAccess = row["useraccess"] != DBNull.Value && Convert.ToBoolean(row["useraccess"]),
                    ArticleCount = Convert.ToInt32(row["articlecount"]),
                };
            }
            return categories;
        }
    }
}
