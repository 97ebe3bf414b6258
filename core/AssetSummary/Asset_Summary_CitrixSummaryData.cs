/*
 * Gathers the tblCitrix* rows tied to one asset into typed lists and objects for the page. Each
 * query binds the asset ID as @id through Rows and maps rows with RowMapper. The same queries run
 * whatever the asset is: a pool fills the host, appliance and pool fields, a host its guests and
 * physical interfaces, and a guest its virtual interfaces and block devices, while the rest stay
 * empty. Storage repositories and virtual block devices get their disk images through one extra
 * query per item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS;
using LS.DAL;
using LS.Models.Citrix;

/// <summary>Code-behind of ~/Asset/Summary/CitrixSummaryData.aspx?AssetID=N: what XenServer scans found for the asset
/// (tblCitrix*): as a pool its hosts, guests, networks, storage repositories (with their block devices and disk images),
/// appliances (with their number of guests) and settings; as a host its physical interfaces and guests; as a guest its
/// virtual interfaces and block devices (with their disk images).</summary>
public class Asset_Summary_CitrixSummaryData : System.Web.UI.Page
{
    public int Type;
    public List<CitrixHost> DsHost;
    public List<CitrixGuest> DsGuest;
    public List<CitrixPhysicalInterface> DsCitrixPhysicalInterface;
    public List<CitrixVirtualInterface> DsCitrixVirtualInterface;
    public List<CitrixNetwork> DsCitrixNetwork;
    public List<CitrixStorage> DsCitrixStorage;
    public List<CitrixVirtualBlockDevice> DsCitrixVirtualBlockDevice;
    public List<CitrixAppliance> CitrixApplicances;
    public CitrixPool DsPool;
    public CitrixStorage DsCitrixDefaultStorage;
    public CitrixStorage DsCitrixCrashDumpStorage;
    public CitrixStorage DsCitrixSuspendImageStorage;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        // Type is read for the markup; a null scalar becomes 0.
        Type = Convert.ToInt32(DB.ExecuteScalar("SELECT Assettype FROM tblAssets WHERE AssetID = @id", DB.NewDBParameter("@id", assetId)) ?? 0);
        DsHost = RowMapper.MapAll<CitrixHost>(Rows("SELECT * FROM tblCitrixHost WHERE PoolAssetId = @id ORDER BY Name", assetId));
        // Matching either column lets the same list serve both a pool page and a host page.
        DsGuest = RowMapper.MapAll<CitrixGuest>(Rows("SELECT * FROM tblCitrixGuest WHERE PoolAssetId = @id OR HostAssetId = @id ORDER BY Name", assetId));
        DsCitrixPhysicalInterface = RowMapper.MapAll<CitrixPhysicalInterface>(Rows("SELECT * FROM tblCitrixPhysicalInterface WHERE AssetId = @id ORDER BY DeviceName", assetId));
        DsCitrixVirtualInterface = RowMapper.MapAll<CitrixVirtualInterface>(Rows("SELECT * FROM tblCitrixVirtualInterface WHERE AssetId = @id ORDER BY Device", assetId));
        DsCitrixNetwork = RowMapper.MapAll<CitrixNetwork>(Rows("SELECT * FROM tblCitrixNetwork WHERE AssetId = @id ORDER BY Name", assetId));
        DsCitrixStorage = RowMapper.MapAll<CitrixStorage>(Rows("SELECT * FROM tblCitrixStorage WHERE AssetId = @id ORDER BY Name", assetId));
        // Each repository costs two queries, so 5 repositories make this loop issue 10 more
        // queries.
        foreach (CitrixStorage storage in DsCitrixStorage)
        {
            storage.CitrixPhysicalBlockDevices = RowMapper.MapAll<CitrixPhysicalBlockDevice>(Rows("SELECT * FROM tblCitrixPhysicalBlockDevice WHERE StorageId = @id", storage.StorageId));
            storage.CitrixVirtualDiskImages = RowMapper.MapAll<CitrixVirtualDiskImage>(Rows("SELECT * FROM tblCitrixVirtualDiskImage WHERE StorageId = @id ORDER BY Name", storage.StorageId));
        }
        DsCitrixVirtualBlockDevice = new List<CitrixVirtualBlockDevice>();
        foreach (DataRow row in Rows("SELECT * FROM tblCitrixVirtualBlockDevice WHERE AssetId = @id ORDER BY UserDevice", assetId).Rows)
        {
            CitrixVirtualBlockDevice device = RowMapper.Map<CitrixVirtualBlockDevice>(row);
            // Disk images are matched on the block device's VdiId, not on the asset.
            device.CitrixVirtualDiskImages = RowMapper.MapAll<CitrixVirtualDiskImage>(Rows("SELECT * FROM tblCitrixVirtualDiskImage WHERE VdiId = @id",
                Utils.FixDbNull<int>(row["VdiId"])));
            DsCitrixVirtualBlockDevice.Add(device);
        }
        // Guests is a correlated count of the tblCitrixGuest rows that carry the appliance's
        // ApplianceId, so an appliance without guests shows 0.
        CitrixApplicances = RowMapper.MapAll<CitrixAppliance>(Rows(@"SELECT tblCitrixAppliance.ApplianceId, tblCitrixAppliance.Name,
            tblCitrixAppliance.Description, (SELECT COUNT(*) FROM tblCitrixGuest WHERE tblCitrixGuest.ApplianceId = tblCitrixAppliance.ApplianceId) AS Guests
            FROM tblCitrixAppliance WHERE PoolAssetId = @id ORDER BY Name", assetId));
        DataTable pool = Rows("SELECT * FROM tblCitrixPool WHERE AssetId = @id", assetId);
        // Only the first pool row is used; when there is none, DsPool and the three pool storages
        // stay null.
        if (pool.Rows.Count > 0)
        {
            DsPool = RowMapper.Map<CitrixPool>(pool.Rows[0]);
            DsCitrixDefaultStorage = Storage(pool.Rows[0]["DefaultStorageId"]);
            DsCitrixCrashDumpStorage = Storage(pool.Rows[0]["CrashDumpStorageId"]);
            DsCitrixSuspendImageStorage = Storage(pool.Rows[0]["SuspendImageStorageId"]);
        }
        base.OnLoad(e);
    }

    private static CitrixStorage Storage(object storageId)
    {
        // When the pool has no such storage set, the column holds DBNull and the result is null
        // without a query.
        if (storageId == DBNull.Value) return null;
        DataTable storage = Rows("SELECT * FROM tblCitrixStorage WHERE StorageId = @id", Convert.ToInt32(storageId));
        // The result is also null when the ID points at no tblCitrixStorage row.
        return storage.Rows.Count > 0 ? RowMapper.Map<CitrixStorage>(storage.Rows[0]) : null;
    }

    private static DataTable Rows(string sql, int id)
    {
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@id", id));
    }
}
