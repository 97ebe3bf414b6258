namespace LS.Models.vCenter
{
    /// <summary>A datastore cluster of a datacenter (tblVmwareDatastoreCluster); sizes in bytes.</summary>
    public class VmwareDatastoreCluster
    {
        public int DatastoreClusterID { get; set; }
        public string Name { get; set; }
        public int DatacenterID { get; set; }
        public string DatacenterName { get; set; }
        public long Capacity { get; set; }
        public long FreeSpace { get; set; }
    }
}
