/*
 * Flat set of text members describing a VMware product; versions and build numbers stay strings
 * exactly as supplied, and nothing here parses or validates them.
 */
namespace LS.Models.vCenter
{
    /// <summary>The VMware product that a vCenter server or ESXi host runs (tblVmwareProductInfo).</summary>
    public class VmwareProductInfo
    {
        public string ApiType { get; set; }
        public string ApiVersion { get; set; }
        public string Build { get; set; }
        public string FullName { get; set; }
        public string LicenseProductName { get; set; }
        public string LicenseProductVersion { get; set; }
        public string LocaleBuild { get; set; }
        public string LocaleVersion { get; set; }
        public string OsType { get; set; }
        public string ProductLineId { get; set; }
        public string Vendor { get; set; }
        public string Version { get; set; }
    }
}
