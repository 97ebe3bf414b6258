/*
 * Flat record of one host cluster's settings, status and capacity figures, naming its datacenter
 * by id and name; no logic.
 */
namespace LS.Models.vCenter
{
    /// <summary>An ESXi host cluster of a datacenter (tblVmwareCluster); memory in bytes.</summary>
    public class VmwareHostCluster
    {
        public int EsxiClusterID { get; set; }
        public string Name { get; set; }
        public int DatacenterID { get; set; }
        public string DatacenterName { get; set; }
        public string DefaultVmBehavior { get; set; }
        public string OverallStatus { get; set; }
        public string ParentFolder { get; set; }
        /// <summary>
        /// Nullable flags have three states: true, false, or null when unset.
        /// </summary>
        public bool? DrsEnabled { get; set; }
        public bool? HaEnabled { get; set; }
        public int EffectiveCpu { get; set; }
        /// <summary>
        /// Memory figures are long because byte counts above about 2 GB exceed int.
        /// </summary>
        public long EffectiveMemory { get; set; }
        public int NumCpuCores { get; set; }
        public int NumCpuThreads { get; set; }
        public int NumEffectiveHosts { get; set; }
        public int NumHosts { get; set; }
        public int NumVmotions { get; set; }
        public int TotalCpu { get; set; }
        public long TotalMemory { get; set; }
    }
}
