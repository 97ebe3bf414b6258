// Stand-in for the outside hub service that the connected-hubs widget (part 055, LS.HubApiHelper) asks, which cannot
// be had here. Served by the site itself at ~/HubApiStandIn.axd (web.config appSetting HubApiUrl points there): hubs
// connect and disconnect with a POST (action=connect|disconnect, hub=name); action=collect answers
// {"TotalConnectedHubs":["n"]}, the number of hubs connected now, as one value a minute since `from` would start with.
using System;
using System.Collections.Generic;
using System.Web;

namespace HubApiStandIn
{
    public class HubApiHandler : IHttpHandler
    {
        private static readonly HashSet<string> ConnectedHubs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            string action = context.Request["action"], hub = context.Request["hub"];
            context.Response.ContentType = "application/json";
            lock (ConnectedHubs)
            {
                if (context.Request.HttpMethod == "POST" && action == "connect" && !string.IsNullOrEmpty(hub)) ConnectedHubs.Add(hub);
                else if (context.Request.HttpMethod == "POST" && action == "disconnect" && hub != null) ConnectedHubs.Remove(hub);
                else if (action != "collect")
                {
                    context.Response.StatusCode = 400;
                    return;
                }
                context.Response.Write("{\"TotalConnectedHubs\":[\"" + ConnectedHubs.Count + "\"]}");
            }
        }
    }
}
