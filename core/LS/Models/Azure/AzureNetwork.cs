using System.Collections.Generic;

namespace LS.Models.Azure
{
    /// <summary>A virtual network of an Azure resource group (tblAzureNetwork), with its subnets.</summary>
    public class AzureNetwork
    {
        public string Name { get; set; }
        public bool IsDdosProtectionEnabled { get; set; }
        public bool IsVmProtectionEnabled { get; set; }
        public string Region { get; set; }
        public Dictionary<string, string> TagsCollection { get; set; }
        public List<AzureSubnet> Subnets { get; set; }
    }
}
