using System.Collections.Generic;

namespace LS.Models.Azure
{
    /// <summary>A network security group of an Azure resource group (tblAzureNetworkSecurityGroup), with its rules.</summary>
    public class AzureNetworkSecurityGroup
    {
        public string Name { get; set; }
        public string Region { get; set; }
        public Dictionary<string, string> TagsCollection { get; set; }
        public List<AzureSecurityRule> SecurityRules { get; set; }
    }
}
