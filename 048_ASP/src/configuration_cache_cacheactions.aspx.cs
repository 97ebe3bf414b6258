/*
 * Clears cached data on request for users passing the ManageConfiguration check: the action query
 * value picks either a full clear or a clear of one named cache, and the page then writes the name
 * of the call it made.
 */
using System;
using LS;
using LS.Enums;
using LS.Enums.Product;
using System.Web.Caching;

public partial class configuration_Cache_CacheActions : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ManageConfiguration);

        // get action from query string and take action depending on it
        switch ((Request["action"] as string) ?? "")
        {
            case "clearallcaches":
                LS.Cache.ClearAll();
                Response.Write("ClearAll()");
                break;
            // Each named clear writes ClearByName with the cache name, so the response shows which
            // cache was cleared.
            case "clearadusercache":
                LS.Cache.ClearByName(CacheNames.ADUser);
                Response.Write("ClearByName(" + CacheNames.ADUser + ")");
                break;
            case "clearconfigcache":
                LS.Cache.ClearByName(CacheNames.Config);
                Response.Write("ClearByName(" + CacheNames.Config + ")");
                break;
            case "clearhdreportcache":
                LS.Cache.ClearByName(CacheNames.HDReport);
                Response.Write("ClearByName(" + CacheNames.HDReport + ")");
                break;
            case "clearnotifcache":
                LS.Cache.ClearByName(CacheNames.NotifRelation);
                Response.Write("ClearByName(" + CacheNames.NotifRelation + ")");
                break;
            case "cleartickettypecache":
                LS.Cache.ClearByName(CacheNames.TicketType);
                Response.Write("ClearByName(" + CacheNames.TicketType + ")");
                break;
            case "clearteamcache":
                LS.Cache.ClearByName(CacheNames.Team);
                Response.Write("ClearByName(" + CacheNames.Team + ")");
                break;
            default:
                Response.Write("No action found");
                break;
        }
    }
}
