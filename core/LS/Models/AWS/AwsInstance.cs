using System.Collections.Generic;

namespace LS.Models.AWS
{
    /// <summary>An EC2 instance (tblAwsInstance), scanned as an asset (AssetId, tblAssets), with its security groups,
    /// volumes, Elastic GPUs and network interfaces.</summary>
    public class AwsInstance
    {
        public int AssetId { get; set; }
        public string AssetName { get; set; }
        public List<AwsInstanceSecurityGroup> AwsInstanceSecurityGroups { get; set; } = new List<AwsInstanceSecurityGroup>();
        public List<AwsVolume> AwsVolumes { get; set; } = new List<AwsVolume>();
        public List<AwsElasticGpu> AwsElasticGpus { get; set; } = new List<AwsElasticGpu>();
        public List<AwsNetworkInterface> AwsNetworkInterfaces { get; set; } = new List<AwsNetworkInterface>();
    }
}
