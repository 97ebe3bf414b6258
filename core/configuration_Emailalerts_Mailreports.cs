using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using Newtonsoft.Json;

/// <summary>~/configuration/Emailalerts/Mailreports.aspx?servername=: the e-mail alerts page's "Add report" dialog. A GET
/// shows the reports (report) that the server does not mail yet; the posted choice (reportquery) becomes the server's
/// report mailing (tsysreports, mailed as Excel until the page's row says otherwise). The answer is JSON
/// {Error, Emsg, AddedRows}: the new row's Reportquery and title, as the report table's first axis cells list them.</summary>
public class configuration_Emailalerts_Mailreports : NoViewStatePage
{
    public configuration_Emailalerts_Mailreports()
    {
        AppRelativeVirtualPath = "~/configuration/Emailalerts/Mailreports.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    const string NotMailed = "SELECT Reportquery, ReportTitle FROM report WHERE Reportquery NOT IN (SELECT Reportquery FROM tsysreports WHERE Servername = @server)";

    protected override void Render(HtmlTextWriter writer)
    {
        string server = Request["servername"] ?? "";
        if (Request.HttpMethod != "POST")
        {
            writer.Write("<form id=\"frmaddreport\"><table><tr><td><label for=\"reportquery\">Report</label></td><td><select id=\"reportquery\" name=\"reportquery\" class=\"required\">");
            foreach (DataRow report in DB.ExecuteDataset(NotMailed + " ORDER BY ReportTitle", DB.NewDBParameter("@server", server)).Rows)
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(report["Reportquery"].ToString()) + "\">" + HttpUtility.HtmlEncode(report["ReportTitle"].ToString()) + "</option>");
            writer.Write("</select></td></tr></table></form>");
            return;
        }

        DataRow chosen = DB.GetFirstDataRow(NotMailed + " AND Reportquery = @report",
            DB.NewDBParameter("@server", server), DB.NewDBParameter("@report", Request.Form["reportquery"] ?? ""));
        if (server == "" || chosen == null)
        {
            writer.Write(JsonConvert.SerializeObject(new { Error = true, Emsg = "Choose a report that this server does not mail yet.", AddedRows = new List<object[]>() }));
            return;
        }
        DB.ExecuteSQL("INSERT INTO tsysreports (Reportquery, Servername, AlertType, ExportType, Overwrite, DateFormat) VALUES (@report, @server, 1, 1, 0, @format)",
            DB.NewDBParameter("@report", chosen["Reportquery"]), DB.NewDBParameter("@server", server), DB.NewDBParameter("@format", LS.User.Current().DateFormat));
        writer.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = "",
            AddedRows = new List<object[]> { new object[] { chosen["Reportquery"].ToString(), chosen["ReportTitle"].ToString() } } }));
    }
}
