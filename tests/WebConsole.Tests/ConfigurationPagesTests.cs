/*
 * Checks several configuration pages against rows written straight into the database: website
 * access, asset groups and the assets the group dialog offers, the helpdesk setup fields, the
 * ticket import page, the asset page settings and the ticket type cache. Some tests remove the
 * rows they add, two of them in finally blocks so that the cleanup also runs when an assertion
 * fails.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Configuration pages of parts 047 (website access), 050/083 (asset groups) and 086 (helpdesk setup).</summary>
    [Collection("site")]
    public class ConfigurationPagesTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ConfigurationPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void WebsiteAccessListsTheGroupsWithAccess()
        {
            site.Sql("INSERT INTO tsyswebsiteaccess (name) VALUES ('CONSOLE\\admin')");
            string page = site.Get(Admin, "configuration/WebUsers/Default.aspx");
            // Every access row is deleted before the assertion runs, so a failing check still
            // leaves the table empty.
            site.Sql("DELETE FROM tsyswebsiteaccess");
            Assert.Contains("<td>CONSOLE\\admin</td>", page);
        }

        [Fact]
        public void AssetGroupsListTheGroupsAndTheDialogOffersOnlyAssetsOutsideTheGroup()
        {
            site.Sql("INSERT INTO tblAssetGroups (AssetGroup, Builtin, Dynamic) VALUES ('Test servers group', 0, 0)");
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('grouped-asset-1'), ('free-asset-2')");
            // Only the grouped asset is linked to the newest group, so the dialog's list must hold
            // free-asset-2 and not grouped-asset-1.
            site.Sql("INSERT INTO tblAssetGroupLink (AssetGroupID, AssetID) SELECT (SELECT MAX(AssetGroupID) FROM tblAssetGroups), AssetID FROM tblAssets WHERE AssetName = 'grouped-asset-1'");
            object group = site.Sql("SELECT MAX(AssetGroupID) FROM tblAssetGroups");
            try
            {
                Assert.Contains("Test servers group", site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
                using (var client = site.As(Admin))
                {
                    // getassets is posted the paging fields: orderby 2, ascending, page 1 with up
                    // to 100 rows.
                    string assets = client.PostAsync("configuration/Assetgroups/AssetgroupsJson.aspx?action=getassets&to=" + group,
                        new System.Net.Http.FormUrlEncodedContent(new System.Collections.Generic.Dictionary<string, string> { { "orderby", "2" }, { "dir", "asc" }, { "top", "100" }, { "page", "1" } })).Result.Content.ReadAsStringAsync().Result;
                    Assert.Contains("free-asset-2", assets);
                    Assert.DoesNotContain("grouped-asset-1", assets);
                }
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName IN ('grouped-asset-1', 'free-asset-2')");
            }
        }

        [Fact]
        public void HelpdeskSetupShowsTheStoredSettings()
        {
            site.Sql("UPDATE htblsetup SET attachmentsfolder = '/srv/hd-attachments-test', usecustomfolder = 1");
            Assert.Contains("/srv/hd-attachments-test", site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx"));
            // A quote in the folder stays within the field's value.
            site.Sql("UPDATE htblsetup SET attachmentsfolder = '/srv/hd \"attachments\"'");
            Assert.Contains("value=\"/srv/hd &quot;attachments&quot;\"", site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx"));
        }
    

        [Fact]
        public void TicketImportPageExplainsTheCsvAndNeedsTheConfigurationRight()
        {
            string page = site.Get(Admin, "configuration/TicketTransfer/TicketTransfer.aspx");
            Assert.Contains("OLD_TICKET_ID", page);
            Assert.Contains("importFile", page);
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(System.Net.HttpStatusCode.Found, client.GetAsync("configuration/TicketTransfer/TicketTransfer.aspx").Result.StatusCode);
        }
    

        [Fact]
        public void AssetPageSettingsAreSavedThroughTheActionsPageAndShown()
        {
            // The setting is sent as id and val in the query string of a GET. The row checked
            // afterwards is the one whose Config is LSW.
            Assert.Equal(System.Net.HttpStatusCode.OK, site.As(Admin).GetAsync("configuration/AssetPages/AssetpagesActions.aspx?action=save&id=Qrcodehostname&val=qr.console.test").Result.StatusCode);
            Assert.Equal("qr.console.test", site.Sql("SELECT Qrcodehostname FROM tsysconfig WHERE Config = 'LSW'"));
            Assert.Contains("qr.console.test", site.Get(Admin, "configuration/AssetPages/Default.aspx"));
        }
    

        [Fact]
        public void CacheViewersListTheCachedTicketTypesAndClearingTheCacheShowsNewOnes()
        {
            site.Get(Admin, "configuration/Cache/CacheActions.aspx?action=cleartickettypecache");
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Cached hardware type', 'hw.png')");
            // After the clear, this first viewer load fills the ticket type cache, including the
            // type just inserted.
            Assert.Contains("Cached hardware type", site.Get(Admin, "configuration/Cache/TicketType.aspx"));
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Added after caching', 'new.png')");
            // The dump still serves the cached list, so a type inserted after caching stays
            // hidden.
            Assert.DoesNotContain("Added after caching", site.Get(Admin, "Cache/TicketType.aspx"));
            // Clearing the ticket type cache answers text containing ClearByName, and the next
            // dump reads the new type.
            Assert.Contains("ClearByName", site.Get(Admin, "configuration/Cache/CacheActions.aspx?action=cleartickettypecache"));
            Assert.Contains("Added after caching", site.Get(Admin, "Cache/TicketType.aspx"));
        }
    }
}
