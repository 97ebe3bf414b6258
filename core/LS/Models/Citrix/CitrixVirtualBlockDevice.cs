/*
 * Describes one virtual block device of a guest as plain properties, with the disk images behind
 * it kept as a child list.
 */
using System.Collections.Generic;

namespace LS.Models.Citrix
{
    /// <summary>A virtual block device of a XenServer guest (tblCitrixVirtualBlockDevice), with the disk image it holds.</summary>
    public class CitrixVirtualBlockDevice
    {
        public string Device { get; set; }
        public string UserDevice { get; set; }
        public string Type { get; set; }
        public string Mode { get; set; }
        public string StatusCode { get; set; }
        public string StatusDetails { get; set; }
        /// <summary>
        /// The QoS settings are kept as raw strings and are not parsed.
        /// </summary>
        public string QosAlgorithmType { get; set; }
        public string QosAlgorithmParameters { get; set; }
        public string QosSupportedAlgorithms { get; set; }
        public string RuntimeProperties { get; set; }
        public bool Bootable { get; set; }
        public bool Empty { get; set; }
        public bool CurrentlyAttached { get; set; }
        public bool Unpluggable { get; set; }
        public bool StorageLock { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add images without a null check, and a device
        /// with no images reads as zero items.
        /// </summary>
        public List<CitrixVirtualDiskImage> CitrixVirtualDiskImages { get; set; } = new List<CitrixVirtualDiskImage>();
    }
}
