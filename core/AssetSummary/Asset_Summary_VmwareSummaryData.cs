/*
 * Collects the tblVmware* rows around one asset into typed lists and single objects for the page,
 * binding the asset ID as @id in every query through Rows. The same queries run for any asset.
 * Guest-only lists are keyed on the asset itself, while guests, datacenters, clusters, hosts and
 * datastores are reached through the Hosts and Datacenters subqueries, so a host sees its own and
 * a server named in VCenterAssetId sees those of every host naming it. Single records come through
 * First, which gives null when nothing matches, and each datastore gets one extra query listing
 * every host that shares it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS;
using LS.DAL;
using LS.Models.vCenter;

/// <summary>~/Asset/Summary/VmwareSummaryData.aspx?AssetID=N: what VMware scans found for the asset (tblVmware*): as a
/// guest its network adapters and snapshots; as an ESXi host its networks (with the switch port each MAC was last seen
/// on), its record, datacenter and cluster; as a vCenter server or host the guests, datacenters, clusters, hosts,
/// datastore clusters and datastores it holds (a vCenter: those it reports, VCenterAssetId; a host: its own); and the
/// VMware product it runs.</summary>
public partial class Asset_Summary_VmwareSummaryData : System.Web.UI.Page
{
    public int Type;
    public List<VmwareGuestNetwork> DsGuestNetwork;
    public List<VmwareGuestSnapshot> DsGuestSnapshot;
    public DataTable DsVmwareNetwork;
    public List<VmwareGuest> VmwareGuests;
    public List<VmwareDatacenter> VmwareDatacenters;
    public List<VmwareHostCluster> VmwareHostClusters;
    public List<VmwareHost> VmwareHosts;
    public List<VmwareDatastoreCluster> VmwareDatastoreClusters;
    public List<VmwareDatastore> VmwareDatastores;
    public VmwareDatacenter VmwareDataCenter;
    public VmwareHostCluster VmwareHostCluster;
    public VmwareProductInfo VmwareProductInfo;
    public VmwareHost VmwareHost;

    /// <summary>The hosts that the asset is or that it reports as vCenter.</summary>
    private const string Hosts = "(SELECT AssetId FROM tblVmwareHost WHERE AssetId = @id OR VCenterAssetId = @id)";
    private const string Datacenters = "(SELECT DatacenterId FROM tblVmwareHost WHERE AssetId = @id OR VCenterAssetId = @id)";
    /// <summary>
    /// Shared by the host list and the single host lookup. The INNER JOIN drops host rows that have
    /// no tblAssets row, and NumGuests counts the guests placed on each host. The trailing space
    /// keeps the appended WHERE clause apart.
    /// </summary>
    private const string HostSelect = @"SELECT h.*, tblAssets.AssetName AS Hostname, tblAssets.Domain AS DomainName, tsysAssetTypes.AssetTypeIcon10 AS Icon,
        d.Name AS DatacenterName, c.Name AS EsxiClusterName, (SELECT COUNT(*) FROM tblVmwareGuest g WHERE g.HostAssetId = h.AssetId) AS NumGuests
        FROM tblVmwareHost h INNER JOIN tblAssets ON tblAssets.AssetID = h.AssetId
        LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
        LEFT JOIN tblVmwareDatacenter d ON d.DatacenterID = h.DatacenterId LEFT JOIN tblVmwareCluster c ON c.EsxiClusterID = h.EsxiClusterId ";

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        Type = Convert.ToInt32(DB.ExecuteScalar("SELECT Assettype FROM tblAssets WHERE AssetID = @id", DB.NewDBParameter("@id", assetId)) ?? 0);
        DsGuestNetwork = RowMapper.MapAll<VmwareGuestNetwork>(Rows("SELECT * FROM tblVmwareGuestNetwork WHERE AssetId = @id ORDER BY Name", assetId));
        DsGuestSnapshot = RowMapper.MapAll<VmwareGuestSnapshot>(Rows("SELECT * FROM tblVmwareGuestSnapshot WHERE AssetId = @id ORDER BY CreateTime", assetId));
        // Each MAC is joined to every switch port record seen with it, so one adapter can yield
        // several rows.
        DsVmwareNetwork = Rows(@"SELECT n.Name, n.Mac, n.IPAddress, n.Subnet, n.IPv6Addresses, n.Mtu, n.Speed, n.NetworkType, n.Lastchanged, sw.AssetID AS switchassetid,
            sw.AssetName AS switchassetname, swi.Portname, swi.IfIndex, swi.IfDescription, swi.IfName, swi.IfAlias, sm.LastSeen FROM tblVmwareNetwork n
            LEFT JOIN tblSNMPAssetMac sm ON sm.AssetMacAddress = n.Mac LEFT JOIN tblAssets sw ON sw.AssetID = sm.AssetID
            LEFT JOIN tblSNMPInterfaces swi ON swi.AssetID = sm.AssetID AND swi.IfIndex = sm.IfIndex
            WHERE n.AssetId = @id ORDER BY n.NetworkType, n.Name", assetId);
        // For example, asset 10 named as VCenterAssetId by hosts 11 and 12 gets the guests whose
        // HostAssetId is 11 or 12, while host asset 11 gets only its own.
        VmwareGuests = RowMapper.MapAll<VmwareGuest>(Rows(@"SELECT g.*, tblAssets.AssetName AS Name, tblAssets.Domain, tsysAssetTypes.AssetTypeIcon10 AS Icon
            FROM tblVmwareGuest g INNER JOIN tblAssets ON tblAssets.AssetID = g.AssetId
            LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
            WHERE g.HostAssetId IN " + Hosts + " ORDER BY tblAssets.AssetName", assetId));
        VmwareDatacenters = RowMapper.MapAll<VmwareDatacenter>(Rows("SELECT * FROM tblVmwareDatacenter WHERE VCenterAssetId = @id OR DatacenterID IN " + Datacenters + " ORDER BY Name", assetId));
        // Selects the clusters in a datacenter that the asset reports as vCenter, plus the asset's
        // own cluster when it is a host.
        VmwareHostClusters = RowMapper.MapAll<VmwareHostCluster>(Rows(@"SELECT c.*, d.Name AS DatacenterName FROM tblVmwareCluster c
            INNER JOIN tblVmwareDatacenter d ON d.DatacenterID = c.DatacenterID WHERE d.VCenterAssetId = @id OR c.EsxiClusterID IN
            (SELECT EsxiClusterId FROM tblVmwareHost WHERE AssetId = @id) ORDER BY c.Name", assetId));
        VmwareHosts = RowMapper.MapAll<VmwareHost>(Rows(HostSelect + "WHERE h.AssetId = @id OR h.VCenterAssetId = @id ORDER BY tblAssets.AssetName", assetId));
        VmwareDatastoreClusters = RowMapper.MapAll<VmwareDatastoreCluster>(Rows(@"SELECT c.*, d.Name AS DatacenterName FROM tblVmwareDatastoreCluster c
            INNER JOIN tblVmwareDatacenter d ON d.DatacenterID = c.DatacenterID WHERE c.DatacenterID IN " + Datacenters + " OR d.VCenterAssetId = @id ORDER BY c.Name", assetId));
        VmwareDatastores = new List<VmwareDatastore>();
        // Selects the datastores mounted on any of the asset's hosts. The inner query for each
        // datastore then lists every host sharing it, including hosts outside that set, so 4
        // datastores cost 4 more queries.
        foreach (DataRow row in Rows(@"SELECT s.*, d.Name AS DatacenterName, c.Name AS DatastoreClusterName FROM tblVmwareDatastore s
            LEFT JOIN tblVmwareDatacenter d ON d.DatacenterID = s.DatacenterId LEFT JOIN tblVmwareDatastoreCluster c ON c.DatastoreClusterID = s.DatastoreClusterId
            WHERE s.DatastoreID IN (SELECT DatastoreID FROM tblVmwareHostDatastore WHERE AssetId IN " + Hosts + ") ORDER BY s.Name", assetId).Rows)
        {
            VmwareDatastore datastore = RowMapper.Map<VmwareDatastore>(row);
            foreach (DataRow sharing in Rows(@"SELECT tblAssets.AssetID, tblAssets.AssetName FROM tblVmwareHostDatastore
                INNER JOIN tblAssets ON tblAssets.AssetID = tblVmwareHostDatastore.AssetId WHERE tblVmwareHostDatastore.DatastoreID = @id
                ORDER BY tblAssets.AssetName", Convert.ToInt32(row["DatastoreID"])).Rows)
                datastore.SharedDatastoresAssetInfo.Add(new KeyValuePair<int, string>(Convert.ToInt32(sharing["AssetID"]), sharing["AssetName"].ToString()));
            VmwareDatastores.Add(datastore);
        }
        // Looks up the asset's own host row, if the asset is a host. Its datacenter and cluster
        // are then read by the IDs on that row; otherwise all three stay null.
        DataTable host = Rows(HostSelect + "WHERE h.AssetId = @id", assetId);
        if (host.Rows.Count > 0)
        {
            VmwareHost = RowMapper.Map<VmwareHost>(host.Rows[0]);
            VmwareDataCenter = First<VmwareDatacenter>(Rows("SELECT * FROM tblVmwareDatacenter WHERE DatacenterID = @id", VmwareHost.DatacenterId));
            VmwareHostCluster = First<VmwareHostCluster>(Rows("SELECT * FROM tblVmwareCluster WHERE EsxiClusterID = @id", VmwareHost.EsxiClusterId));
        }
        // Product info is read for every asset type and is null when there is no row.
        VmwareProductInfo = First<VmwareProductInfo>(Rows("SELECT * FROM tblVmwareProductInfo WHERE AssetId = @id", assetId));
        base.OnLoad(e);
    }

    /// <summary>
    /// Maps only the first row; an empty table gives null, which is why T must be a class.
    /// </summary>
    private static T First<T>(DataTable table) where T : class, new()
    {
        return table.Rows.Count > 0 ? RowMapper.Map<T>(table.Rows[0]) : null;
    }

    private static DataTable Rows(string sql, int id)
    {
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@id", id));
    }
}
