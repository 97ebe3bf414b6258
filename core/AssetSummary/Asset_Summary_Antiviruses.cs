/*
 * Fills three tables for the page, each filtered by the posted AssetID and sorted by name, before
 * the base load runs.
 */
using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/Antiviruses.aspx?AssetID=N: the antivirus products that the client's security centre
/// reports (tblAntivirus), those found on a server (tblAntivirusServer), and installed software known as antivirus
/// (tblSoftware, tblSoftwareuni.IsAntivirus).</summary>
public class Asset_Summary_Antiviruses : System.Web.UI.Page
{
    public DataTable DsAntivirus;
    public DataTable DsAntivirusServer;
    public DataTable DsAntivirusSoftware;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        // A missing or non-numeric AssetID leaves 0, which yields empty tables unless an asset has
        // that id.
        int.TryParse(Request["AssetID"], out assetId);
        DsAntivirus = DB.ExecuteDataset(@"SELECT DisplayName, onAccessScanningEnabled, productUpToDate FROM tblAntivirus
            WHERE AssetID = @assetId ORDER BY DisplayName", DB.NewDBParameter("@assetId", assetId));
        DsAntivirusServer = DB.ExecuteDataset(@"SELECT DisplayName, onAccessScanningEnabled FROM tblAntivirusServer
            WHERE AssetID = @assetId ORDER BY DisplayName", DB.NewDBParameter("@assetId", assetId));
        // DISTINCT lists each product name once, however many installs of the software the asset
        // has.
        DsAntivirusSoftware = DB.ExecuteDataset(@"SELECT DISTINCT tblSoftwareuni.softwareName FROM tblSoftware
            INNER JOIN tblSoftwareuni ON tblSoftwareuni.SoftID = tblSoftware.SoftID
            WHERE tblSoftware.AssetID = @assetId AND tblSoftwareuni.IsAntivirus = 1 ORDER BY tblSoftwareuni.softwareName",
            DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
