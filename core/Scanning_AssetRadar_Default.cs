using System;
using System.Collections.Generic;
using LS;
using LS.Models;

/// <summary>Code-behind of ~/Scanning/AssetRadar/Default.aspx?server=: the scan servers (tabs when there are several),
/// the one chosen (as the list spells it; else as asked, empty for none) and the licence. No migration to network
/// discovery is ever started, so the page's controls stay usable.</summary>
public class Scanning_AssetRadar_Default : NoViewStatePage
{
    public List<AssetRadarServer> Servers;
    public string ServerName;
    public License Licence = (License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
    public bool IsMigratingToNetworkDiscovery;

    protected void Page_Load(object sender, EventArgs e)
    {
        Servers = AssetRadarServer.GetAll();
        ServerName = Request["server"];
        foreach (AssetRadarServer server in Servers)
            if (string.Equals(server.ServerName, ServerName, StringComparison.OrdinalIgnoreCase))
                ServerName = server.ServerName;
    }
}
