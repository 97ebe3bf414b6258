/*
 * Integration tests for asset detail pages that seed rows through the shared fixture's Sql call
 * and then load a page as a named account, either with Get or with a client from As. Each test
 * then checks the returned HTML for what must and must not appear. All tests share one database
 * through the "site" collection, and each test uses its own asset IDs, so rows seeded by one test
 * don't match another test's page.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The asset tabs of part 066 in ~/asset.master (comments, PowerShell extra data) and the relations page of part 004.</summary>
    [Collection("site")]
    public class AssetTabsTests
    {
        /// <summary>
        /// The verbatim string keeps a single backslash, which matches the 'CONSOLE\\admin' inside
        /// the regular C# SQL literals once it is escaped.
        /// </summary>
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        /// <summary>
        /// xUnit supplies the same SiteFixture instance to every class in the "site" collection.
        /// </summary>
        public AssetTabsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AssetCommentsListsTheAssetsCommentsNewestFirst()
        {
            // Two comments go on asset 61 and one on asset 62, so the page must both order by the
            // Added time and filter by AssetID.
            site.Sql("INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (61, 'first <note>', 'CONSOLE\\admin', '2026-12-01 09:00:00')");
            site.Sql("INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (61, 'second note', 'CONSOLE\\admin', '2026-12-02 09:00:00')");
            site.Sql("INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (62, 'other asset', 'CONSOLE\\admin', '2026-12-02 09:00:00')");
            string page = site.Get(Admin, "AssetComments.aspx?AssetID=61");
            // The newer comment must come first, and the angle brackets in the older one must
            // arrive HTML-encoded.
            Assert.True(page.IndexOf("second note") < page.IndexOf("first &lt;note&gt;"));
            Assert.DoesNotContain("other asset", page);
        }

        [Fact]
        public void ExtradataShowsTheDefinitionsAndTheFeatureBannerWithoutLicence()
        {
            site.Sql("INSERT INTO tsysPowershellCategories (Name, Icon) VALUES ('TestCategory', 'ps.png')");
            // MAX(CategoryId) links the definition to the category inserted just above, as long as
            // the IDs ascend; the results row uses the same approach for the definition.
            site.Sql("INSERT INTO tblPowershellDefinitions (Name, CategoryId) SELECT 'TestDefinition', MAX(CategoryId) FROM tsysPowershellCategories");
            site.Sql("INSERT INTO tblPowershellResults (PowershellDefinitionId, AssetId, RowIndex, Name, Value) SELECT MAX(PowershellDefinitionId), 63, 1, 'Secret', 'hidden value' FROM tblPowershellDefinitions");
            object category = site.Sql("SELECT MAX(CategoryId) FROM tsysPowershellCategories");
            // The category ID comes back from Sql as an object and is concatenated into the
            // maindet query value.
            string page = site.Get(Admin, "Extradata.aspx?AssetID=63&maindet=" + category + "&subdet=TestDefinition");
            Assert.Contains("TestCategory", page);
            Assert.Contains("TestDefinition", page);
            Assert.Contains("missing out on additional information", page);
            // Without a licence the definition names still appear, but the stored result value is
            // replaced by the banner.
            Assert.DoesNotContain("hidden value", page);
        }
    

        [Fact]
        public void EditRelationsLoadsTheRelationsForAUserWhoMayReadAndSendsOthersAway()
        {
            site.Sql("INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type) VALUES (71, 72, 1)");
            site.Sql("INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type) VALUES (72, 'jdoe', 'CONSOLE', 1)");
            // This is the exact markup for a parent relation of type 1, with empty link text for
            // asset 71.
            Assert.Contains("<td>Parent</td><td><a href=\"/asset.aspx?AssetID=71\"></a></td><td>Connected to</td>", site.Get(Admin, "Asset/Relations/EditRelations.aspx?AssetID=72"));
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("Asset/Relations/EditRelations.aspx?AssetID=72").Result.StatusCode);
        }
    

        [Fact]
        public void BitlockerListsTheAssetsKeysOnlyToAUserWithTheRight()
        {
            // The key for asset 91 contains markup and must be encoded; the key for asset 92 must
            // not leak onto the page for asset 91.
            site.Sql("INSERT INTO tblBitLockerRecoveryKeys (AssetID, RecoveryKey) VALUES (91, '<b>111111-2222</b>'), (92, '999999-0000')");
            site.Sql("INSERT INTO tblADComputers (AssetID, Lastchanged) VALUES (91, '2026-05-06 07:08:09')");
            string page = site.Get(Admin, "Asset/Bitlocker.aspx?AssetID=91");
            Assert.Contains("&lt;b&gt;111111-2222&lt;/b&gt;", page);
            Assert.Contains("2026-05-06", page);
            Assert.DoesNotContain("999999-0000", page);
            // An account without the right gets a page, but none of the key's digits.
            Assert.DoesNotContain("111111", site.Get(@"CONSOLE\nobody", "Asset/Bitlocker.aspx?AssetID=91"));
        }

        [Fact]
        public void IntuneActionResultsShowTheFeatureBannerWithoutLicence()
        {
            site.Sql("INSERT INTO tblIntuneDeviceActionResults (AssetID, ActionName, ActionState, StartDateTime) VALUES (93, 'RebootNow', 'pending', '2026-04-01 08:30:00')");
            string page = site.Get(Admin, "Asset/Intune/SummarySections/IntuneDeviceActionResults.aspx?assetID=93");
            Assert.Contains("Device Action Results", page);
            Assert.Contains("missing out on additional information", page);
            // The spaced form of the action name is absent, which shows the pending row was not
            // rendered.
            Assert.DoesNotContain("Reboot Now", page);
        }
    

        [Fact]
        public void CloudSectionsShowTheirHeadingsAndTheLicenceBannerInsteadOfRows()
        {
            site.Sql("INSERT INTO tblChromeOsVolumes (AssetID, Volume, StorageTotal, StorageFree) VALUES (95, 'vol-secret-1', 1000, 10)");
            string chrome = site.Get(Admin, "Asset/ChromeOs/ChromeOsConfig.aspx?AssetID=95&subdet=Volumes");
            Assert.Contains("Volumes", chrome);
            Assert.Contains("missing out on additional information", chrome);
            Assert.DoesNotContain("vol-secret-1", chrome);
            // A user of the console without the right (a visitor who is none is refused the website first).
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('norights80', 'CONSOLE', 'No rights')");
            using (var client = site.As(@"CONSOLE\norights80"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("Asset/ChromeOs/ChromeOsConfig.aspx?AssetID=95&subdet=Volumes").Result.StatusCode);

            // The disk belongs to resource group 96, and only the banner may stand in for it.
            site.Sql("INSERT INTO tblAzureDisk (ResourceGroupAssetId, Name) VALUES (96, 'disk-secret-1')");
            string azure = site.Get(Admin, "Asset/Azure/SummarySections/AzureResourceGroup.aspx?AssetID=96");
            Assert.Contains("missing out on additional information", azure);
            Assert.DoesNotContain("disk-secret-1", azure);
        }
    }
}
