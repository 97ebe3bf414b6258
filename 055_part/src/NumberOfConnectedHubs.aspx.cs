/*
 * Reads the connected-hub total from a cached hub API collect call and stores it in Count.
 */
using System;
using System.Collections.Generic;
using System.Web;
using LS;

public partial class Widgets_NumberOfConnectedHubs : WidgetPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        List<string> cachedHubs = ObjectCache.Value<string>("hubapi:", LS.Enums.Cacheable.SlidingMedium, delegate {
            return HubApiHelper.InvokeCollect(new DateTime(1970, 1, 1), selectableHubConnectionsPerMinute: true).TotalConnectedHubs;
        });

        // int.Parse throws if the first entry isn't a whole number, and indexing throws on an
        // empty list.
        Count = int.Parse(cachedHubs[0]);
    }
}
