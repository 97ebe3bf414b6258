/*
 * Holds one IP configuration as plain settable properties with no logic; the private and the
 * public address each come with their own version and allocation method as separate strings.
 */
namespace LS.Models.Azure
{
    /// <summary>An IP configuration of an Azure network interface (tblAzureIpConfiguration).</summary>
    public class AzureIpConfiguration
    {
        public string Name { get; set; }
        public bool IsPrimary { get; set; }
        public string PrivateIpAddress { get; set; }
        public string PrivateIpAddressVersion { get; set; }
        public string PrivateIpAllocationMethod { get; set; }
        public string PublicIpAddress { get; set; }
        public string PublicIpAddressVersion { get; set; }
        public string PublicIpAllocationMethod { get; set; }
        public string Fqdn { get; set; }
        public string ReverseFqdn { get; set; }
        public string LeafDomainLabel { get; set; }
        public int IdleTimeoutInMinutes { get; set; }
        /// <summary>
        /// It defaults to false when never set, so false also stands for an unset value.
        /// </summary>
        public bool HasAssignedLoadBalancer { get; set; }
    }
}
