/*
 * Property bag for one datastore, naming its datacenter and optional datastore cluster both by id
 * and by name; it holds no logic.
 */
using System;
using System.Collections.Generic;

namespace LS.Models.vCenter
{
    /// <summary>A datastore (tblVmwareDatastore) with the hosts that share it (asset id and name); sizes in bytes.</summary>
    public class VmwareDatastore
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Url { get; set; }
        public string DatacenterName { get; set; }
        public string DatastoreClusterName { get; set; }
        public string MaintenanceMode { get; set; }
        public int DatacenterId { get; set; }
        /// <summary>
        /// Nullable, so a datastore can carry no cluster id, unlike DatacenterId, which defaults to
        /// 0.
        /// </summary>
        public int? DatastoreClusterId { get; set; }
        public bool Accessible { get; set; }
        public long FreeSpace { get; set; }
        public long TotalSpace { get; set; }
        public long MaxFileSize { get; set; }
        public long MaxMemoryFileSize { get; set; }
        public long MaxPhysicalRdmFileSize { get; set; }
        public long MaxVirtualRdmFileSize { get; set; }
        public long? MaxVirtualDiskCapacity { get; set; }
        public long? Uncommitted { get; set; }
        public bool? MultipleHostAccess { get; set; }
        public DateTime? Timestamp { get; set; }
        /// <summary>
        /// Starts empty rather than null, so callers can enumerate or add at once; duplicate pairs
        /// are not prevented.
        /// </summary>
        public List<KeyValuePair<int,string>> SharedDatastoresAssetInfo { get; set; } = new List<KeyValuePair<int,string>>();
    }
}
