/*
 * Holds one network interface as plain settable properties. Its IP configurations hang off it as a
 * list, each an AzureIpConfiguration with its own primary flag beside this interface's
 * IsPrimaryNetworkInterface.
 */
using System.Collections.Generic;

namespace LS.Models.Azure
{
    /// <summary>A network interface of an Azure resource group (tblAzureNetworkInterface), with its IP configurations.</summary>
    public class AzureNetworkInterface
    {
        public string Name { get; set; }
        public string MacAddress { get; set; }
        public bool IsPrimaryNetworkInterface { get; set; }
        public bool IsAcceleratedNetworkingEnabled { get; set; }
        public bool IsIpForwardingEnabled { get; set; }
        public string InternalDnsNameLabel { get; set; }
        public string InternalDomainNameSuffix { get; set; }
        public string InternalFqdn { get; set; }
        public string DnsServers { get; set; }
        public string AppliedDnsServers { get; set; }
        public string Region { get; set; }
        public Dictionary<string, string> TagsCollection { get; set; }
        /// <summary>
        /// It is not initialized, so it is null until assigned; check for null before iterating it.
        /// </summary>
        public List<AzureIpConfiguration> IpConfigurations { get; set; }
    }
}
