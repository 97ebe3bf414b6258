/*
 * Loads the asset's type and its tblIntuneDevices row into a typed IntuneDevice for the page. Type
 * is read first and is set even when no device row exists; in that case IntuneDevice stays null.
 */
using System;
using System.Data;
using LS;
using LS.Enums;
using LS.Models.Intune;

/// <summary>Code-behind of ~/Asset/Summary/Intune.aspx?AssetID=N: the Intune device that the asset is (tblIntuneDevices)
/// and the asset's type (tblAssets.Assettype), which picks the OS reports.</summary>
public class Asset_Summary_Intune : System.Web.UI.Page
{
    public AssetType Type;
    public IntuneDevice IntuneDevice;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        // The raw Assettype integer is cast to AssetType, and a null scalar becomes 0, the enum's
        // zero value.
        Type = (AssetType)Convert.ToInt32(DB.ExecuteScalar("SELECT Assettype FROM tblAssets WHERE AssetID = @assetId", DB.NewDBParameter("@assetId", assetId)) ?? 0);
        // Only a single row is read even if several match.
        DataRow row = DB.GetFirstDataRow(@"SELECT OsName, OsVersion, CodeName, Imei, Meid, FreeStorageSpaceInBytes, TotalStorageSpaceInBytes,
            SubscriberCarrier, AndroidSecurityPatchLevel, EnrolledDateTime, LastSyncDateTime FROM tblIntuneDevices WHERE AssetID = @assetId",
            DB.NewDBParameter("@assetId", assetId));
        // Storage sizes become nullable longs: DBNull maps to null, and any other numeric column
        // type goes through Convert.ToInt64. The two dates use `as DateTime?`, so DBNull likewise
        // becomes null.
        if (row != null)
            IntuneDevice = new IntuneDevice
            {
                OsName = Utils.FixDbNull<string>(row["OsName"]),
                OsVersion = Utils.FixDbNull<string>(row["OsVersion"]),
                CodeName = Utils.FixDbNull<string>(row["CodeName"]),
                Imei = Utils.FixDbNull<string>(row["Imei"]),
                Meid = Utils.FixDbNull<string>(row["Meid"]),
                FreeStorageSpaceInBytes = row["FreeStorageSpaceInBytes"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["FreeStorageSpaceInBytes"]),
                TotalStorageSpaceInBytes = row["TotalStorageSpaceInBytes"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["TotalStorageSpaceInBytes"]),
                SubscriberCarrier = Utils.FixDbNull<string>(row["SubscriberCarrier"]),
                AndroidSecurityPatchLevel = Utils.FixDbNull<string>(row["AndroidSecurityPatchLevel"]),
                EnrolledDateTime = row["EnrolledDateTime"] as DateTime?,
                LastSyncDateTime = row["LastSyncDateTime"] as DateTime?,
            };
        base.OnLoad(e);
    }
}
