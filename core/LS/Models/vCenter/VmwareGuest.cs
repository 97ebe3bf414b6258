using System;

namespace LS.Models.vCenter
{
    /// <summary>A VMware guest (tblVmwareGuest; the guest is an asset, AssetId) on a host, shown when Show is 1; Memory in MB.
    /// The tools states are empty where vCenter reported none (the host section writes them with ToString()).</summary>
    public class VmwareGuest
    {
        public int AssetId { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string IsRunning { get; set; }
        public string Domain { get; set; }
        public string GuestFullName { get; set; }
        public string ToolsRunningStatus { get; set; } = "";
        public string ToolsVersionStatus { get; set; } = "";
        public int Show { get; set; }
        public int Memory { get; set; }
        public int CpuCount { get; set; }
        public DateTime LastChanged { get; set; }
        public DateTime? LastSeen { get; set; }
        public DateTime? LastTried { get; set; }
    }
}
