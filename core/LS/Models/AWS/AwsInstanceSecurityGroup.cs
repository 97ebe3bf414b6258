using System.Collections.Generic;

namespace LS.Models.AWS
{
    /// <summary>An instance's membership of a security group (tblAwsInstanceSecurityGroup), with the group it names.</summary>
    public class AwsInstanceSecurityGroup
    {
        public List<AwsSecurityGroup> AwsSecurityGroups { get; set; } = new List<AwsSecurityGroup>();
    }
}
