using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/EventlogEntries.aspx?AssetID=N: the asset's newest event-log entries (tblNtlog), and per
/// source and type how many were logged in the last week.</summary>
public class Asset_Summary_EventlogEntries : System.Web.UI.Page
{
    public DataTable DsEventLogs;
    public DataTable DsEvents;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsEventLogs = DB.ExecuteDataset(@"SELECT TOP 20 Eventtype, TimeGenerated AS Timegenerated, Sourcename, Message FROM tblNtlog
            WHERE AssetID = @assetId ORDER BY TimeGenerated DESC", DB.NewDBParameter("@assetId", assetId));
        DsEvents = DB.ExecuteDataset(@"SELECT Sourcename, Eventtype, COUNT(*) AS Total FROM tblNtlog
            WHERE AssetID = @assetId AND TimeGenerated >= @since GROUP BY Sourcename, Eventtype ORDER BY COUNT(*) DESC",
            DB.NewDBParameter("@assetId", assetId), DB.NewDBParameter("@since", DateTime.Now.AddDays(-7)));
        base.OnLoad(e);
    }
}
