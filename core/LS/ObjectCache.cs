using System;
using System.Collections.Generic;
using System.Web;
using LS.Enums;

namespace LS
{
    /// <summary>Values kept in the application cache (HttpRuntime.Cache) under their key, for as many minutes after their
    /// last read as the Cacheable says; load makes them when absent.</summary>
    public static class ObjectCache
    {
        public static List<T> Value<T>(string key, Cacheable cacheable, Func<List<T>> load)
        {
            var value = HttpRuntime.Cache[key] as List<T>;
            if (value == null)
            {
                value = load();
                HttpRuntime.Cache.Insert(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes((int)cacheable));
            }
            return value;
        }
    }
}
