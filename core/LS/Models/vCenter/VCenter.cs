using System.Collections.Generic;

namespace LS.Models.vCenter
{
    /// <summary>A scanned vCenter server as the vCenter overview widget draws it: the asset, its product name and its
    /// datacenters.</summary>
    public class VCenter
    {
        public int AssetId;
        public VCenterProductInfo ProductInfo = new VCenterProductInfo();
        public List<VCenterDatacenter> Datacenters = new List<VCenterDatacenter>();
    }

    public class VCenterProductInfo
    {
        public string Name;
    }

    /// <summary>A datacenter: its host clusters, the hosts outside a cluster, its datastore clusters and the datastores
    /// outside one.</summary>
    public class VCenterDatacenter
    {
        public int DatacenterID;
        public string Name;
        public List<VCenterHostCluster> HostClusters = new List<VCenterHostCluster>();
        public List<VCenterHost> Hosts = new List<VCenterHost>();
        public List<VCenterDatastoreCluster> DatastoreClusters = new List<VCenterDatastoreCluster>();
        public List<VCenterDatastore> Datastores = new List<VCenterDatastore>();
    }

    public class VCenterHostCluster
    {
        public int EsxiClusterID;
        public string Name;
        public List<VCenterHost> Hosts = new List<VCenterHost>();
    }

    /// <summary>An ESXi host (an asset): its guests, networks and datastores.</summary>
    public class VCenterHost
    {
        public int AssetId;
        public string Hostname;
        public string Uuid;
        public List<VCenterVirtualMachine> VirtualMachines = new List<VCenterVirtualMachine>();
        public List<VCenterNetwork> Networks = new List<VCenterNetwork>();
        public List<VCenterDatastore> Datastores = new List<VCenterDatastore>();
    }

    /// <summary>A guest (an asset); Icon is an image file under images/.</summary>
    public class VCenterVirtualMachine
    {
        public int AssetId;
        public string Name;
        public string Icon;
    }

    public class VCenterNetwork
    {
        public string Name;
        public LS.Enums.VCenterNetworkType NetworkType;
    }

    public class VCenterDatastoreCluster
    {
        public int DatastoreClusterID;
        public string Name;
        public List<VCenterDatastore> Datastores = new List<VCenterDatastore>();
    }

    public class VCenterDatastore
    {
        public string Name;
    }
}
