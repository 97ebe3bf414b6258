/*
 * Checks the scan-server pages of the running site against the database shared by the "site"
 * collection. Each request is made through SiteFixture as a given user. Rows are seeded with SQL,
 * pages are fetched or posted to, and the test asserts on the HTML, the status code or the stored
 * values. Unauthorised users are refused with either a redirect or 403, depending on the page.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The scan-server pages: the Scanning section (parts 035, 053, 062) and the server options (part 033).</summary>
    [Collection("site")]
    public class ScanningAndServerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        /// <summary>
        /// xUnit builds a new instance for each test while the site's database lives for the whole
        /// collection, so the WHERE NOT EXISTS keeps QSRV1 from being inserted twice.
        /// </summary>
        public ScanningAndServerTests(SiteFixture site)
        {
            this.site = site;
            site.Sql("INSERT INTO tsysasservers (servername, version, Servicelastpolled, Servicestarted) SELECT 'QSRV1', '1', datetime('now', 'localtime'), datetime('now', 'localtime') WHERE NOT EXISTS (SELECT 1 FROM tsysasservers WHERE servername = 'QSRV1')");
        }

        [Fact]
        public void ScanningQueueListsTheChosenServersQueuedScans()
        {
            // Two queued scans on different servers; only the one on the server named in the query
            // string should be listed.
            site.Sql("INSERT INTO tsysCurrentScans (target, scanserver, priority, scantype) VALUES ('queued-pc-7', 'QSRV1', 0, 1), ('elsewhere-pc', 'OTHERSRV', 0, 1)");
            string page = site.Get(Admin, "Scanning/ScanningQueue/default.aspx?server=QSRV1");
            Assert.Contains("queued-pc-7", page);
            Assert.DoesNotContain("elsewhere-pc", page);
            // The fixture's clients do not follow redirects, so a user without rights shows up as
            // a 302 and not as the page it leads to.
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("Scanning/ScanningQueue/default.aspx").Result.StatusCode);
        }

        [Fact]
        public void AssetRadarShowsTheLicenceBannerAndTheServers()
        {
            string page = site.Get(Admin, "Scanning/AssetRadar/Default.aspx");
            Assert.Contains("Asset Radar is disabled", page);
            Assert.Contains("QSRV1", page);
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Forbidden, client.GetAsync("Scanning/AssetRadar/Default.aspx").Result.StatusCode);
        }

        [Fact]
        public void ServerOptionsPostedBackAreSavedAndShown()
        {
            string page = site.Get(Admin, "configuration/ServerOptions/Default.aspx?server=qsrv1");
            // A Web Forms postback needs the __VIEWSTATE from the page that was just served, so it
            // is read from the GET before posting.
            string viewState = Regex.Match(page, "name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            using (var client = site.As(Admin))
            {
                // Field names follow the generated control names under the nested master pages,
                // and "on" is what a ticked checkbox posts.
                var form = new Dictionary<string, string>
                {
                    { "__VIEWSTATE", viewState },
                    { "ctl00$ctl00$MainContent$MainContent$DELHIST", "on" },
                    { "ctl00$ctl00$MainContent$MainContent$DELHISTDAYS", "77" },
                };
                Assert.True(client.PostAsync("configuration/ServerOptions/Default.aspx?server=qsrv1", new FormUrlEncodedContent(form)).Result.IsSuccessStatusCode);
            }
            // The server name is given in lower case in the URL, yet the QSRV1 row is the one
            // updated.
            Assert.Equal(77, System.Convert.ToInt32(site.Sql("SELECT DELHISTDAYS FROM tsysasservers WHERE servername = 'QSRV1'")));
            // The pattern accepts the id and value attributes in either order.
            Assert.Matches("id=\"MainContent_MainContent_DELHISTDAYS\"[^>]*value=\"77\"|value=\"77\"[^>]*id=\"MainContent_MainContent_DELHISTDAYS\"",
                site.Get(Admin, "configuration/ServerOptions/Default.aspx?server=qsrv1"));
        }
    

        [Fact]
        public void EmailAlertsShowTheChosenServersMailSettings()
        {
            site.Sql("UPDATE tsysasservers SET SMTPServer = 'smtp.qsrv1.test', SMTPFrom = 'alerts@qsrv1.test' WHERE servername = 'QSRV1'");
            string page = site.Get(Admin, "configuration/Emailalerts/default.aspx?server=QSRV1");
            Assert.Contains("smtp.qsrv1.test", page);
            Assert.Contains("alerts@qsrv1.test", page);
            using (var client = site.As(Admin))
            {
                var response = client.GetAsync("configuration/Emailalerts/default.aspx?server=NOSUCHSERVER").Result;
                // An unknown server name leads to a redirect whose location still carries a server
                // parameter.
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.Contains("server=", response.Headers.Location.ToString());
            }
        }
    

        [Fact]
        public void CustomOidTargetsAreListedAndFilteredBehindTheLicenceBanner()
        {
            site.Sql("INSERT INTO tsysCustomOidScanningTargetTypes (TargetTypeID, Name, Icon) VALUES (1, 'IP address', 'ip.png')");
            site.Sql("INSERT INTO tsysCustomOidScanningTargets (TargetTypeID, Target, Manufacturer, Model, Enabled, DeleteOnRescan, Description) VALUES (1, '10.9.9.1', 'Acme', 'Switch 9', 1, 0, 'core switch'), (1, '10.9.9.2', 'Other', 'Printer 2', 1, 0, 'printer')");
            string page = site.Get(Admin, "Scanning/CustomOidScanning/Default.aspx");
            Assert.Contains("Custom OID Scanning is disabled", page);
            Assert.Contains("10.9.9.1", page);
            using (var client = site.As(Admin))
            {
                // The manufacturer filter is posted to the list page, which must drop the target
                // from the other manufacturer.
                string filtered = client.PostAsync("Scanning/CustomOidScanning/OidTargets.aspx",
                    new FormUrlEncodedContent(new Dictionary<string, string> { { "manufacturerfilter", "Acme" } })).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("10.9.9.1", filtered);
                Assert.DoesNotContain("10.9.9.2", filtered);
            }
        }
    

        [Fact]
        public void EchoAssetsShowTheLicenceBannerAndNeedTheScanningRight()
        {
            Assert.Contains(" Scanning is disabled.", site.Get(Admin, "Assets/Echo/EchoAssets.aspx"));
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("Assets/Echo/EchoAssets.aspx").Result.StatusCode);
        }
    }
}
