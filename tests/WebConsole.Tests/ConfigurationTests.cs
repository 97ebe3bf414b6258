/*
 * Checks the configuration start page and several pages linked from it, mostly as the
 * administrator and using rows written straight into the database. The start page must show the
 * notices for running without a licence key, the scan servers, the agent licences, and an
 * asset-limit notice that changes as the asset count nears and passes 100. Further tests cover the
 * helpdesk API keys, auto-update settings posted through their actions page, the server log's
 * filter by server, the database facts page and the redirect for a user without the permission.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>~/configuration/Default.aspx (parts 001 and 075): the licence and server page.</summary>
    [Collection("site")]
    public class ConfigurationTests
    {
        private readonly SiteFixture site;

        public ConfigurationTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AdministratorSeesTheLicenceWithoutKeyTheServersAndTheAgentLicences()
        {
            site.Sql("INSERT INTO tsysasservers (servername, version) VALUES ('SCANSRV7', '12.1.0.5')");
            site.Sql("INSERT INTO tblagentlicenses (licensekey, agentorderreference, agentOrderedby, agentlicensequantity, agentvalidto) VALUES ('k', 'ORD-4711', 'Jane Doe', 5, '2030-06-30 00:00:00')");
            string page = site.Get(@"CONSOLE\admin", "configuration/Default.aspx");
            Assert.Contains("No Key found!", page);
            Assert.Contains("Limited to 100 assets because you have no license key.", page);
            Assert.Contains("SCANSRV7", page);
            Assert.Contains("12.1.0.5", page);
            Assert.Contains("ORD-4711", page);
            Assert.Contains("id=\"navigationLeft\"", page);
            // The licence warnings come from FeatureError.aspx, run in-process.
            Assert.Contains("licenseWarning", page);
        }

        [Fact]
        public void AssetLimitNoticeFollowsTheAssetCount()
        {
            try
            {
                // Tops the asset table up to 96 rows. If 96 or more already exist, the count
                // passed is zero or negative, and AddAssets still inserts one row, because its
                // sequence starts at 1.
                AddAssets(96 - System.Convert.ToInt32(site.Sql("SELECT COUNT(*) FROM tblAssets")));
                Assert.Contains("You've reached <b>96", site.Get(@"CONSOLE\admin", "configuration/Default.aspx"));
                // 96 + 9 gives 105 assets, past the limit of 100.
                AddAssets(9);
                Assert.Contains("You've exceeded your asset limit of 100 assets.", site.Get(@"CONSOLE\admin", "configuration/Default.aspx"));
                AddAssets(10);
                Assert.Contains("You've reached your asset limit of 100 assets.", site.Get(@"CONSOLE\admin", "configuration/Default.aspx"));
            }
            finally
            {
                // Every "limit test" asset is removed, whichever step failed.
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'limit test'");
            }
        }

        private void AddAssets(int count)
        {
            // The recursive CTE yields the numbers 1 to count and inserts one asset per number:
            // count 3 gives the rows 1, 2 and 3.
            site.Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < " + count + ") INSERT INTO tblAssets (AssetName) SELECT 'limit test' FROM n");
        }

        [Fact]
        public void HelpdeskApiPageListsTheKeysAddedWhileTheSiteRuns()
        {
            // The page is loaded once before the key exists, so the second load must show a key
            // added after the page has already run.
            site.Get(@"CONSOLE\admin", "configuration/Api/HelpdeskApi.aspx");
            site.Sql("INSERT INTO tblapikeys (description, [key]) VALUES ('Ticket import <bot>', 'k-5151')");
            string page = site.Get(@"CONSOLE\admin", "configuration/Api/HelpdeskApi.aspx");
            // The angle brackets in the description come back HTML-encoded.
            Assert.Contains("Ticket import &lt;bot&gt;", page);
            Assert.Contains("k-5151", page);
            Assert.Contains("id=\"navigationLeft\"", page);
        }

        [Fact]
        public void AutoUpdateSettingsSavedThroughThePageActionsShowOnTheNextLoad()
        {
            using (var client = site.As(@"CONSOLE\admin"))
            {
                // days is posted twice, as 1 and 3, in repeated form fields. The page later shows
                // them as Monday, Wednesday, and hours 2 and 4 as 02:00 to 04:00.
                client.PostAsync("Configuration/AutoUpdate/AutoUpdateActions.aspx?action=changemaintenanceperiod",
                    new FormUrlEncodedContent(new[] { new KeyValuePair<string, string>("days", "1"), new KeyValuePair<string, string>("days", "3"),
                        new KeyValuePair<string, string>("starthour", "2"), new KeyValuePair<string, string>("endhour", "4") })).Wait();
                string reply = client.PostAsync("Configuration/AutoUpdate/AutoUpdateActions.aspx",
                    new FormUrlEncodedContent(new Dictionary<string, string> { { "action", "checkforupdate" } })).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("\"Error\":false", reply);
                string config = client.PostAsync("Configuration/AutoUpdate/AutoUpdateActions.aspx",
                    new FormUrlEncodedContent(new Dictionary<string, string> { { "action", "getconfig" } })).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("\"IsFetcherCheckingForUpdates\":1", config);
            }
            Assert.Contains("on Monday, Wednesday from 02:00 to 04:00", site.Get(@"CONSOLE\admin", "configuration/AutoUpdate/Default.aspx"));
        }

        [Fact]
        public void ServerLogShowsTheChosenScanServersRows()
        {
            site.Sql("INSERT INTO tsysasservers (servername, version) VALUES ('LOGSRV1', '1'), ('LOGSRV2', '1')");
            site.Sql("INSERT INTO tsysserverlog (Servername, Logtime, Module, Message) VALUES ('LOGSRV1', '2026-12-01 10:00:00', 'Scanning', 'first server line'), ('LOGSRV2', '2026-12-01 10:00:00', 'Scanning', 'second server line')");
            // The server is asked for in lower case, logsrv2, while the row stores LOGSRV2, and
            // its line must still be shown while the other server's line is left out.
            string page = site.Get(@"CONSOLE\admin", "configuration/ServerLog/Default.aspx?server=logsrv2");
            Assert.Contains("second server line", page);
            Assert.DoesNotContain("first server line", page);
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("configuration/ServerLog/Default.aspx").Result.StatusCode);
        }

        [Fact]
        public void DatabaseServerPageShowsTheDatabaseFacts()
        {
            string page = site.Get(@"CONSOLE\admin", "configuration/DatabaseServer/Default.aspx");
            Assert.Contains("webconsole", page);
            Assert.Contains("Schema Version:", page);
            Assert.Contains("data-cy=\"databasetables-title\"", page);
            Assert.Contains("Database Scripts", page);
        }

        [Fact]
        public void UserWithoutThePermissionIsSentAway()
        {
            using (var client = site.As(@"CONSOLE\nobody"))
            {
                var response = client.GetAsync("configuration/Default.aspx").Result;
                // Found is a 302 redirect, and its Location must point to the site's Default.aspx.
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/Default.aspx", response.Headers.Location.ToString());
            }
        }
    }
}
