using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Web;
using Newtonsoft.Json;

namespace LS
{
    /// <summary>The hub service's API, at the address of the appSetting HubApiUrl (a site-relative ~/ address is taken
    /// on this request's host).</summary>
    public static class HubApiHelper
    {
        /// <summary>What the hub service collected since a moment: TotalConnectedHubs, the number of connected hubs (a
        /// value a minute with selectableHubConnectionsPerMinute, the first the latest).</summary>
        public class CollectResult
        {
            public List<string> TotalConnectedHubs = new List<string>();
        }

        public static CollectResult InvokeCollect(DateTime from, bool selectableHubConnectionsPerMinute = false)
        {
            string url = ConfigurationManager.AppSettings["HubApiUrl"];
            if (url.StartsWith("~/"))
                url = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute(url);
            using (var client = new WebClient())
                return JsonConvert.DeserializeObject<CollectResult>(client.DownloadString(url + "?action=collect&from=" +
                    Uri.EscapeDataString(from.ToString("s")) + "&selectableHubConnectionsPerMinute=" + selectableHubConnectionsPerMinute.ToString().ToLowerInvariant()));
        }
    }
}
