namespace LS.Models.vCenter
{
    /// <summary>A network adapter of a VMware guest as vCenter reports it (tblVmwareGuestNetwork).</summary>
    public class VmwareGuestNetwork
    {
        public string Name { get; set; }
        public string Mac { get; set; }
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
        public string Ipv6Addresses { get; set; }
        public string DnsAddresses { get; set; }
        public string DomainName { get; set; }
        public bool IsConnected { get; set; }
        public bool? Ipv4DhcpEnabled { get; set; }
        public bool? Ipv6DhcpEnabled { get; set; }
    }
}
