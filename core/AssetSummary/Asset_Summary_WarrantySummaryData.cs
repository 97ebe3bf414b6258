using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/WarrantySummaryData.aspx?AssetID=N: the asset's warranty services (tblWarrantyDetails) with
/// the ship date and purchase country that the manufacturer gave for it (tblWarranty), newest end date first.</summary>
public class Asset_Summary_WarrantySummaryData : System.Web.UI.Page
{
    public DataTable DsWarranty;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsWarranty = DB.ExecuteDataset(@"SELECT tblWarranty.ShipDate AS shipdate, tblWarranty.PurchaseCountry AS purchasecountry,
            tblWarrantyDetails.WarrantyStartDate AS Warrantystartdate, tblWarrantyDetails.WarrantyEndDate AS Warrantyenddate,
            tblWarrantyDetails.ServiceType AS Servicetype FROM tblWarranty
            INNER JOIN tblWarrantyDetails ON tblWarrantyDetails.WarrantyID = tblWarranty.WarrantyID
            WHERE tblWarranty.AssetID = @assetId ORDER BY tblWarrantyDetails.WarrantyEndDate DESC", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
