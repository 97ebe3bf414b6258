/*
 * Turns the asset's tblAssetIndirectScans rows into IndirectScan objects, ordered by ScannedById,
 * for the page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS;
using LS.Models.Assets;

/// <summary>~/Asset/Summary/IndirectScans.aspx?AssetID=N: when each kind of indirect scan (tblAssetIndirectScans) last
/// found the asset.</summary>
public class Asset_Summary_IndirectScans : System.Web.UI.Page
{
    /// <summary>
    /// Initialised here, so an asset with no indirect scans yields an empty list rather than null.
    /// </summary>
    public List<IndirectScan> IndirectScans = new List<IndirectScan>();

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        foreach (DataRow row in DB.ExecuteDataset("SELECT ScannedById, LastChanged FROM tblAssetIndirectScans WHERE AssetID = @assetId ORDER BY ScannedById",
            DB.NewDBParameter("@assetId", assetId)).Rows)
            IndirectScans.Add(new IndirectScan { ScannedById = (ScannedBy)Utils.FixDbNull<int>(row["ScannedById"]), LastChanged = Utils.FixDbNull<DateTime>(row["LastChanged"]) });
        base.OnLoad(e);
    }
}
