using System;

namespace LS.Models.AWS
{
    /// <summary>An IP range that a security group rule admits (tblAwsSecurityGroupPermissionIpRange).</summary>
    public class AwsSecurityGroupPermissionIpRange
    {
        public string CidrIp { get; set; }
        public string Decription { get; set; }
        public DateTime LastChanged { get; set; }
    }
}
