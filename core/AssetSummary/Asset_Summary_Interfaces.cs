using System;
using System.Data;
using LS;

/// <summary>Code-behind of ~/Asset/Summary/Interfaces.aspx?AssetID=N: the asset's network interfaces as a Linux scan
/// (tblLinuxNetwork), a Mac scan (tblMacNetwork) or an IP scan (tblAssetMacAddresses: address and MAC only) found them,
/// each with the switch port its MAC was last seen on (tblSNMPAssetMac, tblSNMPInterfaces); and the interfaces that SNMP
/// read from the asset (tblSNMPInterfaces) with the MACs seen on each port, the switch port that each interface's own MAC
/// was seen on and (DsSNMPInterfaces2) the assets that the MACs seen on its ports belong to, by interface index.</summary>
public class Asset_Summary_Interfaces : System.Web.UI.Page
{
    public int Type;
    public DataTable DsLinuxNetwork;
    public DataTable DsMacintoshNetwork;
    public DataTable DsOnlyIpAndMac;
    public DataTable DsSNMPInterfaces;
    public DataTable DsSNMPInterfaces2;

    /// <summary>The switch port (and switch) that the MAC n.Mac was last seen on.</summary>
    private const string Connection = @" sw.AssetID AS switchassetid, sw.AssetName AS switchassetname, swi.Portname, swi.IfIndex,
        swi.IfDescription, swi.IfName, swi.IfAlias, sm.LastSeen";
    private const string ConnectionJoins = @" LEFT JOIN tblSNMPAssetMac sm ON sm.AssetMacAddress = n.Mac
        LEFT JOIN tblAssets sw ON sw.AssetID = sm.AssetID
        LEFT JOIN tblSNMPInterfaces swi ON swi.AssetID = sm.AssetID AND swi.IfIndex = sm.IfIndex";

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        Type = Convert.ToInt32(DB.ExecuteScalar("SELECT Assettype FROM tblAssets WHERE AssetID = @assetId", DB.NewDBParameter("@assetId", assetId)) ?? 0);
        DsLinuxNetwork = Rows("SELECT n.Name, n.IPAddress, n.Ipv4, n.Ipv6, n.Subnetmask, n.Mac," + Connection + " FROM tblLinuxNetwork n" +
            ConnectionJoins + " WHERE n.AssetID = @assetId ORDER BY n.Name, n.IPAddress, sm.LastSeen DESC", assetId);
        DsMacintoshNetwork = Rows("SELECT n.Name, n.IPAddress, n.Subnetmask, n.Gateway, n.Mac," + Connection + " FROM tblMacNetwork n" +
            ConnectionJoins + " WHERE n.AssetID = @assetId ORDER BY n.Name, n.IPAddress, sm.LastSeen DESC", assetId);
        DsOnlyIpAndMac = Rows("SELECT n.IPAddress, n.Mac," + Connection + " FROM tblAssetMacAddresses n" +
            ConnectionJoins + " WHERE n.AssetID = @assetId ORDER BY swi.IfDescription, n.IPAddress, sm.LastSeen DESC", assetId);
        DsSNMPInterfaces = Rows(@"SELECT si.IfIndex, si.IfDescription, si.IfName, si.IfAlias, si.IfType, tsysIfTypes.IfTypeName, si.IfAdminStatus,
            si.IfOperStatus, si.IfMtu, si.IfSpeed, si.IfIpAddress, si.IfMask, si.IfMacAddress, si.Uplink, si.Vlan, si.Portname,
            am.AssetMacAddress, am.LastSeen, sw.AssetID AS switchassetid, sw.AssetName AS switchassetname, swi.IfIndex AS SwitchIfIndex,
            swi.IfDescription AS descriptionpn FROM tblSNMPInterfaces si
            LEFT JOIN tsysIfTypes ON tsysIfTypes.IfType = si.IfType
            LEFT JOIN tblSNMPAssetMac am ON am.AssetID = si.AssetID AND am.IfIndex = si.IfIndex
            LEFT JOIN tblSNMPAssetMac sm ON sm.AssetMacAddress = si.IfMacAddress AND sm.AssetID <> si.AssetID
            LEFT JOIN tblAssets sw ON sw.AssetID = sm.AssetID
            LEFT JOIN tblSNMPInterfaces swi ON swi.AssetID = sm.AssetID AND swi.IfIndex = sm.IfIndex
            WHERE si.AssetID = @assetId ORDER BY si.IfIndex, am.AssetMacAddress", assetId);
        DsSNMPInterfaces2 = Rows(@"SELECT am.IfIndex, am.AssetMacAddress, dev.AssetID AS deviceassetid, dev.AssetName AS deviceassetname,
            tsysAssetTypes.AssetTypeIcon10 AS deviceAssetTypeIcon16 FROM tblSNMPAssetMac am
            INNER JOIN tblAssetMacAddresses m ON m.Mac = am.AssetMacAddress
            INNER JOIN tblAssets dev ON dev.AssetID = m.AssetID
            LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = dev.Assettype
            WHERE am.AssetID = @assetId ORDER BY am.IfIndex, am.AssetMacAddress", assetId);
        base.OnLoad(e);
    }

    private static DataTable Rows(string sql, int assetId)
    {
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@assetId", assetId));
    }
}
