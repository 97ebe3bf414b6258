/*
 * Holds one security rule as plain settable properties with no logic. Every property except
 * Priority is kept as text, so ports and address prefixes are not parsed or checked here.
 */
namespace LS.Models.Azure
{
    /// <summary>A rule of an Azure network security group (tblAzureSecurityRule).</summary>
    public class AzureSecurityRule
    {
        public int Priority { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Direction { get; set; }
        public string RuleType { get; set; }
        public string Access { get; set; }
        public string Protocol { get; set; }
        public string DestinationPortRange { get; set; }
        public string SourcePortRange { get; set; }
        public string DestinationAddressPrefix { get; set; }
        public string SourceAddressPrefix { get; set; }
    }
}
