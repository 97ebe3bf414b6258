using System;

namespace LS.Models.vCenter
{
    /// <summary>A snapshot of a VMware guest (tblVmwareGuestSnapshot).</summary>
    public class VmwareGuestSnapshot
    {
        public string Name { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
