/*
 * Exercises the asset groups and asset pages configuration handlers, website access control, and
 * the menu path from the dashboard to the e-mail alerts page. Most calls go through site.Post,
 * with field names and values alternating, and check either the JSON answer or the rows left in
 * the database. The navigation test follows links by their anchor ids through Link and reads a
 * redirect's Location header directly.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The asset groups and asset pages dialogs (parts 050, 064), website access on the console's own masters,
    /// and the navigation from the dashboard.</summary>
    [Collection("site")]
    public class AssetGroupsAndNavigationTests
    {
        private const string Admin = @"CONSOLE\admin";
        private const string Actions = "configuration/Assetgroups/AssetgroupsActions.aspx?action=";
        private readonly SiteFixture site;

        public AssetGroupsAndNavigationTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void GroupsAndIpRangeAreAddedAndTheRangeDeleted()
        {
            Assert.Contains("name=\"groupname\"", site.Get(Admin, Actions + "frmAddGroup"));
            // A static group's added row holds its name, then 0, then its new id.
            Assert.Matches("\"AddedRows\":\\[\\[\"Static 21\",0,\\d+\\]\\]", site.Post(Admin, Actions + "frmAddGroup", "groupname", "Static 21"));
            site.Post(Admin, Actions + "addDynamicGroup", "groupname", "Dynamic 21");
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM tblAssetGroups WHERE AssetGroup = 'Dynamic 21' AND Dynamic = 1"));
            // An end address that does not parse is refused.
            Assert.Contains("\"Error\":true", site.Post(Admin, Actions + "frmaddiprangelocation", "IPLocation", "Lab 21", "StartIP", "10.21.0.1", "EndIP", "no address"));
            site.Post(Admin, Actions + "frmaddiprangelocation", "IPLocation", "Lab 21", "StartIP", "10.21.0.1", "EndIP", "10.21.0.254");
            Assert.Contains("Lab 21", site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
            // The range is deleted by its start and end addresses, and the answer must be exactly
            // an empty success.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}", site.Post(Admin, Actions + "deliplocation", "Realstart", "10.21.0.1", "Realend", "10.21.0.254"));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysIPLocations WHERE IPLocation = 'Lab 21'"));
            // A group id of a single space (%20) must still give an answer with no rows.
            Assert.Contains("\"AddedRows\":[]", site.Get(Admin, "configuration/AssetGroups/AssetGroupsJson.aspx?action=getassetsingroup&top=100&id=%20&page=1&orderby=2"));
        }

        [Fact]
        public void AssetStateDialogGivesItsFieldAndAddsTheState()
        {
            const string add = "configuration/AssetPages/AssetpagesActions.aspx?action=addassetstate";
            Assert.Contains("name=\"statename\"", site.Get(Admin, add));
            site.Post(Admin, add, "statename", "Lent out 21");
            Assert.Contains("Lent out 21", site.Get(Admin, "configuration/AssetPages/Default.aspx"));
        }

        [Fact]
        public void AssetPagesTablesAreEditedInPlace()
        {
            const string edit = "configuration/AssetPages/AssetpagesActions.aspx?action=";
            site.Sql("INSERT INTO tsysactions (Description, Action, Sortorder, enabled) VALUES ('Ping 22', 'ping {ipaddress}', 3, 0)");
            object id = site.Sql("SELECT ActionID FROM tsysactions WHERE Description = 'Ping 22'");
            // The first post is an in-place edit of one cell, with the new value and the original
            // value. The second posts the whole row with enabled set to 1. The assertion needs
            // both to have been applied.
            site.Post(Admin, edit + "edittsysactions", "value", "Ping it 22", "originalvalue", "Ping 22", "actionid", id.ToString(), "aAction", "ping {ipaddress}", "Sortorder", "3");
            site.Post(Admin, edit + "edittsysactions", "actionid", id.ToString(), "Description", "Ping it 22", "aAction", "ping {ipaddress}", "Sortorder", "3", "enabled", "1");
            Assert.Equal("Ping it 22|1", site.Sql("SELECT Description || '|' || enabled FROM tsysactions WHERE ActionID = " + id));
            site.Sql("INSERT INTO tsysassetlinks (Vendor, Assetlink) VALUES ('Vendor 22', 'http://a.test/'), ('Vendor 22', 'http://b.test/')");
            // Only the link that matches originalvalue within the vendor changes. The sorted
            // subquery puts the vendor's two links in a known order for the joined string.
            site.Post(Admin, edit + "tsysassetlinks", "value", "http://c.test/", "originalvalue", "http://b.test/", "Vendor", "Vendor 22");
            Assert.Equal("http://a.test/,http://c.test/", site.Sql("SELECT group_concat(Assetlink) FROM (SELECT Assetlink FROM tsysassetlinks WHERE Vendor = 'Vendor 22' ORDER BY Assetlink)"));
        }

        [Fact]
        public void OnlyMembersOfTheWebsiteAccessListOpenTheDashboard()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('outsider21', 'CONSOLE', 'Outsider')");
            // Once the access list holds a row, only the names on it may open the site.
            site.Sql("INSERT INTO tsyswebsiteaccess (name) VALUES ('CONSOLE\\admin')");
            try
            {
                using (var outsider = site.As(@"CONSOLE\outsider21"))
                    Assert.Equal(HttpStatusCode.Forbidden, outsider.GetAsync("Default.aspx").Result.StatusCode);
                site.Get(Admin, "Default.aspx");
            }
            finally
            {
                // Clears the whole table, not only the row added above, so later tests run with no
                // access list.
                site.Sql("DELETE FROM tsyswebsiteaccess");
            }
        }

        [Fact]
        public void DashboardLinksToConfigurationWhichLinksToEmailAlerts()
        {
            string configuration = Link(site.Get(Admin, "Default.aspx"), "menuconfiguration");
            string alerts = Link(site.Get(Admin, configuration), "emailalerts");
            using (var client = site.As(Admin))
            {
                // The e-mail alerts page first picks a scanning server.
                string chosen = client.GetAsync(alerts).Result.Headers.Location.OriginalString.TrimStart('/');
                Assert.Contains("<title>E-mail alerts | Configuration", site.Get(Admin, chosen));
            }
        }

        private static string Link(string page, string id)
        {
            // Returns the href of the anchor with that id, without its leading slash, ready for
            // use as a relative path; if there is no such anchor, the result is an empty string.
            return Regex.Match(page, "<a id=\"" + id + "\" href=\"/([^\"]*)\"").Groups[1].Value;
        }
    }
}
