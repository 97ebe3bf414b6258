using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/HyperVGuests.aspx?AssetID=N: the Hyper-V guests of the host (tblHyperVGuest), with the asset
/// each guest was found as (GuestAssetID: its name, domain and type icon).</summary>
public partial class Asset_Summary_HyperVguests
{
    public DataTable DsHyperVGuest;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsHyperVGuest = DB.ExecuteDataset(@"SELECT tblHyperVGuest.Name, tblHyperVGuest.GuestAssetID, tblHyperVGuest.EnabledState,
            tblHyperVGuest.HealthState, tblHyperVGuest.Memory, tblHyperVGuest.Description, tblAssets.AssetName, tblAssets.Domain,
            tsysAssetTypes.AssetTypeIcon10 AS Icon FROM tblHyperVGuest
            LEFT JOIN tblAssets ON tblAssets.AssetID = tblHyperVGuest.GuestAssetID
            LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
            WHERE tblHyperVGuest.AssetID = @assetId ORDER BY tblHyperVGuest.Name", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
