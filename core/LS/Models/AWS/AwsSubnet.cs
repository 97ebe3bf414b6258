using System.Collections.Generic;

namespace LS.Models.AWS
{
    /// <summary>A subnet of a VPC container (tblAwsSubnet) in one availability zone, with the instances in it.</summary>
    public class AwsSubnet
    {
        public string SubnetId { get; set; }
        public string AvailabilityZone { get; set; }
        public List<AwsInstance> AwsInstances { get; set; } = new List<AwsInstance>();
    }
}
