using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using LS;
using LS.Enums;
using LS.Models;
using Newtonsoft.Json;

/// <summary>~/Scanning/AssetRadar/AssetRadarActions.aspx, the server half of one scan server's Asset Radar settings
/// (~/Scanning/AssetRadar/SingleServer.aspx, part 035). getdataforservers&amp;servername= answers the page's poll with
/// JSON {Error, Emsg, Columns: [server], ReturnValues: {server: state}}, the state's flags as '0'/'1' and the mode
/// (IsAssetRadarEnabled) as a number. The changes, each answered with JSON {Error, Emsg}, are the page's licensed
/// controls and are refused while the licence opens no features: enableassetradar (servername, mode 0 disabled, 1
/// logging only, 2 enabled; enableinterfaces=1 also turns on every interface not described as loopback),
/// enableassetradarinterfaces (servername, enabled: all interfaces on but the loopback ones, or all off),
/// enableassetradarinterface (interfaceid, enabled), and checkcompatibility and installdriver (servername), which ask
/// the server's scanning service for the check or the driver install and are refused while that service is down.</summary>
public class Scanning_AssetRadar_AssetRadarActions : NoViewStatePage
{
    public Scanning_AssetRadar_AssetRadarActions()
    {
        AppRelativeVirtualPath = "~/Scanning/AssetRadar/AssetRadarActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        object answer = Request["action"] == "getdataforservers" ? State(Request["servername"] ?? "") : Change(Request["action"]);
        if (answer != null) Response.Write(JsonConvert.SerializeObject(answer));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }

    static object State(string name)
    {
        AssetRadarServer server = AssetRadarServer.GetAll().FirstOrDefault(s => string.Equals(s.ServerName, name, StringComparison.OrdinalIgnoreCase));
        if (server == null) return new { Error = true, Emsg = "Unknown scanserver " + name + "." };
        string Flag(bool value) => value ? "1" : "0";
        var state = new Dictionary<string, object>
        {
            ["IsServiceRunning"] = Flag(server.IsServiceRunning),
            ["IsAssetRadarEnabled"] = server.IsAssetRadarEnabled,
            ["IsAssetRadarCompatible"] = Flag(server.IsAssetRadarCompatible),
            ["AssetRadarCompatibleLastScanned"] = server.AssetRadarCompatibleLastScanned.HasValue
                ? server.AssetRadarCompatibleLastScanned.Value.ToString(LS.User.Current().DateTimeFormat) : "",
            ["CheckAssetRadarCompatibilityNow"] = Flag(server.CheckAssetRadarCompatibilityNow),
            ["InstallAssetRadarDriverNow"] = Flag(server.InstallAssetRadarDriverNow),
        };
        return new { Error = false, Emsg = "", Columns = new[] { name }, ReturnValues = new Dictionary<string, object> { [name] = state } };
    }

    object Change(string action)
    {
        var actions = new[] { "enableassetradar", "enableassetradarinterfaces", "enableassetradarinterface", "checkcompatibility", "installdriver" };
        if (!actions.Contains(action)) return null;
        if (!((License)LS.Controllers.CacheController.GetFromCache(CacheItem.License)).HasAccessToFeatures())
            return new { Error = true, Emsg = "Asset Radar is not included in your license." };
        string server = Request["servername"] ?? "";
        const string allButLoopback = "UPDATE tsysAssetRadarInterfaces SET Enabled = 1 WHERE Servername = @server AND COALESCE(Description, '') NOT LIKE '%loopback%'";
        switch (action)
        {
            case "enableassetradar":
                int mode;
                if (!int.TryParse(Request["mode"], out mode) || mode < 0 || mode > 2) return new { Error = true, Emsg = "Unknown Asset Radar mode." };
                DB.ExecuteSQL("UPDATE tsysasservers SET IsAssetRadarEnabled = @mode WHERE servername = @server",
                    DB.NewDBParameter("@mode", mode), DB.NewDBParameter("@server", server));
                if (Request["enableinterfaces"] == "1") DB.ExecuteSQL(allButLoopback, DB.NewDBParameter("@server", server));
                break;
            case "enableassetradarinterfaces":
                DB.ExecuteSQL(Request["enabled"] == "1" ? allButLoopback : "UPDATE tsysAssetRadarInterfaces SET Enabled = 0 WHERE Servername = @server",
                    DB.NewDBParameter("@server", server));
                break;
            case "enableassetradarinterface":
                DB.ExecuteSQL("UPDATE tsysAssetRadarInterfaces SET Enabled = @enabled WHERE InterfaceID = @id",
                    DB.NewDBParameter("@enabled", Request["enabled"] == "1"), DB.NewDBParameter("@id", Request["interfaceid"] ?? ""));
                break;
            default:
                if (General.ServiceDown(server)) return new { Error = true, Emsg = "Scanserver " + server + " is down." };
                DB.ExecuteSQL("UPDATE tsysasservers SET " + (action == "checkcompatibility" ? "CheckAssetRadarCompatibilityNow" : "InstallAssetRadarDriverNow") +
                    " = 1 WHERE servername = @server", DB.NewDBParameter("@server", server));
                break;
        }
        return new { Error = false, Emsg = "" };
    }
}
