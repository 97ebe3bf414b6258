/*
 * Writes one of two read-only HTML tables straight from Render, chosen by action: loadSchedules
 * lists tsysdeployschedules and loadConfigServers lists tsysasservers, both through WriteTable.
 * Page_Load is empty and nothing is stored. Any other action writes nothing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;

/// <summary>~/deployment/ScheduleActions.aspx?action=loadSchedules and ?action=loadConfigServers: the two lists that the
/// deployment schedules page (part 069) runs in-process, the deployment schedules (tsysdeployschedules) and the scan
/// servers with their deployment settings (tsysasservers). The page's other actions belong to the larger program.</summary>
public class deployment_ScheduleActions : NoViewStatePage
{
    public deployment_ScheduleActions()
    {
        AppRelativeVirtualPath = "~/deployment/ScheduleActions.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void Render(HtmlTextWriter writer)
    {
        switch (Request["action"])
        {
            case "loadSchedules":
                WriteTable(writer, "schedules", DB.ExecuteDataset("SELECT Name, StartDate, Repeat, Description FROM tsysdeployschedules ORDER BY Name"),
                    new[] { "Name", "Start", "Repeat", "Description" }, "No schedules");
                break;
            case "loadConfigServers":
                WriteTable(writer, "configservers", DB.ExecuteDataset("SELECT Servername, MaxDeploymentThreads, DELDEPLOYMENTLOGDAYS FROM tsysasservers ORDER BY Servername"),
                    new[] { "Scan server", "Maximum deployment threads", "Keep deployment logs (days)" }, "No scan servers");
                break;
        }
    }

    /// <summary>
    /// Cells come from the SELECT's columns in order, so titles must match the selected columns one
    /// for one. An empty result writes the italic empty text instead of a table.
    /// </summary>
    private static void WriteTable(HtmlTextWriter writer, string id, DataTable rows, string[] titles, string empty)
    {
        if (rows.Rows.Count == 0)
        {
            writer.Write("<span class=\"italic\">" + empty + "</span>\n");
            return;
        }
        writer.Write("<table id=\"" + id + "\" class=\"configtable\">\n<thead>\n<tr>");
        foreach (string title in titles) writer.Write("<th>" + title + "</th>");
        writer.Write("</tr>\n</thead>\n<tbody>\n");
        foreach (DataRow row in rows.Rows)
        {
            writer.Write("<tr>");
            // Each cell value is HTML-encoded; the id, the titles and the empty text are written
            // as given.
            foreach (object value in row.ItemArray) writer.Write("<td>" + HttpUtility.HtmlEncode(value) + "</td>");
            writer.Write("</tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }
}
