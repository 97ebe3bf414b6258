using System.Web;
using System.Web.UI;
using LS;
using LS.Models;

/// <summary>~/Scanning/AssetRadar/Servers.aspx, which the Asset Radar page runs in-process when there are several scan
/// servers and none is chosen: each server's Asset Radar mode, service state and compatibility, the name linking to
/// that server's settings.</summary>
public class Scanning_AssetRadar_Servers : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        string prefix = General.PathPrefix();
        writer.Write("<table class=\"configtable scanServersTable\" cellspacing=\"0\" cellpadding=\"0\">\n<thead><tr><th>Scanserver</th>" +
            "<th>Asset Radar</th><th>Service</th><th>Compatibility</th></tr></thead>\n<tbody>\n");
        foreach (AssetRadarServer server in AssetRadarServer.GetAll())
        {
            writer.Write("<tr data-servername=\"" + HttpUtility.HtmlAttributeEncode(server.ServerName) + "\"><td><a href=\"" + prefix +
                "Scanning/AssetRadar/Default.aspx?server=" + HttpUtility.UrlEncode(server.ServerName) + "\">" + HttpUtility.HtmlEncode(server.ServerName) +
                "</a></td><td>" + (server.IsAssetRadarEnabled == 2 ? "Enabled" : server.IsAssetRadarEnabled == 1 ? "Logging Only" : "Disabled") +
                "</td><td>" + (server.IsServiceRunning ? "Running" : "<span class=\"rred\">Down</span>") + "</td><td>" +
                (!server.AssetRadarCompatibleLastScanned.HasValue ? "Not checked" : server.IsAssetRadarCompatible ? "Compatible" : "Not compatible") +
                "</td></tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }
}
