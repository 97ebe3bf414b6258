/*
 * Flat record of one ESXi host's identity, state, hardware figures and placement, with datacenter
 * and cluster kept both as ids and as names; it has no behavior.
 */
using System;

namespace LS.Models.vCenter
{
    /// <summary>An ESXi host (tblVmwareHost; the host is an asset, AssetId) with its datacenter and cluster; memory in bytes.</summary>
    public class VmwareHost
    {
        public int AssetId { get; set; }
        public string Hostname { get; set; }
        public string DomainName { get; set; }
        public string Icon { get; set; }
        public string ConnectionState { get; set; }
        public string PowerState { get; set; }
        public string Version { get; set; }
        public string BiosVersion { get; set; }
        public int DatacenterId { get; set; }
        public string DatacenterName { get; set; }
        public int EsxiClusterId { get; set; }
        public string EsxiClusterName { get; set; }
        /// <summary>
        /// These three are non-nullable, so an unset value reads as DateTime.MinValue, whereas
        /// BiosDate below can be null.
        /// </summary>
        public DateTime Lastchanged { get; set; }
        public DateTime Lastseen { get; set; }
        public DateTime Lasttried { get; set; }
        public long MemorySize { get; set; }
        public int NumCpuCores { get; set; }
        public int NumGuests { get; set; }
        public DateTime? BiosDate { get; set; }
    }
}
