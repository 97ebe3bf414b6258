/*
 * Loads, for the page, one table that joins the asset's directory computer object with its domain
 * and its manager's display name.
 */
using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/ActiveDirectory.aspx?AssetID=N: the directory's computer object of the asset (tblADComputers),
/// its domain (tblAssets) and its manager's display name (tblADusers).</summary>
public partial class Asset_Summary_ActiveDirectory
{
    public DataTable DsActiveDirectory;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        // A missing or non-numeric AssetID leaves 0.
        int.TryParse(Request["AssetID"], out assetId);
        // The inner join gives no row for an asset without a directory computer object; the left
        // join leaves ManagerDisplayname null when the manager is not found.
        DsActiveDirectory = DB.ExecuteDataset(@"SELECT tblAssets.Domain, tblADComputers.OU, tblADComputers.Comment, tblADComputers.Company,
            tblADComputers.Description, tblADComputers.Location, tblADComputers.ManagerUserdomain, tblADComputers.ManagerUsername,
            tblADusers.Displayname AS ManagerDisplayname, tblADComputers.IsEnabled FROM tblADComputers
            INNER JOIN tblAssets ON tblAssets.AssetID = tblADComputers.AssetID
            LEFT JOIN tblADusers ON tblADusers.Username = tblADComputers.ManagerUsername AND tblADusers.Userdomain = tblADComputers.ManagerUserdomain
            WHERE tblADComputers.AssetID = @assetId", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
