/*
 * Holds the settings read for one XenServer pool as plain auto-properties with no checks or logic,
 * so unset strings stay null and unset numbers and flags stay 0 and false.
 */
namespace LS.Models.Citrix
{
    /// <summary>A XenServer pool, scanned as an asset (tblCitrixPool): its settings and its default, crash dump and suspend image storage.</summary>
    public class CitrixPool
    {
        public string Description { get; set; }
        public string CpuVendor { get; set; }
        public string Tags { get; set; }
        public string VSwitchController { get; set; }
        public string HighAvailabilityClusterStack { get; set; }
        /// <summary>
        /// Only the workload balancing address and user name are held; no password field sits
        /// beside them.
        /// </summary>
        public string WorkloadBalancingUrl { get; set; }
        public string WorkloadBalancingUsername { get; set; }
        /// <summary>
        /// Zero here can mean either a pool with no reported CPUs or a value that was never set.
        /// </summary>
        public int CpuCount { get; set; }
        public int SocketCount { get; set; }
        public int HighAvailabilityHostFailuresToTolerate { get; set; }
        public int HighAvailabilityPlanExistsFor { get; set; }
        public bool LivePatching { get; set; }
        public bool PolicyNoVendorDevice { get; set; }
        public bool RedoLog { get; set; }
        public bool HighAvailability { get; set; }
        public bool HighAvailabilityAllowOvercommit { get; set; }
        public bool HighAvailabilityOvercommitted { get; set; }
        public bool WorkloadBalancing { get; set; }
        public bool WorkloadBalancingVerifyCert { get; set; }
    }
}
