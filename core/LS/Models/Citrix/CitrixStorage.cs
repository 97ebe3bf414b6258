/*
 * Holds one storage repository as plain settable properties with no behaviour of its own, so
 * whatever fills it sets each value directly.
 */
using System.Collections.Generic;

namespace LS.Models.Citrix
{
    /// <summary>A storage repository of a XenServer pool (tblCitrixStorage), with its physical block devices and disk images; sizes in bytes.</summary>
    public class CitrixStorage
    {
        public int StorageId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string ContentType { get; set; }
        public string Tags { get; set; }
        public bool Clustered { get; set; }
        public bool IsToolsStorage { get; set; }
        public bool LocalCache { get; set; }
        public long PhysicalSize { get; set; }
        public long PhysicalUtilization { get; set; }
        public long VirtualAllocation { get; set; }
        /// <summary>
        /// Both lists start empty, so a repository with no devices or images enumerates as empty
        /// rather than null, unless a caller assigns null through the setter.
        /// </summary>
        public List<CitrixPhysicalBlockDevice> CitrixPhysicalBlockDevices { get; set; } = new List<CitrixPhysicalBlockDevice>();
        public List<CitrixVirtualDiskImage> CitrixVirtualDiskImages { get; set; } = new List<CitrixVirtualDiskImage>();
    }
}
