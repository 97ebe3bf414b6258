namespace LS
{
    public static class AppDataCacheController
    {
        /// <summary>Drops every item of the application cache (web roles, agents, teams ...), so that the next
        /// request reads them anew.</summary>
        public static void ClearAllCache()
        {
            Cache.ClearAll();
        }
    }
}
