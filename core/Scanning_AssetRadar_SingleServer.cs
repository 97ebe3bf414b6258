using System;
using System.Linq;
using LS;
using LS.Models;

/// <summary>Code-behind of ~/Scanning/AssetRadar/SingleServer.aspx?servername=, which the Asset Radar page runs
/// in-process: the Asset Radar state of the scan server named (the first server when no name is given; an unknown
/// name has no state and no running service) and the licence. No migration to network discovery is ever started.</summary>
public class Scanning_AssetRadar_SingleServer : NoViewStatePage
{
    public AssetRadarServer SingleServer;
    public License Licence = (License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
    public bool IsMigratingToNetworkDiscovery;

    protected void Page_Load(object sender, EventArgs e)
    {
        string name = Request["servername"];
        var servers = AssetRadarServer.GetAll();
        SingleServer = string.IsNullOrEmpty(name)
            ? servers.FirstOrDefault()
            : servers.FirstOrDefault(s => string.Equals(s.ServerName, name, StringComparison.OrdinalIgnoreCase));
        if (SingleServer == null)
            SingleServer = new AssetRadarServer { ServerName = name ?? "" };
    }
}
