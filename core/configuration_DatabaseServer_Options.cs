using System.Data;
using System.Web;
using System.Web.UI;

/// <summary>~/configuration/DatabaseServer/options.aspx?action=getsizes, which the database information page (part 074)
/// loads into its "Database Table Size" block: the table sizes that the page computes (Tstables: each table's rows,
/// reserved, data, index and unused space, largest reserved first) as an HTML table; nothing where the page has none
/// (a compact database).</summary>
public class configuration_DatabaseServer_Options : Configuration_DatabaseServer_Default
{
    public configuration_DatabaseServer_Options()
    {
        AppRelativeVirtualPath = "~/configuration/DatabaseServer/options.aspx";
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["action"] != "getsizes" || Tstables == null || Tstables.Tables.Count == 0) return;
        writer.Write("<table class=\"configtable\" cellspacing=\"0\" cellpadding=\"2\">\n<thead><tr><th>Table</th><th>Rows</th><th>Reserved</th>" +
            "<th>Data</th><th>Index size</th><th>Unused</th></tr></thead>\n<tbody>\n");
        foreach (DataRow row in Tstables.Tables[0].Rows)
        {
            writer.Write("<tr>");
            foreach (string column in new[] { "Tablename", "NumRows", "Reserved", "Data", "Indexsize", "Unused" })
                writer.Write("<td>" + HttpUtility.HtmlEncode(row[column]) + "</td>");
            writer.Write("</tr>\n");
        }
        writer.Write("</tbody>\n</table>\n");
    }
}
