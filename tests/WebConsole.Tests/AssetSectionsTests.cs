/*
 * Checks the asset page's section pages by inserting rows for one asset id per test, fetching the
 * section's HTML as the admin user through Section and asserting on fragments of it. Each test
 * uses its own ids in the 9100 range, so rows other tests leave in the shared database never show
 * up in its section, and id 9199 gets no rows at all, which makes it the asset without data.
 * Between cuts a page down to the text between two markers so an assertion is tied to one row, and
 * InsertAwsInstance builds the AWS rows that several tests read, at most once per database.
 * Several expected fragments include exact line breaks and indentation, so changing the markup's
 * whitespace breaks them.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The asset page's sections of parts 090 (~/Asset/Summary/&lt;X&gt;.aspx) and 108 (~/Asset/Aws/...), each run
    /// for an asset whose rows the test inserts.</summary>
    [Collection("site")]
    public class AssetSectionsTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public AssetSectionsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Returns the text from the first occurrence of start up to, but not including, the first
        /// occurrence of end, and fails the test when either is missing or the first end comes
        /// before the first start. For example Between("a&gt;X&lt;/span&gt;b&gt;Y&lt;/span&gt;",
        /// "&gt;X&lt;/span&gt;", "&gt;Y&lt;/span&gt;") gives "&gt;X&lt;/span&gt;b".
        /// </summary>
        private static string Between(string text, string start, string end)
        {
            int from = text.IndexOf(start);
            int to = text.IndexOf(end);
            Assert.True(from >= 0 && to > from, start + " before " + end);
            return text.Substring(from, to - from);
        }

        /// <summary>
        /// Section("Diskspace", 9102) requests Asset/Summary/Diskspace.aspx?AssetID=9102, always as
        /// the admin user.
        /// </summary>
        private string Section(string name, int assetId)
        {
            return site.Get(Admin, "Asset/Summary/" + name + ".aspx?AssetID=" + assetId);
        }

        [Theory]
        [InlineData("ActiveDirectory")]
        [InlineData("ChromeOsSummaryData")]
        [InlineData("Diskspace")]
        [InlineData("SshVolumes")]
        [InlineData("MacPartitions")]
        [InlineData("HyperVGuests")]
        [InlineData("ShowRelations")]
        [InlineData("Aws")]
        [InlineData("IndirectScans")]
        public void ASectionWritesNothingForAnAssetWithoutItsData(string name)
        {
            // Asset 9199 has no rows in any table, so each listed section must write nothing but
            // whitespace: no heading and no empty table.
            Assert.Equal("", Section(name, 9199).Trim());
        }

        [Fact]
        public void ActiveDirectoryShowsTheComputerObjectWithItsManager()
        {
            // The manager is stored as username and domain on the computer row and must be shown
            // by the display name found in tblADusers; IsEnabled 0 must become a Disabled link
            // that filters on @enabled=0.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES (9101, 'PC9101', 'CORP')");
            site.Sql("INSERT INTO tblADComputers (AssetID, OU, Comment, Company, Description, Location, ManagerUsername, ManagerUserdomain, IsEnabled) " +
                "VALUES (9101, 'OU=Desk,DC=corp', 'cmt9101', 'Acme9101', 'desc9101', 'Gent9101', 'boss9101', 'CORP', 0)");
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname) VALUES ('boss9101', 'CORP', 'Boss 9101')");
            string page = Section("ActiveDirectory", 9101);
            // The stored OU has no space after its comma, so the expected text shows the page
            // adding one.
            Assert.Contains("OU=Desk, DC=corp</a>", page);
            Assert.Contains("@company=Acme9101&amp;@domain=CORP\">Acme9101</a>", page);
            Assert.Contains("cmt9101", page);
            Assert.Contains("Gent9101</a>", page);
            Assert.Contains("Boss 9101", page);
            Assert.Contains("@enabled=0\">Disabled</a>", page);
        }

        [Fact]
        public void DiskspaceDrawsEachDriveWithItsUsedShare()
        {
            // Size and free space are in bytes: 536870912000 is 500 GB and 134217728000 is 125 GB,
            // so the drive is three quarters used and the test expects a bar 105 wide.
            site.Sql("INSERT INTO tblDiskdrives (AssetID, Caption, Volumename, Size, Freespace) VALUES (9102, 'D:', 'Data9102', 536870912000, 134217728000)");
            string page = Section("Diskspace", 9102);
            Assert.Contains("D: \n            Data9102", page);
            Assert.Contains("width=\"105\" height=\"10\"", page);
            Assert.Contains("125 GB free of 500 GB", page);
        }

        [Fact]
        public void SshVolumesShowsTheKilobyteSizesAndTheUsageBar()
        {
            // These size columns hold kilobytes as text, so 1048576 must be shown as 1 GB. The
            // used value n/a must appear as stored, and the 91% percentage sets the bar width to
            // 91 with the red image.
            site.Sql("INSERT INTO tblLinuxVolumes (AssetID, Filesystem, Size, Available, Used, Percentage, MountedOn) " +
                "VALUES (9103, '/dev/sdz1', '1048576', '104857', 'n/a', '91%', '/srv9103')");
            string page = Section("SshVolumes", 9103);
            Assert.Contains("/dev/sdz1", page);
            Assert.Contains("1 GB", page);
            Assert.Contains("n/a", page);
            Assert.Contains("images/diskred.png\" width=\"91\"", page);
            Assert.Contains("/srv9103", page);
        }

        [Fact]
        public void MacPartitionsListsThePartitions()
        {
            // Sizes such as 233Gi are shown as stored; the 57% percentage gives a bar 57 wide with
            // the blue image, unlike the red one expected for 91% above.
            site.Sql("INSERT INTO tblMacPartitions (AssetID, Filesystem, Size, Available, Used, Percentage, MountedOn) " +
                "VALUES (9104, '/dev/disk9104', '233Gi', '100Gi', '133Gi', '57%', '/Volumes/Data9104')");
            string page = Section("MacPartitions", 9104);
            Assert.Contains("/dev/disk9104", page);
            Assert.Contains("233Gi", page);
            Assert.Contains("images/diskblue.png\" width=\"57\"", page);
            Assert.Contains("/Volumes/Data9104", page);
        }

        [Fact]
        public void HyperVGuestsListsTheHostsGuestsWithTheirAssets()
        {
            // The Hyper-V row belongs to host 9105, while the guest's name and domain come from
            // the guest's own tblAssets row 9106, so the host's section must join the guest id
            // back to tblAssets. The test expects these enabled and health values to draw the nok
            // icon and the word Failure, and memory 2048 to read 2048 MB.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES (9106, 'GUEST9106', 'LAB9106')");
            site.Sql("INSERT INTO tblHyperVGuest (AssetID, GuestAssetID, Name, EnabledState, HealthState, Memory, Description) " +
                "VALUES (9105, 9106, 'vm9106', 3, 20, 2048, 'guest desc')");
            string page = Section("HyperVGuests", 9105);
            Assert.Contains("vm9106", page);
            Assert.Contains("asset.aspx?assetid=9106\">GUEST9106</a>", page);
            Assert.Contains("images/nok.png", page);
            Assert.Contains("Failure", page);
            Assert.Contains("2048 MB", page);
            Assert.Contains("LAB9106</a>", page);
        }

        [Fact]
        public void GroupAndPictureListsTheAssetsGroups()
        {
            site.Sql("INSERT INTO tblAssetGroups (AssetGroup) VALUES ('Group9107')");
            // MAX(AssetGroupID) picks the group inserted just above; the same MAX pattern links
            // child rows to their parents throughout this class.
            site.Sql("INSERT INTO tblAssetGroupLink (AssetGroupID, AssetID) SELECT MAX(AssetGroupID), 9107 FROM tblAssetGroups");
            Assert.Contains(">Group9107</a>", Section("GroupAndPicture", 9107));
            Assert.Contains("This asset is not part of any asset group.", Section("GroupAndPicture", 9199));
        }

        [Fact]
        public void AntivirusesShowsClientServerAndSoftwareAntivirus()
        {
            // Three sources feed the section: client antivirus, server antivirus and installed
            // software whose catalogue row has IsAntivirus set. Editor9108 is installed but not
            // flagged, so it must stay off the page.
            site.Sql("INSERT INTO tblAntivirus (AssetID, DisplayName, onAccessScanningEnabled, productUpToDate) VALUES (9108, 'ClientAV9108', 1, 0)");
            site.Sql("INSERT INTO tblAntivirusServer (AssetID, DisplayName, onAccessScanningEnabled) VALUES (9108, 'ServerAV9108', 0)");
            site.Sql("INSERT INTO tblSoftwareuni (softwareName, IsAntivirus) VALUES ('SoftAV9108', 1)");
            site.Sql("INSERT INTO tblSoftware (AssetID, SoftID) SELECT 9108, MAX(SoftID) FROM tblSoftwareuni");
            site.Sql("INSERT INTO tblSoftwareuni (softwareName, IsAntivirus) VALUES ('Editor9108', 0)");
            site.Sql("INSERT INTO tblSoftware (AssetID, SoftID) SELECT 9108, MAX(SoftID) FROM tblSoftwareuni");
            string page = Section("Antiviruses", 9108);
            // The slice runs from the client's name to the server's name, so the Enabled and
            // Outdated checks can only be met by the client row, which has on-access 1 and
            // up-to-date 0.
            string client = Between(page, ">ClientAV9108</span>", ">ServerAV9108</span>");
            Assert.Contains("<span class=\"greenText\"> Enabled </span>", client);
            Assert.Contains("Outdated", client);
            Assert.Contains("<span class=\"rred\"> Disabled </span>", Between(page, ">ServerAV9108</span>", ">SoftAV9108</span>"));
            Assert.DoesNotContain("Editor9108", page);
            Assert.Contains("No antivirus installed.", Section("Antiviruses", 9199));
        }

        [Fact]
        public void IndirectScansShowsWhenEachKindLastFoundTheAsset()
        {
            // The test expects the ScannedById value itself in the label, as Last 4 scan, next to
            // the stored time.
            site.Sql("INSERT INTO tblAssetIndirectScans (AssetID, ScannedById, LastChanged) VALUES (9109, 4, '2026-11-30 08:09:10')");
            string page = Section("IndirectScans", 9109);
            Assert.Contains("<b>Last 4 scan:</b>", page);
            Assert.Contains("2026-11-30 08:09:10", page);
        }

        [Fact]
        public void WarrantySummaryDataListsTheServices()
        {
            // The detail row joins the warranty through MAX(WarrantyID); no start date is
            // inserted, and the test then expects no Start date label.
            site.Sql("INSERT INTO tblWarranty (AssetID, ShipDate, PurchaseCountry) VALUES (9110, '2024-01-02 00:00:00', 'Belgium9110')");
            site.Sql("INSERT INTO tblWarrantyDetails (WarrantyID, WarrantyEndDate, ServiceType) SELECT MAX(WarrantyID), '2027-03-04 00:00:00', 'NBD 9110' FROM tblWarranty");
            string page = Section("WarrantySummaryData", 9110);
            Assert.Contains("2024-01-02", page);
            Assert.Contains("Belgium9110", page);
            Assert.Contains("2027-03-04", page);
            Assert.Contains("NBD 9110", page);
            Assert.DoesNotContain("Start date", page);
        }

        [Fact]
        public void EventlogEntriesShowsTheNewestEntriesAndTheLastWeeksTotals()
        {
            // datetime('now', 'localtime', ...) is SQLite's date function, so the rows fall one,
            // two and thirty days before the run on any day. The two warnings are inside the last
            // week and must be counted as 2. The thirty-day-old error must still be listed among
            // the newest entries, but must give no count of 1 in the weekly totals.
            site.Sql("INSERT INTO tblNtlog (AssetID, Sourcename, Eventtype, TimeGenerated, Message) VALUES " +
                "(9111, 'Microsoft-Windows-Disk9111', 2, datetime('now', 'localtime', '-1 day'), 'disk warning 9111'), " +
                "(9111, 'Microsoft-Windows-Disk9111', 2, datetime('now', 'localtime', '-2 day'), 'disk warning 9111'), " +
                "(9111, 'Old9111', 1, datetime('now', 'localtime', '-30 day'), 'old error')");
            string page = Section("EventlogEntries", 9111);
            // The source is stored as Microsoft-Windows-Disk9111, and the link text is expected to
            // be only Disk9111.
            Assert.Contains(">Disk9111</a>", page);
            Assert.Contains("disk warning 9111", page);
            Assert.Contains("evwarningsm.png", page);
            Assert.Contains("class=\"evstippel stipleft\">2</td>", page);
            Assert.Contains("old error", page);
            Assert.DoesNotContain("class=\"evstippel stipleft\">1</td>", page);
        }

        [Fact]
        public void ShowRelationsListsAssetAndUserRelations()
        {
            // One relation type serves both sides: the parent's page shows its Name, Powers9112,
            // and the child's page its ReverseName, as the last assertion checks on asset 9113.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName) VALUES (9112, 'PARENT9112'), (9113, 'CHILD9113')");
            site.Sql("INSERT INTO tsysAssetRelationTypes (Name, ReverseName, RelationTypeIcon10) VALUES ('Powers9112', 'Powered by 9112', 'plug.png')");
            site.Sql("INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type, StartDate, Comments) " +
                "SELECT 9112, 9113, MAX(RelationTypeID), '2026-01-02 00:00:00', 'cable 9112' FROM tsysAssetRelationTypes");
            // This user relation is the only row inserted with an end date, one already passed,
            // and the test expects a row with the greyRelation class.
            site.Sql("INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type, StartDate, EndDate) " +
                "SELECT 9112, 'user9112', 'CORP', MAX(RelationTypeID), '2025-01-01 00:00:00', '2025-06-01 00:00:00' FROM tsysAssetRelationTypes");
            string page = Section("ShowRelations", 9112);
            Assert.Contains("asset.aspx?assetid=9113\">\n                            CHILD9113", page);
            Assert.Contains("Powers9112", page);
            Assert.Contains("cable 9112", page);
            Assert.Contains("<tr class=\"ne greyRelation\">", page);
            Assert.Contains("user.aspx?username=user9112&amp;userdomain=CORP", page);
            Assert.Contains("Powered by 9112", Section("ShowRelations", 9113));
        }

        [Fact]
        public void ChromeOsSummaryDataShowsTheDeviceAndItsUsers()
        {
            // The annotated user is stored as an e-mail address and must be shown by the display
            // name of the AD user with that Email; WillAutoRenew 0 must be written as no.
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Email) VALUES ('ann9114', 'CORP', 'Ann 9114', 'ann9114@corp.com')");
            site.Sql("INSERT INTO tblChromeOs (AssetID, OsVersion, BootMode, Status, AnnotatedUser, Meid, WillAutoRenew) " +
                "VALUES (9114, '120.9114', 'Verified', 'ACTIVE', 'ann9114@corp.com', 'MEID9114', 0)");
            site.Sql("INSERT INTO tblChromeOsRecentUsers (AssetID, Email, Type) VALUES (9114, 'kid9114@corp.com', 'USER_TYPE_MANAGED')");
            string page = Section("ChromeOsSummaryData", 9114);
            Assert.Contains("kid9114@corp.com", page);
            Assert.Contains("Ann 9114", page);
            Assert.Contains(">120.9114</a>", page);
            Assert.Contains("MEID9114", page);
            Assert.Contains("<b>Will auto renew:</b></td><td align=\"left\" style=\"white-space: wrap;max-width:300px; word-break: break-all;\">no", page);
        }

        /// <summary>An EC2 instance (asset 9116) in a subnet of a VPC container (asset 9115).</summary>
        private void InsertAwsInstance()
        {
            // The count check makes the inserts run only once, because every test that calls this
            // helper shares the database. Each later insert reaches the row just written through
            // MAX on the parent's id, so the order must stay: region, container, subnet, AMI,
            // instance, then the instance's children.
            if (site.Sql("SELECT COUNT(*) FROM tblAwsInstance WHERE AssetId = 9116").ToString() != "0") return;
            site.Sql("INSERT INTO tblAwsRegion (Code, Region, Name) VALUES ('r9115', 'eu-9115', 'Region 9115')");
            site.Sql("INSERT INTO tblAwsContainer (AssetId, RegionCode, VpcId, State, IsDefault) VALUES (9115, 'r9115', 'vpc-9115', 'pending', 0)");
            site.Sql("INSERT INTO tblAwsSubnet (AwsContainerId, SubnetId, AvailabilityZone) SELECT MAX(AwsContainerId), 'subnet-9116', 'eu-9115b' FROM tblAwsContainer");
            site.Sql("INSERT INTO tblAwsAmi (ImageId) VALUES ('ami-9116')");
            site.Sql("INSERT INTO tblAwsInstance (AwsSubnetId, AssetId, InstanceId, State, InstanceType, AwsAmiId, Platform, Architecture, CoreCount, " +
                "ThreadsPerCore, KeyPairName, LaunchTime) SELECT MAX(AwsSubnetId), 9116, 'i-9116', 'stopped', 't9.micro', (SELECT MAX(AwsAmiId) FROM tblAwsAmi), " +
                "'Windows', 'arm64', 4, 2, 'key9116', '2026-03-04 05:06:07' FROM tblAwsSubnet");
            site.Sql("INSERT INTO tblAwsElasticGpu (AwsInstanceId, ElasticGpuId, Type, State) SELECT MAX(AwsInstanceId), 'egpu-9116', 'eg1.medium', 'OK' FROM tblAwsInstance");
            site.Sql("INSERT INTO tblAwsVolume (AwsInstanceId, VolumeId, DeviceName, VolumeType, Size, State, Encrypted) " +
                "SELECT MAX(AwsInstanceId), 'vol-9116', '/dev/sdf', 'gp3', 8192, 'in-use', 1 FROM tblAwsInstance");
            site.Sql("INSERT INTO tblAwsNetworkInterface (AwsInstanceId, NetworkInterfaceId, PrivateIpAddress, Status) SELECT MAX(AwsInstanceId), 'eni-9116', '10.9.1.16', 'in-use' FROM tblAwsInstance");
            site.Sql("INSERT INTO tblAwsEvent (AwsInstanceId, EventTime, EventName, Username) SELECT MAX(AwsInstanceId), '2026-03-05 06:07:08', 'StopInstances', 'ops9116' FROM tblAwsInstance");
            site.Sql("INSERT INTO tblAwsSecurityGroup (GroupId, Name, LastChanged) VALUES ('sg-9116', 'web9116', '2026-03-04 05:06:07')");
            site.Sql("INSERT INTO tblAwsInstanceSecurityGroup (AwsInstanceId, AwsSecurityGroupId) SELECT MAX(AwsInstanceId), (SELECT MAX(AwsSecurityGroupId) FROM tblAwsSecurityGroup) FROM tblAwsInstance");
        }

        [Fact]
        public void AwsShowsTheInstanceWithItsLocationAndTheContainer()
        {
            InsertAwsInstance();
            // Asset 9116's section must show the instance fields, link its AMI and region, and
            // link the VPC container through rel="9115", the container's asset id.
            string instance = Section("Aws", 9116);
            Assert.Contains("<b>Instance ID:</b>", instance);
            Assert.Contains("i-9116", instance);
            Assert.Contains("images/s2_16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> stopped", instance);
            Assert.Contains("@AWSAmiId=", instance);
            Assert.Contains(">ami-9116</a>", instance);
            Assert.Contains("images/os.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> Windows", instance);
            Assert.Contains("egpu-9116", instance);
            Assert.Contains("key9116", instance);
            Assert.Contains("rel=\"9115\">vpc-9115</a>", instance);
            Assert.Contains("@AwsRegion=eu-9115\">eu-9115</a>", instance);
            Assert.Contains("subnet-9116", instance);
            // Asset 9115 is the container itself: the same section page must show the VPC with its
            // state and Default VPC no, and none of the instance fields.
            string container = Section("Aws", 9115);
            Assert.Contains("vpc-9115", container);
            Assert.Contains("images/s2_16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> pending", container);
            Assert.Contains("<b>Default VPC:</b></td><td align=\"left\" style=\"white-space: wrap;max-width:300px; word-break: break-all;\"><img src=\"/images/aws_vpc16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> no", container);
            Assert.DoesNotContain("Instance ID", container);
        }

        /// <summary>AwsConfig runs the section page, which hands the instance's rows to the view: their columns are the
        /// table's headings, the rows themselves wait behind the licence (no key here).</summary>
        [Theory]
        [InlineData("AWSOverview", "Overview", "Instance Type")]
        [InlineData("AWSEvent", "Event history", "Event Name")]
        [InlineData("AWSInterfaces", "Interfaces", "Private Ip Address")]
        [InlineData("AWSVolumes", "Volumes", "Volume Type")]
        [InlineData("AWSSecurityGroups", "Security Groups", "Last Changed")]
        public void AwsConfigRunsTheSectionWithTheInstancesRowsBehindTheLicence(string subdet, string title, string heading)
        {
            InsertAwsInstance();
            // The expected headings match the tables' column names split into words, such as
            // PrivateIpAddress giving Private Ip Address. Asset 9199 has no AWS instance, so each
            // subdet must answer No information found.
            string page = site.Get(Admin, "Asset/Aws/SummarySections/AwsConfig.aspx?AssetID=9116&subdet=" + subdet);
            Assert.Contains("<strong>" + title + "</strong>", page);
            Assert.Contains(">" + heading + "</td>", page);
            Assert.Contains("missing out on additional information", page);
            Assert.Contains("No information found", site.Get(Admin, "Asset/Aws/SummarySections/AwsConfig.aspx?AssetID=9199&subdet=" + subdet));
        }

        [Fact]
        public void AwsEc2InstanceRunsTheInterfacesVolumesAndSecurityGroupsSections()
        {
            InsertAwsInstance();
            // The IndexOf comparisons fix the order of the three sections on this page:
            // Interfaces, then Volumes, then Security Groups.
            string page = site.Get(Admin, "Assets/AssetSections/AwsEc2Instance.aspx?AssetId=9116");
            Assert.True(page.IndexOf("<strong>Interfaces</strong>") < page.IndexOf("<strong>Volumes</strong>"));
            Assert.True(page.IndexOf("<strong>Volumes</strong>") < page.IndexOf("<strong>Security Groups</strong>"));
            Assert.Contains(">Network Interface Id</td>", page);
            Assert.Contains(">Volume Id</td>", page);
        }

        [Fact]
        public void PrinterShowsThePageCountsAndTonerLevels()
        {
            // ColorPrinted is 0, and the test expects no Color line. Black has 50 of 200 left,
            // which is 25 %; Cyan has a maximum of 0; the waste toner has negative values.
            site.Sql("INSERT INTO tblPrinters (AssetID, Printerstatus, TotalPrinted, MonoPrinted, ColorPrinted) VALUES (9120, 'Idle9120', 1200, 1000, 0)");
            site.Sql("INSERT INTO tblPrinterToners (AssetID, Tonername, Tonerremaining, Tonermaximum, Tonercolornr) VALUES " +
                "(9120, 'Black9120', 50, 200, 1), (9120, 'Cyan9120', 10, 0, 2), (9120, 'Waste9120', -3, -2, 9)");
            string page = Section("Printer", 9120);
            Assert.Contains("1200 pages", page);
            Assert.Contains("1000 pages", page);
            Assert.DoesNotContain("<b>Color:</b>", page);
            Assert.Contains("Idle9120", page);
            // Each toner's level is written before its name. So the slice up to Black9120 holds
            // Black's 25 %, the slice from Black9120 to Cyan9120 holds Cyan's Unknown, and the
            // last slice holds the waste toner's OK.
            Assert.Contains("<b>25 %</b>", Between(page, "Status:", "Black9120"));
            Assert.Contains("images/tonerblack.png\" width=\"55\"", page);
            Assert.Contains("<b>Unknown</b>", Between(page, "Black9120", "Cyan9120"));
            Assert.Contains("<b>OK</b>", Between(page, "Cyan9120", "Waste9120"));
        }

        [Fact]
        public void IntuneShowsTheDeviceWithTheReportsOfItsType()
        {
            // The iOS device must get the Apple icon and a link to Web50FindIosVersion with the
            // version URL-encoded, the space becoming +. The other device gets the phone icon and
            // its version as plain, unencoded text. 68719476736 bytes of storage is 64 GB.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9121, 'PHONE9121', 204), (9122, 'PHONE9122', 0)");
            site.Sql("INSERT INTO tblIntuneDevices (AssetID, OsName, OsVersion, Imei, TotalStorageSpaceInBytes, EnrolledDateTime) VALUES " +
                "(9121, 'iOS', '17.1 (21B74)', 'IMEI9121', 68719476736, '2026-01-02 03:04:05'), (9122, 'Other OS', '2.0 beta', NULL, NULL, NULL)");
            string page = Section("Intune", 9121);
            Assert.Contains("images/applemac16.png", page);
            Assert.Contains("det=Web50FindIosVersion&amp;@osversion=17.1+(21B74)", page);
            Assert.Contains(">17.1 (21B74)</a>", page);
            Assert.Contains("IMEI9121", page);
            Assert.Contains("64 GB", page);
            Assert.Contains("2026-01-02 03:04:05", page);
            string other = Section("Intune", 9122);
            Assert.Contains("images/cellphone16.png", other);
            Assert.Contains("2.0 beta", other);
            Assert.DoesNotContain("2.0+beta", other);
        }

        [Fact]
        public void OtShowsTheComponentOfAnOtAsset()
        {
            // Both assets have a component row, yet only 9123 must get a section. 9124 differs in
            // asset type and in its empty part, sensor, target, protocol and port columns, and
            // must write nothing. The extended info is a key/value row shown under its key.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9123, 'OT9123', 300), (9124, 'PC9124', 1)");
            site.Sql("INSERT INTO tblOtComponents (AssetID, OtComponentType, OTMainModuleRoute, OtPartNumber, OtSensorName, OtScanTargetName, OtProtocolName, OtPort) " +
                "VALUES (9123, 3, 'rack1/slot9123', 'PN-9123', 'sensor9123', 'plc-9123', 'S7', 102), (9124, 3, 'rack9124', NULL, NULL, NULL, NULL, NULL)");
            site.Sql("INSERT INTO tblOtExtendedInfo (AssetID, [Key], Value) VALUES (9123, 'Firmware9123', 'V4.2')");
            string page = Section("Ot", 9123);
            Assert.Contains("rack1/slot9123", page);
            Assert.Contains("PN-9123", page);
            Assert.Contains("Firmware9123", page);
            Assert.Contains("sensor9123", page);
            Assert.Contains("plc-9123", page);
            Assert.Contains("102", page);
            Assert.Equal("", Section("Ot", 9124).Trim());
        }

        [Fact]
        public void InterfacesShowsTheNetworkWithTheSwitchPortsAndTheSwitchsInterfaces()
        {
            // Asset 9130's MAC matches the switch's MAC table on port 7, so its section must link
            // switch 9131 and name that port; its Ipv4 column holds two semicolon-separated
            // addresses, and the second must appear too. On the switch, 1000000000 reads 1 Gbps
            // and 100000000 reads 100 Mbps, and port 8's MAC resolves to asset 9132 through its
            // MAC address rows. Asset 9132 has only those rows, and both its addresses must be
            // listed.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9130, 'LNX9130', 11), (9131, 'SW9131', 6), (9132, 'IP9132', 1)");
            site.Sql("INSERT INTO tblLinuxNetwork (AssetID, Name, IPAddress, Ipv4, Subnetmask, Mac) VALUES (9130, 'eth9130', '10.9.1.30', '10.9.1.30;10.9.1.31', '255.255.255.0', 'AA:00:00:00:91:30')");
            site.Sql("INSERT INTO tblSNMPInterfaces (AssetID, IfIndex, IfDescription, IfName, IfType, IfAdminStatus, IfOperStatus, IfMtu, IfSpeed, IfMacAddress) VALUES " +
                "(9131, 7, 'Port9131-7', 'Gi0/7', 6, 1, 1, 1500, 1000000000, '00:00:00:00:91:07'), (9131, 8, 'Port9131-8', 'Gi0/8', 6, 2, 2, 1500, 100000000, '00:00:00:00:91:08')");
            site.Sql("INSERT INTO tblSNMPAssetMac (AssetID, IfIndex, AssetMacAddress, LastSeen) VALUES " +
                "(9131, 7, 'AA:00:00:00:91:30', '2026-12-01 10:11:12'), (9131, 8, 'AA:00:00:00:91:32', '2026-12-02 10:11:12')");
            site.Sql("INSERT INTO tblAssetMacAddresses (AssetID, IPAddress, Mac) VALUES (9132, '10.9.1.32', 'AA:00:00:00:91:32'), (9132, '10.9.1.33', 'AA:00:00:00:91:32')");
            string linux = Section("Interfaces", 9130);
            Assert.Contains("eth9130", linux);
            Assert.Contains("10.9.1.31", linux);
            Assert.Contains("asset.aspx?assetid=9131", linux);
            Assert.Contains("Port9131-7", linux);
            string sw = Section("Interfaces", 9131);
            Assert.Contains("Gi0/7", sw);
            Assert.Contains("1 Gbps", sw);
            Assert.Contains("100 Mbps", sw);
            Assert.Contains(">IP9132</a>", sw);
            string ipOnly = Section("Interfaces", 9132);
            Assert.Contains("10.9.1.32", ipOnly);
            Assert.Contains("10.9.1.33", ipOnly);
        }

        [Fact]
        public void CitrixSummaryDataShowsThePoolTheHostAndTheGuest()
        {
            // Asset 9140 is the pool, 9141 the host, and 9142 and 9143 guests; each child row
            // points back by PoolAssetId or HostAssetId. Storage, disk images and block devices
            // link to the rows just inserted through MAX(StorageId) and MAX(VdiId). The pool's
            // 536870912000-byte storage must read 500 GB.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9140, 'POOL9140', 71), (9141, 'HOST9141', 1), (9142, 'GUEST9142', 1), (9143, 'GUEST9143', 1)");
            site.Sql("INSERT INTO tblCitrixHost (PoolAssetId, AssetId, Name, Hostname, Address, Edition, Enabled, IsMaster) VALUES (9140, 9141, 'xen9141', 'xen9141.lab', '10.9.4.41', 'premium', 1, 1)");
            site.Sql("INSERT INTO tblCitrixAppliance (Name, Description, PoolAssetId) VALUES ('app9140', 'vApp 9140', 9140)");
            site.Sql("INSERT INTO tblCitrixGuest (AssetId, ApplianceId, PoolAssetId, HostAssetId, Name, State, Live, CpuCount, Memory, LastUpdated) " +
                "SELECT 9142, MAX(ApplianceId), 9140, 9141, 'vm9142', 'Running', 1, 2, 4096, '2026-12-01 01:02:03' FROM tblCitrixAppliance");
            site.Sql("INSERT INTO tblCitrixPhysicalInterface (AssetId, DeviceName, Mac, Ip, Mtu, CurrentlyAttached) VALUES (9141, 'eth9141', '00:16:3e:00:91:41', '10.9.4.41', 1500, 1)");
            site.Sql("INSERT INTO tblCitrixVirtualInterface (AssetId, Device, Mac, Mtu, CurrentlyAttached) VALUES (9142, '0', '00:16:3e:00:91:42', 1500, 1)");
            site.Sql("INSERT INTO tblCitrixNetwork (AssetId, Name, Bridge, Mtu) VALUES (9140, 'net9140', 'xenbr9140', 1500)");
            site.Sql("INSERT INTO tblCitrixStorage (AssetId, Name, Type, PhysicalSize, PhysicalUtilization, VirtualAllocation) VALUES (9140, 'sr9140', 'lvm', 536870912000, 107374182400, 0)");
            site.Sql("INSERT INTO tblCitrixPhysicalBlockDevice (StorageId, Location, CurrentlyAttached) SELECT MAX(StorageId), '/dev/sd9140', 1 FROM tblCitrixStorage");
            site.Sql("INSERT INTO tblCitrixVirtualDiskImage (StorageId, Name, VirtualSize) SELECT MAX(StorageId), 'vdi9142', 21474836480 FROM tblCitrixStorage");
            site.Sql("INSERT INTO tblCitrixVirtualBlockDevice (AssetId, VdiId, Device, Mode, Bootable) SELECT 9142, MAX(VdiId), 'xvda9142', 'RW', 1 FROM tblCitrixVirtualDiskImage");
            site.Sql("INSERT INTO tblCitrixPool (AssetId, Description, CpuCount, HighAvailabilityClusterStack, DefaultStorageId) SELECT 9140, 'pool desc 9140', 16, 'xhad9140', MAX(StorageId) FROM tblCitrixStorage");
            // A guest not yet updated has no timestamp.
            site.Sql("INSERT INTO tblCitrixGuest (AssetId, PoolAssetId, HostAssetId, Name, State, Live) VALUES (9143, 9140, 9141, 'vm9143', 'Halted', 0)");
            // The pool page gathers hosts, guests (including vm9143, which has no timestamp),
            // networks, storage, devices, appliances and pool fields. The host page shows its
            // physical interfaces, and the guest page shows its virtual interfaces and disks but
            // no Description line.
            string pool = Section("CitrixSummaryData", 9140);
            Assert.Contains("xen9141.lab", pool);
            Assert.Contains("vm9142", pool);
            Assert.Contains("vm9143", pool);
            Assert.Contains("2026-12-01", pool);
            Assert.Contains("net9140", pool);
            Assert.Contains("500 GB", pool);
            Assert.Contains("/dev/sd9140", pool);
            Assert.Contains("vdi9142", pool);
            Assert.Contains("app9140", pool);
            Assert.Contains("pool desc 9140", pool);
            Assert.Contains("images/databases-relation.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> xhad9140", pool);
            Assert.Contains("<b>Citrix Default Storage:</b>", pool);
            Assert.Contains("eth9141", Section("CitrixSummaryData", 9141));
            string guest = Section("CitrixSummaryData", 9142);
            Assert.Contains("00:16:3e:00:91:42", guest);
            Assert.Contains("xvda9142", guest);
            Assert.Contains("vdi9142", guest);
            Assert.DoesNotContain("<b>Description:</b>", guest);
        }

        [Fact]
        public void VmwareSummaryDataShowsTheVCenterTheHostAndTheGuest()
        {
            // Asset 9150 is the vCenter, 9151 the host and 9152 the guest. Datacenter, cluster,
            // datastore and the host's datastore link are chained through MAX on the rows just
            // inserted.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, Domain) VALUES (9150, 'VC9150', 69, NULL), (9151, 'ESX9151', 18, 'lab'), (9152, 'VM9152', 70, 'CORP')");
            site.Sql("INSERT INTO tblVmwareDatacenter (VCenterAssetId, Name) VALUES (9150, 'DC9150')");
            site.Sql("INSERT INTO tblVmwareCluster (DatacenterID, Name, DrsEnabled, NumHosts, TotalMemory) SELECT MAX(DatacenterID), 'CL9150', 1, 1, 68719476736 FROM tblVmwareDatacenter");
            site.Sql("INSERT INTO tblVmwareHost (AssetId, VCenterAssetId, DatacenterId, EsxiClusterId, ConnectionState, Version, BiosVersion, Lastchanged, Lastseen, Lasttried, MemorySize, NumCpuCores) " +
                "SELECT 9151, 9150, (SELECT MAX(DatacenterID) FROM tblVmwareDatacenter), MAX(EsxiClusterID), 'connected', '8.0.9151', 'BIOS9151', '2026-12-01 00:00:00', '2026-12-01 00:00:00', '2026-12-01 00:00:00', 68719476736, 16 FROM tblVmwareCluster");
            site.Sql("INSERT INTO tblVmwareGuest (AssetId, HostAssetId, IsRunning, Show, Memory, CpuCount, GuestFullName, ToolsRunningStatus, ToolsVersionStatus, LastChanged) " +
                "VALUES (9152, 9151, 'poweredOff', 1, 4096, 2, 'Linux 9152', 'guestToolsNotRunning', 'guestToolsCurrent', '2026-12-01 00:00:00')");
            site.Sql("INSERT INTO tblVmwareDatastore (DatacenterId, Name, Type, Accessible, FreeSpace, TotalSpace, MaxFileSize) SELECT MAX(DatacenterID), 'DS9150', 'VMFS', 1, 107374182400, 536870912000, 0 FROM tblVmwareDatacenter");
            site.Sql("INSERT INTO tblVmwareHostDatastore (AssetId, DatastoreID) SELECT 9151, MAX(DatastoreID) FROM tblVmwareDatastore");
            site.Sql("INSERT INTO tblVmwareProductInfo (AssetId, FullName, ProductLineId) VALUES (9150, 'vCenter 9150', 'vpx')");
            site.Sql("INSERT INTO tblVmwareNetwork (AssetId, Name, Mac, IPAddress, Mtu, NetworkType) VALUES (9151, 'vmnic9151', '00:50:56:00:91:51', '10.9.5.51', 1500, 1), (9151, 'vmk9151', '00:50:56:00:91:61', '10.9.5.61', 1500, 2)");
            site.Sql("INSERT INTO tblVmwareGuestNetwork (AssetId, Name, Mac, IpAddress, IsConnected) VALUES (9152, 'adapter9152', '00:50:56:00:91:52', '10.9.5.52', 1)");
            site.Sql("INSERT INTO tblVmwareGuestSnapshot (AssetId, Name, CreateTime) VALUES (9152, 'snap9152', '2026-11-30 10:00:00')");
            // The vCenter page must list the guest with the nok icon and Not running for IsRunning
            // poweredOff. It must also show the datacenter, cluster, host, datastore and product
            // information.
            string center = Section("VmwareSummaryData", 9150);
            Assert.Contains("asset.aspx?assetid=9152\">VM9152</a>", center);
            Assert.Contains("images/nok.png", center);
            Assert.Contains("Not running", center);
            Assert.Contains("DC9150", center);
            Assert.Contains("CL9150", center);
            Assert.Contains("ESX9151", center);
            Assert.Contains("DS9150", center);
            Assert.Contains("vCenter 9150", center);
            Assert.Contains("<b>Product line:</b>", center);
            string host = Section("VmwareSummaryData", 9151);
            // The row with NetworkType 1 must come before the row with NetworkType 2 in the host's
            // network list.
            Assert.True(host.IndexOf("vmnic9151") < host.IndexOf("vmk9151"));
            Assert.Contains("VMware physical interfaces", host);
            Assert.Contains("BIOS9151", host);
            string guest = Section("VmwareSummaryData", 9152);
            Assert.Contains("adapter9152", guest);
            Assert.Contains("snap9152", guest);
            Assert.Contains("2026-11-30 10:00:00", guest);
            // The guest's page must not name its host asset.
            Assert.DoesNotContain("ESX9151", guest);
        }

        [Fact]
        public void SecurityGroupsAddTheExpandColumnsOnlyForTheRightToSeeTheirRules()
        {
            InsertAwsInstance();
            // Two empty cells, one per expand column, are what the page adds for a user with the
            // right to see security group rules. Admin has neither of them before the grant.
            const string expand = "<td valign=\"middle\" class=\"tblcell\"></td>";
            const string path = "Asset/Aws/SummarySections/AwsConfig.aspx?AssetID=9116&subdet=AWSSecurityGroups";
            Assert.DoesNotContain(expand, site.Get(Admin, path));
            // Granting the permission to role 1 must make the cells appear for admin, so the test
            // relies on admin holding that role. The grant is not removed, so later tests in the
            // collection run with it.
            site.Sql("INSERT INTO tsyspermissions (permissionid, permission) VALUES (9160, 'ViewAwsSecurityGroupPermissions')");
            site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (1, 9160)");
            Assert.Contains(expand + "\n                    " + expand, site.Get(Admin, path));
        }
    }
}
