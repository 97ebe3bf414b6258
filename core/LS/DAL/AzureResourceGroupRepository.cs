/*
 * Loads the resources of one Azure resource group, every query filtered by the group's asset id
 * through Select. Resources with children (network interfaces with IP configurations, network
 * security groups with rules, networks with subnets) take two queries: the children of the whole
 * group are read first into an ILookup keyed by parent id, then the parents are read and each
 * takes its children from that lookup. Every resource's Tags column goes through Tags, which
 * parses the stored JSON object into a dictionary. The class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Models.Azure;
using Newtonsoft.Json;

namespace LS.DAL
{
    /// <summary>The resources of an Azure resource group, by the resource group's AssetID (ResourceGroupAssetId). Tags are
    /// stored as the JSON object that Azure gives ({"name": "value", ...}).</summary>
    public class AzureResourceGroupRepository
    {
        public List<AzureVirtualMachine> GetVirtualMachines(int resourceGroupAssetId)
        {
            // Of the resource types read here, only virtual machines get their AssetId copied onto
            // the result.
            return Select("SELECT AssetId, Name, OsName, MemoryInMb, NumberOfCores, Region, Tags FROM tblAzureVirtualMachine WHERE ResourceGroupAssetId = @assetId ORDER BY Name",
                resourceGroupAssetId).Select(r => new AzureVirtualMachine
                {
                    AssetId = Utils.FixDbNull<int>(r["AssetId"]),
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    OsName = Utils.FixDbNull<string>(r["OsName"]),
                    MemoryInMb = Utils.FixDbNull<int>(r["MemoryInMb"]),
                    NumberOfCores = Utils.FixDbNull<int>(r["NumberOfCores"]),
                    Region = Utils.FixDbNull<string>(r["Region"]),
                    TagsCollection = Tags(r),
                }).ToList();
        }

        /// <summary>
        /// Returns each interface of the group with its IP configurations already attached.
        /// </summary>
        public List<AzureNetworkInterface> GetNetworkInterfaces(int resourceGroupAssetId)
        {
            // Every IP configuration of the group is read in one query, joined to its interface
            // only to filter by the group, and grouped by NetworkInterfaceId. ToLookup keeps the
            // ORDER BY c.Name order inside each interface.
            ILookup<int, AzureIpConfiguration> ipConfigurations = Select(@"SELECT c.NetworkInterfaceId, c.Name, c.IsPrimary, c.PrivateIpAddress,
                c.PrivateIpAddressVersion, c.PrivateIpAllocationMethod, c.PublicIpAddress, c.PublicIpAddressVersion, c.PublicIpAllocationMethod,
                c.Fqdn, c.ReverseFqdn, c.LeafDomainLabel, c.IdleTimeoutInMinutes, c.HasAssignedLoadBalancer FROM tblAzureIpConfiguration c
                INNER JOIN tblAzureNetworkInterface n ON n.NetworkInterfaceId = c.NetworkInterfaceId WHERE n.ResourceGroupAssetId = @assetId ORDER BY c.Name",
                resourceGroupAssetId).ToLookup(r => Utils.FixDbNull<int>(r["NetworkInterfaceId"]), r => new AzureIpConfiguration
                {
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    IsPrimary = Utils.FixDbNull<bool>(r["IsPrimary"]),
                    PrivateIpAddress = Utils.FixDbNull<string>(r["PrivateIpAddress"]),
                    PrivateIpAddressVersion = Utils.FixDbNull<string>(r["PrivateIpAddressVersion"]),
                    PrivateIpAllocationMethod = Utils.FixDbNull<string>(r["PrivateIpAllocationMethod"]),
                    PublicIpAddress = Utils.FixDbNull<string>(r["PublicIpAddress"]),
                    PublicIpAddressVersion = Utils.FixDbNull<string>(r["PublicIpAddressVersion"]),
                    PublicIpAllocationMethod = Utils.FixDbNull<string>(r["PublicIpAllocationMethod"]),
                    Fqdn = Utils.FixDbNull<string>(r["Fqdn"]),
                    ReverseFqdn = Utils.FixDbNull<string>(r["ReverseFqdn"]),
                    LeafDomainLabel = Utils.FixDbNull<string>(r["LeafDomainLabel"]),
                    IdleTimeoutInMinutes = Utils.FixDbNull<int>(r["IdleTimeoutInMinutes"]),
                    HasAssignedLoadBalancer = Utils.FixDbNull<bool>(r["HasAssignedLoadBalancer"]),
                });
            // Indexing the lookup with an id that has no entries gives an empty sequence, so an
            // interface without IP configurations gets an empty list rather than null or an
            // exception.
            return Select(@"SELECT NetworkInterfaceId, Name, MacAddress, IsPrimaryNetworkInterface, IsAcceleratedNetworkingEnabled, IsIpForwardingEnabled,
                InternalDnsNameLabel, InternalDomainNameSuffix, InternalFqdn, DnsServers, AppliedDnsServers, Region, Tags FROM tblAzureNetworkInterface
                WHERE ResourceGroupAssetId = @assetId ORDER BY Name", resourceGroupAssetId).Select(r => new AzureNetworkInterface
                {
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    MacAddress = Utils.FixDbNull<string>(r["MacAddress"]),
                    IsPrimaryNetworkInterface = Utils.FixDbNull<bool>(r["IsPrimaryNetworkInterface"]),
                    IsAcceleratedNetworkingEnabled = Utils.FixDbNull<bool>(r["IsAcceleratedNetworkingEnabled"]),
                    IsIpForwardingEnabled = Utils.FixDbNull<bool>(r["IsIpForwardingEnabled"]),
                    InternalDnsNameLabel = Utils.FixDbNull<string>(r["InternalDnsNameLabel"]),
                    InternalDomainNameSuffix = Utils.FixDbNull<string>(r["InternalDomainNameSuffix"]),
                    InternalFqdn = Utils.FixDbNull<string>(r["InternalFqdn"]),
                    DnsServers = Utils.FixDbNull<string>(r["DnsServers"]),
                    AppliedDnsServers = Utils.FixDbNull<string>(r["AppliedDnsServers"]),
                    Region = Utils.FixDbNull<string>(r["Region"]),
                    TagsCollection = Tags(r),
                    IpConfigurations = ipConfigurations[Utils.FixDbNull<int>(r["NetworkInterfaceId"])].ToList(),
                }).ToList();
        }

        public List<AzureDisk> GetDisks(int resourceGroupAssetId)
        {
            // Disks have no children, so a single query is enough; TimeCreated goes through
            // FixDbNull like every other column.
            return Select(@"SELECT Name, OsType, DiskSizeGb, TimeCreated, CreationMethod, StorageAccountType, CreationSourceType, Region, Tags
                FROM tblAzureDisk WHERE ResourceGroupAssetId = @assetId ORDER BY Name", resourceGroupAssetId).Select(r => new AzureDisk
                {
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    OsType = Utils.FixDbNull<string>(r["OsType"]),
                    DiskSizeGb = Utils.FixDbNull<int>(r["DiskSizeGb"]),
                    TimeCreated = Utils.FixDbNull<System.DateTime>(r["TimeCreated"]),
                    CreationMethod = Utils.FixDbNull<string>(r["CreationMethod"]),
                    StorageAccountType = Utils.FixDbNull<string>(r["StorageAccountType"]),
                    CreationSourceType = Utils.FixDbNull<string>(r["CreationSourceType"]),
                    Region = Utils.FixDbNull<string>(r["Region"]),
                    TagsCollection = Tags(r),
                }).ToList();
        }

        public List<AzureNetworkSecurityGroup> GetNetworkSecurityGroups(int resourceGroupAssetId)
        {
            // This query has no ORDER BY, so the rules inside each group come in whatever order
            // the database returns them. Rule rows for groups 5, 7 and 5 give lookup[5] two rules
            // and lookup[7] one.
            ILookup<int, AzureSecurityRule> rules = Select(@"SELECT r.NetworkSecurityGroupId, r.Priority, r.Name, r.Description, r.Direction, r.RuleType,
                r.Access, r.Protocol, r.DestinationPortRange, r.SourcePortRange, r.DestinationAddressPrefix, r.SourceAddressPrefix FROM tblAzureSecurityRule r
                INNER JOIN tblAzureNetworkSecurityGroup g ON g.NetworkSecurityGroupId = r.NetworkSecurityGroupId WHERE g.ResourceGroupAssetId = @assetId",
                resourceGroupAssetId).ToLookup(r => Utils.FixDbNull<int>(r["NetworkSecurityGroupId"]), r => new AzureSecurityRule
                {
                    Priority = Utils.FixDbNull<int>(r["Priority"]),
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    Description = Utils.FixDbNull<string>(r["Description"]),
                    Direction = Utils.FixDbNull<string>(r["Direction"]),
                    RuleType = Utils.FixDbNull<string>(r["RuleType"]),
                    Access = Utils.FixDbNull<string>(r["Access"]),
                    Protocol = Utils.FixDbNull<string>(r["Protocol"]),
                    DestinationPortRange = Utils.FixDbNull<string>(r["DestinationPortRange"]),
                    SourcePortRange = Utils.FixDbNull<string>(r["SourcePortRange"]),
                    DestinationAddressPrefix = Utils.FixDbNull<string>(r["DestinationAddressPrefix"]),
                    SourceAddressPrefix = Utils.FixDbNull<string>(r["SourceAddressPrefix"]),
                });
            // NetworkSecurityGroupId is selected only to find the group's rules in the lookup; it
            // is not copied onto the result.
            return Select("SELECT NetworkSecurityGroupId, Name, Region, Tags FROM tblAzureNetworkSecurityGroup WHERE ResourceGroupAssetId = @assetId ORDER BY Name",
                resourceGroupAssetId).Select(r => new AzureNetworkSecurityGroup
                {
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    Region = Utils.FixDbNull<string>(r["Region"]),
                    TagsCollection = Tags(r),
                    SecurityRules = rules[Utils.FixDbNull<int>(r["NetworkSecurityGroupId"])].ToList(),
                }).ToList();
        }

        public List<AzureNetwork> GetNetworks(int resourceGroupAssetId)
        {
            // Subnets of every network in the group are read in one query, grouped by NetworkId
            // and sorted by name within each network.
            ILookup<int, AzureSubnet> subnets = Select(@"SELECT s.NetworkId, s.Name, s.AddressPrefix, s.Region FROM tblAzureSubnet s
                INNER JOIN tblAzureNetwork n ON n.NetworkId = s.NetworkId WHERE n.ResourceGroupAssetId = @assetId ORDER BY s.Name",
                resourceGroupAssetId).ToLookup(r => Utils.FixDbNull<int>(r["NetworkId"]), r => new AzureSubnet
                {
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    AddressPrefix = Utils.FixDbNull<string>(r["AddressPrefix"]),
                    Region = Utils.FixDbNull<string>(r["Region"]),
                });
            // As with the security groups, NetworkId serves only as the lookup key; a network with
            // no subnets gets an empty Subnets list.
            return Select("SELECT NetworkId, Name, IsDdosProtectionEnabled, IsVmProtectionEnabled, Region, Tags FROM tblAzureNetwork WHERE ResourceGroupAssetId = @assetId ORDER BY Name",
                resourceGroupAssetId).Select(r => new AzureNetwork
                {
                    Name = Utils.FixDbNull<string>(r["Name"]),
                    IsDdosProtectionEnabled = Utils.FixDbNull<bool>(r["IsDdosProtectionEnabled"]),
                    IsVmProtectionEnabled = Utils.FixDbNull<bool>(r["IsVmProtectionEnabled"]),
                    Region = Utils.FixDbNull<string>(r["Region"]),
                    TagsCollection = Tags(r),
                    Subnets = subnets[Utils.FixDbNull<int>(r["NetworkId"])].ToList(),
                }).ToList();
        }

        private static IEnumerable<DataRow> Select(string sql, int resourceGroupAssetId)
        {
            // Cast exposes the rows as DataRow so the callers can chain LINQ's Select and
            // ToLookup.
            return DB.ExecuteDataset(sql, DB.NewDBParameter("@assetId", resourceGroupAssetId)).Rows.Cast<DataRow>();
        }

        private static Dictionary<string, string> Tags(DataRow row)
        {
            string tags = Utils.FixDbNull<string>(row["Tags"]);
            // NULL or empty text gives an empty dictionary; otherwise the JSON object is
            // deserialized, so {"env": "prod"} becomes one entry with key env and value prod. Text
            // that is not valid JSON makes JsonConvert throw, which fails the whole list call.
            return string.IsNullOrEmpty(tags) ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(tags);
        }
    }
}
