/*
 * Builds the whole response as one HTML table of scan servers. Render is overridden without
 * calling the base, so only this table is written. A single query pairs each server with its
 * newest auto-update history entry and that entry's status, ordered by server name. Each row then
 * shows the server's name, its version, its last poll time and the status text in the status's
 * colour. Header texts go through Tr.Do.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/configuration/AutoUpdate/autoUpdateServices.aspx: the auto-update page's "Auto-update services" box,
/// reloaded every 30 seconds: each scan server's service version, when the service last polled, and the status of its
/// latest update step (tsysautoupdatehistory) in the status's colour.</summary>
public class configuration_AutoUpdate_autoUpdateServices : NoViewStatePage
{
    public configuration_AutoUpdate_autoUpdateServices()
    {
        AppRelativeVirtualPath = "~/configuration/AutoUpdate/autoUpdateServices.aspx";
    }

    protected override void Render(HtmlTextWriter writer)
    {
        // The correlated MAX(HistoryId) picks each server's newest history row. Both joins are
        // LEFT joins, so a server with no history, or with a status that has no match, still gets
        // a row. Its StatusText and Color come back NULL and are written as empty text.
        DataTable servers = DB.ExecuteDataset(@"SELECT s.servername, s.version, s.Servicelastpolled, st.Description AS StatusText, st.Color
            FROM tsysasservers s LEFT JOIN tsysautoupdatehistory h ON h.HistoryId = (SELECT MAX(HistoryId) FROM tsysautoupdatehistory WHERE Servername = s.servername)
            LEFT JOIN tsysautoupdatestatuses st ON st.Status = h.Status ORDER BY s.servername");
        writer.Write("<table id=\"autoUpdateServicesTable\" class=\"configtable\">\n<thead><tr><th>" + Tr.Do("Server") + "</th><th>" + Tr.Do("Version") +
            "</th><th>" + Tr.Do("Last polled") + "</th><th>" + Tr.Do("Status") + "</th></tr></thead>\n<tbody>\n");
        foreach (DataRow server in servers.Rows)
            writer.Write("<tr><td>" + HttpUtility.HtmlEncode(server["servername"]) + "</td><td>" + HttpUtility.HtmlEncode(server["version"]) + "</td><td>" +
                (server["Servicelastpolled"] == DBNull.Value ? "" : HttpUtility.HtmlEncode(Convert.ToDateTime(server["Servicelastpolled"]).ToString(LS.User.Current().DateTimeFormat))) +
                "</td><td style=\"color: " + HttpUtility.HtmlAttributeEncode(server["Color"].ToString()) + "\">" + HttpUtility.HtmlEncode(server["StatusText"]) + "</td></tr>\n");
        writer.Write("</tbody>\n</table>\n");
    }
}
