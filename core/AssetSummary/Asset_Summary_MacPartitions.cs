using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/MacPartitions.aspx?AssetID=N: the partitions of a Mac as df gave them (tblMacPartitions):
/// sizes as text, the used percentage as "85%".</summary>
public class Asset_Summary_MacPartitions : System.Web.UI.Page
{
    public DataTable DsMacPartition;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsMacPartition = DB.ExecuteDataset(@"SELECT Filesystem, Size, Available, Used, Percentage, MountedOn FROM tblMacPartitions
            WHERE AssetID = @assetId ORDER BY MountedOn", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
