/*
 * Plain data object for one scanned EC2 instance: scalar values from the scan, nullable ids with
 * matching objects for its image and host, references up to its container and subnet, and child
 * lists that start empty rather than null.
 */
using System.Collections.Generic;

namespace LS.Models.AWS
{
    /// <summary>An EC2 instance (tblAwsInstance), scanned as an asset (AssetId, tblAssets), with its security groups,
    /// volumes, Elastic GPUs and network interfaces.</summary>
    public class AwsInstance
    {
        public int AssetId { get; set; }
        public string AssetName { get; set; }
        public string InstanceId { get; set; }
        public string State { get; set; }
        public string InstanceType { get; set; }
        /// <summary>
        /// Null when no machine image row is linked to the instance.
        /// </summary>
        public int? AwsAmiId { get; set; }
        public AwsAmi AwsAmi { get; set; }
        public string Platform { get; set; }
        public string Architecture { get; set; }
        public string Kernel { get; set; }
        /// <summary>
        /// Together with ThreadsPerCore this gives the virtual CPU count, e.g. 2 cores with 2
        /// threads each make 4.
        /// </summary>
        public int CoreCount { get; set; }
        public int ThreadsPerCore { get; set; }
        public string CpuCredits { get; set; }
        public string Environment { get; set; }
        public string Hypervisor { get; set; }
        public string InstanceProfileArn { get; set; }
        public string InstanceProfileId { get; set; }
        public string KeyPairName { get; set; }
        public string PublicDnsName { get; set; }
        public string PublicIpAddress { get; set; }
        public string RootDeviceName { get; set; }
        public string RootDeviceType { get; set; }
        public string VirtualizationType { get; set; }
        public string GroupName { get; set; }
        public string LifeCycle { get; set; }
        public string Region { get; set; }
        public string AvailabilityZone { get; set; }
        /// <summary>
        /// These point up the tree while AwsSubnet.AwsInstances points down, so walking both ways
        /// can loop back to this instance.
        /// </summary>
        public AwsContainer AwsContainer { get; set; }
        public AwsSubnet AwsSubnet { get; set; }
        /// <summary>
        /// Null when the instance has no dedicated host row.
        /// </summary>
        public int? AwsHostId { get; set; }
        public AwsHost AwsHost { get; set; }
        public List<AwsProductCode> AwsProductCodes { get; set; } = new List<AwsProductCode>();
        public List<AwsInstanceSecurityGroup> AwsInstanceSecurityGroups { get; set; } = new List<AwsInstanceSecurityGroup>();
        public List<AwsVolume> AwsVolumes { get; set; } = new List<AwsVolume>();
        public List<AwsElasticGpu> AwsElasticGpus { get; set; } = new List<AwsElasticGpu>();
        public List<AwsNetworkInterface> AwsNetworkInterfaces { get; set; } = new List<AwsNetworkInterface>();
    }
}
