using System;
using System.Collections.Generic;
using System.Web;

/// <summary>"Refresh cache" of the cache start page (~/configuration/Cache/Default.aspx): action=refreshcache with type,
/// the id of the selected tab, drops the cached items that the tab shows, so that they are read anew. Tabs whose items
/// are read from the database on each request have nothing to drop.</summary>
public partial class configuration_Cache_CacheActions
{
    /// <summary>The application cache keys that each tab's items are kept under.</summary>
    private static readonly Dictionary<string, string[]> TabCaches = new Dictionary<string, string[]>
    {
        { "CredentialMappings", new[] { "CacheItem.CredentialMappings" } },
        { "HDReports", new[] { "CacheItem.HDReports" } },
        { "KBCategories", new[] { "CacheItem." + LS.Enums.CacheItem.KbCategories } },
        { "News", new[] { "CacheItem.News" } },
        { "Priorities", new[] { "CacheItem.Priorities" } },
        { "Shortcuts", new[] { "CacheItem." + LS.Enums.CacheItem.HDShortcuts } },
        { "Sources", new[] { "CacheItem.HDSources" } },
        { "States", new[] { "CacheItem.States", "CacheItem.HDStates" } },
        { "Teams", new[] { "CacheNames." + LS.CacheNames.Team } },
        { "TicketTypes", new[] { "CacheNames." + LS.CacheNames.TicketType } },
        { "EmailTemplates", new[] { "CacheItem.EmailTemplates", "CacheItem.HDEmailTemplates" } },
        { "AutoClosingRules", new[] { "CacheItem.AutomaticClosingRules" } },
    };

    protected override void OnLoad(EventArgs e)
    {
        if (Request["action"] != "refreshcache")
        {
            base.OnLoad(e);
            return;
        }
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ManageConfiguration);
        string[] keys;
        if (TabCaches.TryGetValue(Request["type"] ?? "", out keys))
            foreach (string key in keys)
                HttpRuntime.Cache.Remove(key);
        Response.Write("Refreshed(" + HttpUtility.HtmlEncode(Request["type"]) + ")");
    }
}
