using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;

namespace LS
{
    /// <summary>The named caches that ~/configuration/Cache/CacheActions.aspx clears.</summary>
    public enum CacheNames
    {
        ADUser,
        Config,
        HDReport,
        NotifRelation,
        TicketType,
        Team,
    }

    /// <summary>The application cache (HttpRuntime.Cache). Every item is kept five minutes under its own key, as
    /// CacheController keeps its items; ClearByName drops one named cache, ClearAll every item.</summary>
    public static class Cache
    {
        public static void ClearAll()
        {
            var keys = new List<string>();
            foreach (DictionaryEntry entry in HttpRuntime.Cache)
                keys.Add((string)entry.Key);
            foreach (string key in keys)
                HttpRuntime.Cache.Remove(key);
        }

        public static void ClearByName(CacheNames name)
        {
            HttpRuntime.Cache.Remove("CacheNames." + name);
        }

        /// <summary>Copies of the items cached under key (loaded by load when absent), by id; the cached dictionary is
        /// the lock.</summary>
        internal static Dictionary<int, T> GetCloned<T>(string key, Func<Dictionary<int, T>> load) where T : LS.Models.CacheModel<T>
        {
            var cached = (Dictionary<int, T>)HttpRuntime.Cache[key];
            if (cached == null)
            {
                cached = load();
                HttpRuntime.Cache.Insert(key, cached, null, DateTime.Now.AddMinutes(5), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            lock (cached)
                return cached.ToDictionary(pair => pair.Key, pair => pair.Value.Clone());
        }
    }
}

// Namespaces that the cache pages of part 048 name only in using lines.
namespace LS.Enums.Product { }
