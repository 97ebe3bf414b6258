using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/Scanning/AssetRadar/Interfaces.aspx?singleserver=1&amp;servername=, which the Asset Radar settings of one
/// scan server run in-process: the server's network interfaces (tsysAssetRadarInterfaces, as its scanning service
/// reports them), each with whether Asset Radar listens on it. The page's script reads each row's data-interfaceid,
/// td.interfaceDescription and the .enableInterface checkbox, which stays disabled while the licence opens no features
/// (as the page's other Asset Radar controls do).</summary>
public class Scanning_AssetRadar_Interfaces : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        bool licensed = ((License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License)).HasAccessToFeatures();
        writer.Write("<table class=\"configtable scanServerInterfacesTable\" cellspacing=\"0\" cellpadding=\"0\">\n<thead><tr><th>Enabled</th>" +
            "<th>Network interface</th></tr></thead>\n<tbody>\n");
        foreach (DataRow row in DB.ExecuteDataset("SELECT InterfaceID, Description, Enabled FROM tsysAssetRadarInterfaces WHERE Servername = @server ORDER BY Description",
            DB.NewDBParameter("@server", Request["servername"] ?? "")).Rows)
        {
            writer.Write("<tr data-interfaceid=\"" + HttpUtility.HtmlAttributeEncode(row["InterfaceID"].ToString()) + "\"><td><input type=\"checkbox\" class=\"enableInterface\"" +
                (Utils.FixDbNull<bool>(row["Enabled"]) ? " checked=\"checked\"" : "") + (licensed ? "" : " disabled=\"disabled\"") + " /></td><td class=\"interfaceDescription\">" +
                HttpUtility.HtmlEncode(row["Description"].ToString()) + "</td></tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }
}
