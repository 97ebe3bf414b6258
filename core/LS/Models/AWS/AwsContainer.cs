using System.Collections.Generic;

namespace LS.Models.AWS
{
    /// <summary>A VPC container (tblAwsContainer), scanned as an asset (AssetId, tblAssets), with its subnets.</summary>
    public class AwsContainer
    {
        public int AssetId { get; set; }
        public string AssetName { get; set; }
        public string RegionCode { get; set; }
        public string VpcId { get; set; }
        public string State { get; set; }
        public bool IsDefault { get; set; }
        public List<AwsSubnet> AwsSubnets { get; set; } = new List<AwsSubnet>();
    }
}
