using System;
using System.Collections.Generic;
using System.Data;
using LS;
using LS.Models.ActiveDirectory;

/// <summary>Code-behind of ~/Asset/Bitlocker.aspx: the BitLocker recovery keys that the directory scan found for the
/// asset (Request["AssetID"]) and when that scan last read the asset's computer object (null: never).</summary>
public class Asset_Bitlocker : System.Web.UI.Page
{
    public DateTime? LastScan;
    public List<BitLockerRecoveryKey> Keys = new List<BitLockerRecoveryKey>();

    protected void Page_Load(object sender, EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        object lastScan = DB.ExecuteScalar("SELECT Lastchanged FROM tblADComputers WHERE AssetID = @assetId",
            DB.NewDBParameter("@assetId", assetId));
        LastScan = lastScan == null || lastScan == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(lastScan);
        foreach (DataRow row in DB.ExecuteDataset("SELECT RecoveryKey FROM tblBitLockerRecoveryKeys WHERE AssetID = @assetId ORDER BY RecoveryKeyID",
            DB.NewDBParameter("@assetId", assetId)).Rows)
            Keys.Add(new BitLockerRecoveryKey { RecoveryKey = Convert.ToString(row["RecoveryKey"]) });
    }
}
