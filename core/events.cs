using System.Data;
using System.Web.UI.WebControls;
using LS;
using LS.Enums;

/// <summary>Code-behind of ~/events.aspx: one page (reclength entries from entry start) of the asset's event-log entries
/// (Request["AssetID"]), newest first, of one source when Request["source"] names one; the source drop-down lists the
/// asset's sources after "All sources".</summary>
public class events : System.Web.UI.Page
{
    protected DropDownList source;
    public int start;
    public int reclength = 100;
    public string recsource = "";
    public DataTable DsEvents;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        int.TryParse(Request["start"], out start);
        recsource = Request["source"] ?? "";

        source.Items.Add("All sources");
        foreach (DataRow row in DB.ExecuteDataset("SELECT DISTINCT Sourcename FROM tblNtlog WHERE AssetID = @assetId ORDER BY Sourcename",
            DB.NewDBParameter("@assetId", Request["AssetID"])).Rows)
            source.Items.Add(row["Sourcename"].ToString());
        ListItem selected = source.Items.FindByValue(recsource);
        if (selected != null) selected.Selected = true;

        DsEvents = DB.ExecuteDataset(@"SELECT Logfile, Sourcename, Eventcode, Eventtype, TimeGenerated, Username AS [User], Message FROM
            (SELECT Logfile, Sourcename, Eventcode, Eventtype, TimeGenerated, Username, Message,
            ROW_NUMBER() OVER (ORDER BY TimeGenerated DESC, EventlogID DESC) AS RowNr FROM tblNtlog
            WHERE AssetID = @assetId AND (@source = '' OR Sourcename = @source)) AS page
            WHERE RowNr > @start AND RowNr <= @end ORDER BY RowNr",
            DB.NewDBParameter("@assetId", Request["AssetID"]), DB.NewDBParameter("@source", recsource),
            DB.NewDBParameter("@start", start), DB.NewDBParameter("@end", start + reclength));
    }
}
