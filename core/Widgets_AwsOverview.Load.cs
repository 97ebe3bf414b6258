/*
 * Builds the AWS tree the page renders: regions as a flat list, then containers, subnets,
 * instances and instance details. Each level is attached to its parent through a dictionary keyed
 * by the parent's database id, and rows whose parent was not loaded are dropped at every level
 * below containers. The widget's saved settings decide which detail levels are queried, and
 * loading stops before instances when instances are hidden.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS;
using LS.Models.AWS;

/// <summary>What AwsOverview.aspx shows: the AWS regions (tblAwsRegion) with their VPC containers (tblAwsContainer),
/// the containers' subnets by availability zone (tblAwsSubnet), the instances in each subnet (tblAwsInstance) and each
/// instance's security groups, volumes, Elastic GPUs and network interfaces, as the widget's settings choose (all shown,
/// collapsed and of automatic height when none are saved). The markup itself leaves out the zones and subnets that the
/// settings hide; the levels below them it shows as loaded, so a hidden level is not loaded.</summary>
public partial class Widgets_AwsOverview
{
    /// <summary>
    /// The CSS height from the awsheight setting, or "auto" before any settings are saved.
    /// </summary>
    public string Height;
    public bool DefaultExpanded;
    public bool ShowAvailabilityZones;
    public bool ShowSubnets;
    public bool ShowInstances;
    public bool ShowSecurityGroups;
    public bool ShowVolumes;
    public bool ShowElasticGpus;
    public bool ShowNetworkInterfaces;
    /// <summary>
    /// Regions are sorted by name and filled whatever the settings say; containers are in
    /// asset-name order, each holding its subnets, instances and details.
    /// </summary>
    public List<AwsRegion> AwsRegions = new List<AwsRegion>();
    public List<AwsContainer> AwsContainers = new List<AwsContainer>();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The height key marks that settings were saved; after that, a show option is on only
        // while its own key exists, so a missing key reads as hidden.
        bool saved = Config.ValueExists("awsheight", TabControlID);
        Height = saved ? Config.Value("awsheight", TabControlID) : "auto";
        // Collapsed by default until a saved defaultexpanded key exists.
        DefaultExpanded = saved && Config.ValueExists("defaultexpanded", TabControlID);
        ShowAvailabilityZones = !saved || Config.ValueExists("showavailabilityzones", TabControlID);
        ShowSubnets = !saved || Config.ValueExists("showsubnets", TabControlID);
        ShowInstances = !saved || Config.ValueExists("showinstances", TabControlID);
        ShowSecurityGroups = !saved || Config.ValueExists("showsecuritygroups", TabControlID);
        ShowVolumes = !saved || Config.ValueExists("showvolumes", TabControlID);
        ShowElasticGpus = !saved || Config.ValueExists("showelasticgpus", TabControlID);
        ShowNetworkInterfaces = !saved || Config.ValueExists("shownetworkinterfaces", TabControlID);

        foreach (DataRow row in DB.ExecuteDataset("SELECT Code, Region, Name, Icon FROM tblAwsRegion ORDER BY Name").Rows)
            AwsRegions.Add(new AwsRegion
            {
                Code = Utils.FixDbNull<string>(row["Code"]),
                Region = Utils.FixDbNull<string>(row["Region"]),
                Name = Utils.FixDbNull<string>(row["Name"]),
                Icon = Utils.FixDbNull<string>(row["Icon"])
            });

        // Keyed by AwsContainerId, which is not copied onto the object, so that subnets can find
        // their container.
        var containers = new Dictionary<int, AwsContainer>();
        foreach (DataRow row in DB.ExecuteDataset("SELECT tblAwsContainer.AwsContainerId, tblAwsContainer.AssetId, tblAssets.AssetName, tblAwsContainer.RegionCode " +
            "FROM tblAwsContainer LEFT JOIN tblAssets ON tblAssets.AssetID = tblAwsContainer.AssetId ORDER BY tblAssets.AssetName").Rows)
        {
            var container = new AwsContainer
            {
                AssetId = Utils.FixDbNull<int>(row["AssetId"]),
                AssetName = Utils.FixDbNull<string>(row["AssetName"]),
                RegionCode = Utils.FixDbNull<string>(row["RegionCode"])
            };
            containers[Convert.ToInt32(row["AwsContainerId"])] = container;
            AwsContainers.Add(container);
        }

        var subnets = new Dictionary<int, AwsSubnet>();
        foreach (DataRow row in DB.ExecuteDataset("SELECT AwsSubnetId, AwsContainerId, SubnetId, AvailabilityZone FROM tblAwsSubnet ORDER BY SubnetId").Rows)
        {
            AwsContainer container;
            // A subnet whose container was not loaded is left out, and so are its instances,
            // because it never enters subnets.
            if (!containers.TryGetValue(Utils.FixDbNull<int>(row["AwsContainerId"]), out container)) continue;
            var subnet = new AwsSubnet
            {
                SubnetId = Utils.FixDbNull<string>(row["SubnetId"]),
                AvailabilityZone = Utils.FixDbNull<string>(row["AvailabilityZone"])
            };
            subnets[Convert.ToInt32(row["AwsSubnetId"])] = subnet;
            container.AwsSubnets.Add(subnet);
        }

        // Hiding instances skips every query below subnets; subnets themselves are always loaded,
        // whatever ShowSubnets says.
        if (!ShowInstances) return;
        var instances = new Dictionary<int, AwsInstance>();
        foreach (DataRow row in DB.ExecuteDataset("SELECT tblAwsInstance.AwsInstanceId, tblAwsInstance.AwsSubnetId, tblAwsInstance.AssetId, tblAssets.AssetName " +
            "FROM tblAwsInstance LEFT JOIN tblAssets ON tblAssets.AssetID = tblAwsInstance.AssetId ORDER BY tblAssets.AssetName").Rows)
        {
            AwsSubnet subnet;
            // An instance is kept only under a loaded subnet; ForInstances later filters the
            // detail rows against this dictionary.
            if (!subnets.TryGetValue(Utils.FixDbNull<int>(row["AwsSubnetId"]), out subnet)) continue;
            var instance = new AwsInstance
            {
                AssetId = Utils.FixDbNull<int>(row["AssetId"]),
                AssetName = Utils.FixDbNull<string>(row["AssetName"])
            };
            instances[Convert.ToInt32(row["AwsInstanceId"])] = instance;
            subnet.AwsInstances.Add(instance);
        }

        if (ShowSecurityGroups)
            foreach (DataRow row in ForInstances(instances, "SELECT tblAwsInstanceSecurityGroup.AwsInstanceId, tblAwsSecurityGroup.AwsSecurityGroupId, tblAwsSecurityGroup.GroupId " +
                "FROM tblAwsInstanceSecurityGroup JOIN tblAwsSecurityGroup ON tblAwsSecurityGroup.AwsSecurityGroupId = tblAwsInstanceSecurityGroup.AwsSecurityGroupId ORDER BY tblAwsSecurityGroup.GroupId"))
            {
                // Each joined row gets its own AwsInstanceSecurityGroup holding one group, so an
                // instance in three groups gets three entries of one group each, ordered by
                // GroupId.
                var group = new AwsInstanceSecurityGroup();
                group.AwsSecurityGroups.Add(new AwsSecurityGroup
                {
                    AwsSecurityGroupId = Convert.ToInt32(row["AwsSecurityGroupId"]),
                    GroupId = Utils.FixDbNull<string>(row["GroupId"])
                });
                // The indexer cannot miss, because ForInstances passes only rows of loaded
                // instances.
                instances[Convert.ToInt32(row["AwsInstanceId"])].AwsInstanceSecurityGroups.Add(group);
            }
        // Volumes, Elastic GPUs and network interfaces follow the same pattern: one object per row
        // in id order, with each query run only when its setting shows it.
        if (ShowVolumes)
            foreach (DataRow row in ForInstances(instances, "SELECT AwsInstanceId, VolumeId FROM tblAwsVolume ORDER BY VolumeId"))
                instances[Convert.ToInt32(row["AwsInstanceId"])].AwsVolumes.Add(new AwsVolume { VolumeId = Utils.FixDbNull<string>(row["VolumeId"]) });
        if (ShowElasticGpus)
            foreach (DataRow row in ForInstances(instances, "SELECT AwsInstanceId, ElasticGpuId FROM tblAwsElasticGpu ORDER BY ElasticGpuId"))
                instances[Convert.ToInt32(row["AwsInstanceId"])].AwsElasticGpus.Add(new AwsElasticGpu { ElasticGpuId = Utils.FixDbNull<string>(row["ElasticGpuId"]) });
        if (ShowNetworkInterfaces)
            foreach (DataRow row in ForInstances(instances, "SELECT AwsInstanceId, NetworkInterfaceId FROM tblAwsNetworkInterface ORDER BY NetworkInterfaceId"))
                instances[Convert.ToInt32(row["AwsInstanceId"])].AwsNetworkInterfaces.Add(new AwsNetworkInterface { NetworkInterfaceId = Utils.FixDbNull<string>(row["NetworkInterfaceId"]) });
    }

    /// <summary>The rows of the query that belong to a loaded instance.</summary>
    private static IEnumerable<DataRow> ForInstances(Dictionary<int, AwsInstance> instances, string sql)
    {
        // Reads the whole table and filters in memory. Where is lazy, so rows are tested as the
        // caller's foreach walks them, and rows of instances under a dropped subnet never reach
        // the caller's indexers.
        return DB.ExecuteDataset(sql).Rows.Cast<DataRow>().Where(row => instances.ContainsKey(Utils.FixDbNull<int>(row["AwsInstanceId"])));
    }
}
