using System;
using System.Collections.Generic;

namespace LS.Models.AWS
{
    /// <summary>An inbound rule of a security group (tblAwsSecurityGroupPermission): ports, protocol and the IP ranges
    /// it admits.</summary>
    public class AwsSecurityGroupPermission
    {
        public int? FromPort { get; set; }
        public int? ToPort { get; set; }
        public string IpProtocol { get; set; }
        public DateTime LastChanged { get; set; }
        public List<AwsSecurityGroupPermissionIpRange> AwsSecurityGroupPermissionIpRanges { get; set; } = new List<AwsSecurityGroupPermissionIpRange>();
    }
}
