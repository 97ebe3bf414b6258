/*
 * Loads the static asset groups linked to the asset, sorted by group name, and checks whether a
 * picture file exists for it. The parsed ID is kept in a public field for the markup.
 */
using System;
using System.Data;
using System.IO;
using LS;

/// <summary>~/Asset/Summary/GroupAndPicture.aspx?AssetID=N: the static asset groups the asset is in, and whether it has
/// a picture (~/assetpictures/N.jpg).</summary>
public partial class Asset_Summary_GroupAndPicture
{
    public int AssetId;
    public DataTable DsGroups;
    public bool FileExists;

    protected override void OnLoad(EventArgs e)
    {
        int.TryParse(Request["AssetID"], out AssetId);
        DsGroups = DB.ExecuteDataset(@"SELECT tblAssetGroups.AssetGroupID AS Assetgroupid, tblAssetGroups.AssetGroup AS Assetgroup
            FROM tblAssetGroupLink INNER JOIN tblAssetGroups ON tblAssetGroups.AssetGroupID = tblAssetGroupLink.AssetGroupID
            WHERE tblAssetGroupLink.AssetID = @assetId ORDER BY tblAssetGroups.AssetGroup", DB.NewDBParameter("@assetId", AssetId));
        // The file name is built from the parsed integer, never from the raw request text, so an
        // unparsable ID checks 0.jpg.
        FileExists = File.Exists(Server.MapPath("~/assetpictures/" + AssetId + ".jpg"));
        base.OnLoad(e);
    }
}
