/*
 * Loads the asset's local drive rows, sorted by caption, into DsDiskspace. A missing or
 * non-numeric AssetID queries ID 0, and an asset without drives gives an empty table.
 */
using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/Diskspace.aspx?AssetID=N: the asset's local drives (tblDiskdrives), sizes in bytes.</summary>
public partial class Asset_Summary_Diskspace
{
    public DataTable DsDiskspace;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsDiskspace = DB.ExecuteDataset(@"SELECT Caption, Volumename, Size, Freespace, Lastchanged FROM tblDiskdrives
            WHERE AssetID = @assetId ORDER BY Caption", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
