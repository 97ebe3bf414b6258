using System;
using System.Data;
using LS;
using LS.Enums;
using LS.Models.Assets;

/// <summary>Code-behind of ~/Asset/Summary/Ot.aspx?AssetID=N: the OT component that the asset is (tblOtComponents: its
/// kind, route, part number and the sensor, target, protocol and port it was scanned through), its extended values
/// (tblOtExtendedInfo) and the scan server that scanned it last (tblOtScannedBy), and the asset's type.</summary>
public class Asset_Summary_Ot : System.Web.UI.Page
{
    public AssetType Type;
    public DataTable DsOt;
    public DataTable DsOtExtendedInfo;
    public OtScannedBy OtScannedBy;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        Type = (AssetType)Convert.ToInt32(DB.ExecuteScalar("SELECT Assettype FROM tblAssets WHERE AssetID = @assetId", DB.NewDBParameter("@assetId", assetId)) ?? 0);
        DsOt = DB.ExecuteDataset(@"SELECT OtComponentType, OTMainModuleRoute, OtPartNumber, OtSensorName, OtScanTargetName, OtProtocolName, OtPort
            FROM tblOtComponents WHERE AssetID = @assetId", DB.NewDBParameter("@assetId", assetId));
        DsOtExtendedInfo = DB.ExecuteDataset("SELECT [Key], Value FROM tblOtExtendedInfo WHERE AssetID = @assetId ORDER BY [Key]",
            DB.NewDBParameter("@assetId", assetId));
        DataRow scan = DB.GetFirstDataRow("SELECT SensorName, ScanTargetName, ProtocolName, Port FROM tblOtScannedBy WHERE AssetID = @assetId",
            DB.NewDBParameter("@assetId", assetId));
        if (scan != null)
            OtScannedBy = new OtScannedBy
            {
                SensorName = Utils.FixDbNull<string>(scan["SensorName"]),
                ScanTargetName = Utils.FixDbNull<string>(scan["ScanTargetName"]),
                ProtocolName = Utils.FixDbNull<string>(scan["ProtocolName"]),
                Port = Utils.FixDbNull<int>(scan["Port"]),
            };
        base.OnLoad(e);
    }
}
