/*
 * Holds one virtual disk image's properties with no logic; unset values stay null, 0 or false.
 */
namespace LS.Models.Citrix
{
    /// <summary>A virtual disk image in a storage repository (tblCitrixVirtualDiskImage); sizes in bytes.</summary>
    public class CitrixVirtualDiskImage
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Type { get; set; }
        public string Tags { get; set; }
        public string OnBoot { get; set; }
        /// <summary>
        /// Both sizes are long because byte counts pass int's 2,147,483,647 limit: a 10 GiB disk is
        /// 10,737,418,240 bytes.
        /// </summary>
        public long VirtualSize { get; set; }
        public long PhysicalUtilisation { get; set; }
        public bool AllowCaching { get; set; }
        public bool IsASnapshot { get; set; }
        public bool Managed { get; set; }
        public bool MetadataLatest { get; set; }
        public bool Missing { get; set; }
        public bool ReadOnly { get; set; }
        public bool Sharable { get; set; }
        public bool StorageLock { get; set; }
    }
}
