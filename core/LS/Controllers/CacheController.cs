/*
 * Loads the console's license, languages, knowledge-base categories and helpdesk shortcuts on
 * first request. Each one is then kept in HttpRuntime.Cache for five minutes from the time it was
 * loaded.
 */
using System;
using System.Web;
using System.Web.Caching;
using LS.Enums;

namespace LS.Controllers
{
    /// <summary>Items that the console keeps in the application cache, loaded on first use.</summary>
    public static class CacheController
    {
        public static object GetFromCache(CacheItem item)
        {
            // The enum name forms the key, e.g. CacheItem.Languages gives "CacheItem.Languages".
            string key = "CacheItem." + item;
            object value = HttpRuntime.Cache[key];
            if (value == null)
            {
                value = Load(item);
                // The expiry is absolute with no sliding, so reads do not extend it; two requests
                // that miss at once both load, and the later Insert replaces the earlier one.
                HttpRuntime.Cache.Insert(key, value, null, DateTime.Now.AddMinutes(5), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            return value;
        }

        private static object Load(CacheItem item)
        {
            switch (item)
            {
                case CacheItem.License: return License.Load();
                case CacheItem.Languages: return LS.Models.LanguageModel.LoadAll();
                case CacheItem.KbCategories: return LS.Controllers.Helpdesk.KBCategoryController.LoadAll();
                case CacheItem.HDShortcuts: return LS.Controllers.Helpdesk.HDShortcutController.LoadAll();
                // An unknown value throws before anything is cached.
                default: throw new ArgumentOutOfRangeException(nameof(item));
            }
        }
    }
}
