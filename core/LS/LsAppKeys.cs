namespace LS
{
    /// <summary>The console's fixed application values.</summary>
    public static class LsAppKeys
    {
        public enum Key
        {
            /// <summary>Seconds that LS.Utility.CacheGetData keeps data that changes with the console's use.</summary>
            StandardCacheTime,
            /// <summary>Seconds that it keeps data that seldom changes.</summary>
            LongCacheTime,
        }

        public static string GetKey(Key key)
        {
            switch (key)
            {
                case Key.StandardCacheTime: return "60";
                case Key.LongCacheTime: return "600";
                default: return "";
            }
        }
    }
}
