/*
 * Turns an asset id into the AWS object stored for it. GetContainer reads one tblAwsContainer row.
 * GetInstance reads one tblAwsInstance row joined to its subnet, container, region, image and
 * host, then loads its Elastic GPUs and product codes. GetInstanceSecurityGroups walks the
 * instance's groups, each group's rules and each rule's IP ranges. The private helpers Container
 * and Rows do the container mapping and the one-id child queries; every member is static and no
 * state is kept between calls, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Models.AWS;

namespace LS.DAL.Aws
{
    /// <summary>Reads the AWS objects that an asset is: a VPC container (tblAwsContainer) or an EC2 instance
    /// (tblAwsInstance) with its image, subnet, container, region, host, Elastic GPUs, product codes and security groups.</summary>
    public partial class AwsRepository
    {
        public static AwsContainer GetContainer(int assetId)
        {
            DataRow row = DB.GetFirstDataRow("SELECT AssetId, RegionCode, VpcId, State, IsDefault FROM tblAwsContainer WHERE AssetId = @assetId",
                DB.NewDBParameter("@assetId", assetId));
            // Only the first matching row is used, and an asset with no container row gives null
            // rather than an empty object.
            return row == null ? null : Container(row);
        }

        public static AwsInstance GetInstance(int assetId)
        {
            // tblAwsInstance.* already brings AssetId and State, so the container's copies are
            // aliased ContainerAssetId and ContainerState to keep the column names apart. The
            // joins chain instance to subnet to container to region, so an instance without a
            // subnet also lacks container and region values; the LEFT JOINs still keep the
            // instance row in that case.
            DataRow row = DB.GetFirstDataRow(@"SELECT tblAwsInstance.*, tblAwsSubnet.SubnetId, tblAwsSubnet.AvailabilityZone, tblAwsRegion.Region,
                tblAwsAmi.ImageId, tblAwsHost.HostId, tblAwsContainer.AssetId AS ContainerAssetId, tblAwsContainer.RegionCode,
                tblAwsContainer.VpcId, tblAwsContainer.State AS ContainerState, tblAwsContainer.IsDefault FROM tblAwsInstance
                LEFT JOIN tblAwsSubnet ON tblAwsSubnet.AwsSubnetId = tblAwsInstance.AwsSubnetId
                LEFT JOIN tblAwsContainer ON tblAwsContainer.AwsContainerId = tblAwsSubnet.AwsContainerId
                LEFT JOIN tblAwsRegion ON tblAwsRegion.Code = tblAwsContainer.RegionCode
                LEFT JOIN tblAwsAmi ON tblAwsAmi.AwsAmiId = tblAwsInstance.AwsAmiId
                LEFT JOIN tblAwsHost ON tblAwsHost.AwsHostId = tblAwsInstance.AwsHostId
                WHERE tblAwsInstance.AssetId = @assetId", DB.NewDBParameter("@assetId", assetId));
            if (row == null) return null;
            // The internal AwsInstanceId, not the asset id, is what the GPU and product code
            // tables are keyed on below.
            int id = Convert.ToInt32(row["AwsInstanceId"]);
            // Image, subnet and host objects are built only when their joined key column is not
            // NULL, while AwsContainer is always built, from NULL columns when there is no subnet.
            // AvailabilityZone is copied both onto the instance and onto its subnet.
            var instance = new AwsInstance
            {
                AssetId = assetId,
                InstanceId = Utils.FixDbNull<string>(row["InstanceId"]),
                State = Utils.FixDbNull<string>(row["State"]),
                InstanceType = Utils.FixDbNull<string>(row["InstanceType"]),
                AwsAmiId = row["AwsAmiId"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["AwsAmiId"]),
                AwsAmi = row["ImageId"] == DBNull.Value ? null : new AwsAmi { ImageId = row["ImageId"].ToString() },
                Platform = Utils.FixDbNull<string>(row["Platform"]),
                Architecture = Utils.FixDbNull<string>(row["Architecture"]),
                Kernel = Utils.FixDbNull<string>(row["Kernel"]),
                CoreCount = Utils.FixDbNull<int>(row["CoreCount"]),
                ThreadsPerCore = Utils.FixDbNull<int>(row["ThreadsPerCore"]),
                CpuCredits = Utils.FixDbNull<string>(row["CpuCredits"]),
                Environment = Utils.FixDbNull<string>(row["Environment"]),
                Hypervisor = Utils.FixDbNull<string>(row["Hypervisor"]),
                InstanceProfileArn = Utils.FixDbNull<string>(row["InstanceProfileArn"]),
                InstanceProfileId = Utils.FixDbNull<string>(row["InstanceProfileId"]),
                KeyPairName = Utils.FixDbNull<string>(row["KeyPairName"]),
                PublicDnsName = Utils.FixDbNull<string>(row["PublicDnsName"]),
                PublicIpAddress = Utils.FixDbNull<string>(row["PublicIpAddress"]),
                RootDeviceName = Utils.FixDbNull<string>(row["RootDeviceName"]),
                RootDeviceType = Utils.FixDbNull<string>(row["RootDeviceType"]),
                VirtualizationType = Utils.FixDbNull<string>(row["VirtualizationType"]),
                GroupName = Utils.FixDbNull<string>(row["GroupName"]),
                LifeCycle = Utils.FixDbNull<string>(row["LifeCycle"]),
                Region = Utils.FixDbNull<string>(row["Region"]),
                AvailabilityZone = Utils.FixDbNull<string>(row["AvailabilityZone"]),
                AwsSubnet = row["SubnetId"] == DBNull.Value ? null : new AwsSubnet { SubnetId = row["SubnetId"].ToString(), AvailabilityZone = Utils.FixDbNull<string>(row["AvailabilityZone"]) },
                AwsHostId = row["AwsHostId"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["AwsHostId"]),
                AwsHost = row["HostId"] == DBNull.Value ? null : new AwsHost { HostId = row["HostId"].ToString() },
                AwsContainer = new AwsContainer
                {
                    AssetId = Utils.FixDbNull<int>(row["ContainerAssetId"]),
                    RegionCode = Utils.FixDbNull<string>(row["RegionCode"]),
                    VpcId = Utils.FixDbNull<string>(row["VpcId"]),
                    State = Utils.FixDbNull<string>(row["ContainerState"]),
                    IsDefault = Utils.FixDbNull<bool>(row["IsDefault"]),
                },
            };
            // Each child table costs one extra query, and its rows come back in their own id
            // order.
            foreach (DataRow gpu in Rows("SELECT ElasticGpuId, Type, State FROM tblAwsElasticGpu WHERE AwsInstanceId = @id ORDER BY AwsElasticGpuId", id))
                instance.AwsElasticGpus.Add(new AwsElasticGpu { ElasticGpuId = Utils.FixDbNull<string>(gpu["ElasticGpuId"]), Type = Utils.FixDbNull<string>(gpu["Type"]), State = Utils.FixDbNull<string>(gpu["State"]) });
            foreach (DataRow code in Rows("SELECT ProductCodeId, ProductCodeType FROM tblAwsProductCode WHERE AwsInstanceId = @id ORDER BY AwsProductCodeId", id))
                instance.AwsProductCodes.Add(new AwsProductCode { ProductCodeId = Utils.FixDbNull<string>(code["ProductCodeId"]), ProductCodeType = Utils.FixDbNull<string>(code["ProductCodeType"]) });
            // The instance comes back with its GPU and product code lists filled; its security
            // groups are read only by GetInstanceSecurityGroups.
            return instance;
        }

        /// <summary>The security groups of the instance that the asset is, each with its rules and their IP ranges.</summary>
        public static List<AwsInstanceSecurityGroup> GetInstanceSecurityGroups(int assetId)
        {
            var result = new List<AwsInstanceSecurityGroup>();
            // One row per link in tblAwsInstanceSecurityGroup, ordered by the AWS group id text.
            // Rules are fetched per group and IP ranges per rule, so two groups with three rules
            // each cost 1 + 2 + 6 = 9 queries.
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT tblAwsSecurityGroup.AwsSecurityGroupId, tblAwsSecurityGroup.GroupId,
                tblAwsSecurityGroup.Name, tblAwsSecurityGroup.LastChanged FROM tblAwsInstanceSecurityGroup
                INNER JOIN tblAwsInstance ON tblAwsInstance.AwsInstanceId = tblAwsInstanceSecurityGroup.AwsInstanceId
                INNER JOIN tblAwsSecurityGroup ON tblAwsSecurityGroup.AwsSecurityGroupId = tblAwsInstanceSecurityGroup.AwsSecurityGroupId
                WHERE tblAwsInstance.AssetId = @assetId ORDER BY tblAwsSecurityGroup.GroupId", DB.NewDBParameter("@assetId", assetId)).Rows)
            {
                // AwsSecurityGroupId is the internal key that the rule query needs; GroupId is the
                // AWS identifier text kept on the group and used for the ordering above.
                int groupId = Convert.ToInt32(row["AwsSecurityGroupId"]);
                var group = new AwsSecurityGroup
                {
                    AwsSecurityGroupId = groupId,
                    GroupId = Utils.FixDbNull<string>(row["GroupId"]),
                    Name = Utils.FixDbNull<string>(row["Name"]),
                    LastChanged = Utils.FixDbNull<DateTime>(row["LastChanged"]),
                };
                foreach (DataRow rule in Rows(@"SELECT AwsSecurityGroupPermissionId, FromPort, ToPort, IpProtocol, LastChanged
                    FROM tblAwsSecurityGroupPermission WHERE AwsSecurityGroupId = @id ORDER BY AwsSecurityGroupPermissionId", groupId))
                {
                    // NULL ports stay null instead of becoming 0, so a rule without a port range
                    // stays distinguishable from one on port 0.
                    var permission = new AwsSecurityGroupPermission
                    {
                        FromPort = rule["FromPort"] == DBNull.Value ? (int?)null : Convert.ToInt32(rule["FromPort"]),
                        ToPort = rule["ToPort"] == DBNull.Value ? (int?)null : Convert.ToInt32(rule["ToPort"]),
                        IpProtocol = Utils.FixDbNull<string>(rule["IpProtocol"]),
                        LastChanged = Utils.FixDbNull<DateTime>(rule["LastChanged"]),
                    };
                    foreach (DataRow range in Rows(@"SELECT CidrIp, Description, LastChanged FROM tblAwsSecurityGroupPermissionIpRange
                        WHERE AwsSecurityGroupPermissionId = @id ORDER BY CidrIp", Convert.ToInt32(rule["AwsSecurityGroupPermissionId"])))
                        permission.AwsSecurityGroupPermissionIpRanges.Add(new AwsSecurityGroupPermissionIpRange
                        {
                            CidrIp = Utils.FixDbNull<string>(range["CidrIp"]),
                            Decription = Utils.FixDbNull<string>(range["Description"]),
                            LastChanged = Utils.FixDbNull<DateTime>(range["LastChanged"]),
                        });
                    group.AwsSecurityGroupPermissions.Add(permission);
                }
                // Each group gets its own AwsInstanceSecurityGroup holding just that one group, so
                // the result has one entry per link row, and a group linked to the instance twice
                // appears twice.
                var instanceGroup = new AwsInstanceSecurityGroup();
                instanceGroup.AwsSecurityGroups.Add(group);
                result.Add(instanceGroup);
            }
            // Empty when the asset is not an instance or its instance has no linked groups.
            return result;
        }

        /// <summary>
        /// Maps a row that carries tblAwsContainer's own column names; GetInstance builds its
        /// container inline because there those columns are aliased.
        /// </summary>
        private static AwsContainer Container(DataRow row)
        {
            return new AwsContainer
            {
                AssetId = Utils.FixDbNull<int>(row["AssetId"]),
                RegionCode = Utils.FixDbNull<string>(row["RegionCode"]),
                VpcId = Utils.FixDbNull<string>(row["VpcId"]),
                State = Utils.FixDbNull<string>(row["State"]),
                IsDefault = Utils.FixDbNull<bool>(row["IsDefault"]),
            };
        }

        private static IEnumerable<DataRow> Rows(string sql, int id)
        {
            return DB.ExecuteDataset(sql, DB.NewDBParameter("@id", id)).Rows.Cast<DataRow>();
        }
    }
}
