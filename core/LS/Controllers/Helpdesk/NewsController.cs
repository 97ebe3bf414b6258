using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Caching;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk news items, kept in the application cache for five minutes (as CacheController keeps its
    /// items) and handed out as copies.</summary>
    public static class NewsController
    {
        private const string CacheKey = "CacheItem.News";

        /// <summary>Copies of the cached news items, by id; the cached dictionary is the lock.</summary>
        public static Dictionary<int, News> GetClonedCachedNews()
        {
            var cached = (Dictionary<int, News>)HttpRuntime.Cache[CacheKey];
            if (cached == null)
            {
                cached = LoadAll();
                HttpRuntime.Cache.Insert(CacheKey, cached, null, DateTime.Now.AddMinutes(5), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            lock (cached)
                return cached.ToDictionary(pair => pair.Key, pair => pair.Value.Clone());
        }

        /// <summary>Every news item from the database, by id.</summary>
        public static Dictionary<int, News> LoadAll()
        {
            var news = new Dictionary<int, News>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT newsid, type, text, enabled FROM htblnews ORDER BY newsid").Rows)
            {
                int id = Convert.ToInt32(row["newsid"]);
                news[id] = new News
                {
                    NewsID = id,
                    Type = Utils.FixDbNull<int>(row["type"]),
                    Text = Convert.ToString(row["text"]),
                    Enabled = Utils.FixDbNull<bool>(row["enabled"]),
                };
            }
            return news;
        }
    }
}
