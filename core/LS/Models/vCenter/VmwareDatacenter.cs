/*
 * Plain data holder pairing a datacenter's numeric id with its display name.
 */
namespace LS.Models.vCenter
{
    /// <summary>A vCenter datacenter (tblVmwareDatacenter).</summary>
    public class VmwareDatacenter
    {
        public int DatacenterID { get; set; }
        public string Name { get; set; }
    }
}
