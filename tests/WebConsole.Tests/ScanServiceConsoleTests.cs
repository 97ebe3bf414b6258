/*
 * Runs the scanning service through ServiceRun on the site's own database, lets it update tables,
 * and checks what console pages report from them. Each service test sets ServerName, starts the
 * service, polls with WaitFor until the expected row, log line or response appears, and stops it
 * inside a using block. Warranty tests point WarrantySitesUrl at a WebStandIn.WebServer that reads
 * a sites.txt file in the run's folder. A free port with nothing listening makes the sites
 * unreachable. SaveServerOptions replays the server options form to change settings while the
 * service keeps running.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>What the console reads of the scanning service when the service runs on the site's database.</summary>
    [Collection("site")]
    public class ScanServiceConsoleTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ScanServiceConsoleTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ScanningQueueShowsTheRunningServiceAsRunning()
        {
            using (var run = new ServiceRun(site.data))
            {
                run.Setting("ServerName", "QUEUESRV9");
                run.Start();
                // Servicelastpolled is set once the service has polled under this name. The queue
                // page then reports the server's status as 1.
                run.WaitFor(() => (long)run.Scalar("SELECT COUNT(Servicelastpolled) FROM tsysasservers WHERE servername = 'QUEUESRV9'") == 1);
                Assert.Contains("\"serverstat\":[[\"1\"]]", site.Get(Admin, "Scanning/ScanningQueue/ScanningQueueActions.aspx?server=QUEUESRV9"));
                run.Stop();
            }
        }

        [Theory]
        [InlineData(true, "0")]
        [InlineData(false, "1")]
        public void EnableWarrantyDialogCompletesOnceTheServiceHasCheckedTheSites(bool sitesAnswer, string result)
        {
            // The name comes from the expected result, so the two cases use WARSRV09 and WARSRV19
            // and do not clash.
            string server = "WARSRV" + result + "9";
            using (var run = new ServiceRun(site.data))
            {
                // The sites file is written empty before the web server is created on it.
                File.WriteAllText(run.File("sites.txt"), "");
                using (var sites = new WebStandIn.WebServer(ScanServiceTests.FreePort(), run.File("sites.txt")))
                {
                    run.Setting("ServerName", server);
                    // When the sites should not answer, a second free port with nothing listening
                    // is used. Reachable sites give result 0, unreachable ones 1.
                    run.Setting("WarrantySitesUrl", "http://127.0.0.1:" + (sitesAnswer ? sites.Port : ScanServiceTests.FreePort()) + "/");
                    site.Sql("INSERT INTO tsysasservers (servername) VALUES ('" + server + "')");
                    // The checks are requested before the service starts, so the request is
                    // already waiting when it runs.
                    Post("startwarrantyprerequisitechecks", "servername", server);
                    run.Start();
                    // WaitFor polls the console's result action until it reports the expected
                    // value.
                    run.WaitFor(() => Post("checkwarrantyprerequisiteresults", "servername", server).Contains("\"ReturnValue\":\"" + result + "\""));
                    run.Stop();
                }
            }
        }

        [Fact]
        public void ProxySwitchedOnInTheServerOptionsIsUsedByTheRunningServiceAtItsNextWarrantyRequest()
        {
            const string server = "PROXYSRV9";
            site.Sql("INSERT INTO tsysasservers (servername, enableWarrantyScanning) VALUES ('" + server + "', 1)");
            // Fixed AssetIDs 9391 and 9392 let the finally block delete exactly these rows from
            // every table.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, AssetUnique) VALUES (9391, 'PX9391', -1, 'PX9391'), (9392, 'PX9392', -1, 'PX9392')");
            site.Sql("INSERT INTO tblAssetCustom (AssetID, Manufacturer, Model, Serialnumber) VALUES (9391, 'Toshiba', 'Tecra', 'PXSER1'), (9392, 'Toshiba', 'Tecra', 'PXSER2')");
            // Only 9391 is queued at first, so the first request is made before the proxy is
            // switched on.
            site.Sql("INSERT INTO TsysWarrantyQueue (AssetId) VALUES (9391)");
            try
            {
                using (var run = new ServiceRun(site.data))
                {
                    // The scripted answer matches a POST that carries serial PXSER1.
                    File.WriteAllText(run.File("sites.txt"), "== POST support.dynabook.com/support/warrantyResults sno=PXSER1\n{\"warranty\":\"Standard Warranty\"}");
                    using (var sites = new WebStandIn.WebServer(ScanServiceTests.FreePort(), run.File("sites.txt")))
                    {
                        run.Setting("ServerName", server);
                        run.Setting("WarrantySitesUrl", "http://127.0.0.1:" + sites.Port + "/");
                        run.Start();
                        run.WaitFor(() => (long)run.Scalar("SELECT COUNT(*) FROM tblWarranty WHERE AssetId = 9391") == 1);
                        Assert.DoesNotContain("Using proxy", run.Log);
                        // The proxy points at the same local server's port, and the changes are
                        // saved through the console page rather than in SQL.
                        SaveServerOptions(server, "enableProxy", "on", "proxyName", "127.0.0.1", "proxyPort", sites.Port.ToString(), "ProxyTimeout", "30");
                        // Queueing 9392 triggers a new request, which must go through the proxy,
                        // as the log line shows.
                        site.Sql("INSERT INTO TsysWarrantyQueue (AssetId) VALUES (9392)");
                        run.WaitFor(() => run.Log.Contains("Using proxy to scan warranty."));
                        run.Stop();
                    }
                }
            }
            finally
            {
                // Details go first, because they are found through the warranty rows deleted next.
                site.Sql("DELETE FROM tblWarrantyDetails WHERE WarrantyId IN (SELECT WarrantyId FROM tblWarranty WHERE AssetId IN (9391, 9392))");
                foreach (string table in new[] { "tblWarranty", "TsysWarrantyQueue", "tblAssetCustom", "tblAssets" })
                    site.Sql("DELETE FROM " + table + " WHERE AssetId IN (9391, 9392)");
                site.Sql("DELETE FROM tsysasservers WHERE servername = '" + server + "'");
            }
        }

        /// <summary>Posts the server options page as the browser does after the changes (control id, value ...).</summary>
        private void SaveServerOptions(string server, params string[] changes)
        {
            string path = "configuration/ServerOptions/Default.aspx?server=" + server;
            var names = new List<string>();
            var form = new Dictionary<string, string>();
            // Each input's name and value is collected from the page's HTML. A checkbox is posted
            // only when checked, as a browser would do.
            foreach (Match input in Regex.Matches(site.Get(Admin, path), "<input [^>]*>"))
            {
                // A missing attribute yields an empty string, because a failed match's group value
                // is empty.
                string Attribute(string name) => WebUtility.HtmlDecode(Regex.Match(input.Value, "\\s" + name + "=\"([^\"]*)\"").Groups[1].Value);
                names.Add(Attribute("name"));
                if (Attribute("type") != "checkbox" || input.Value.Contains("checked")) form[Attribute("name")] = Attribute("value");
            }
            for (int i = 0; i < changes.Length; i += 2)
                form[names.Single(x => x.EndsWith("$" + changes[i]))] = changes[i + 1];
            using (var client = site.As(Admin))
                Assert.Equal(HttpStatusCode.OK, client.PostAsync(path, new FormUrlEncodedContent(form)).Result.StatusCode);
        }

        [Fact]
        public void ConsoleLocksTheIpRangesWhileTheServiceMigratesToNetworkDiscovery()
        {
            // These selectors appear in the page only while the migration flag is set.
            const string locked = "#iprangelocations .editLocation, #iprangelocations .deliplocation";
            Assert.DoesNotContain(locked, site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
            site.Sql("UPDATE tsysconfig SET MigrateToNetworkDiscovery = 1");
            try
            {
                Assert.Contains(locked, site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
            }
            finally
            {
                // Setting NULL again restores the unflagged state that the first assertion
                // expects.
                site.Sql("UPDATE tsysconfig SET MigrateToNetworkDiscovery = NULL");
            }
        }

        /// <summary>
        /// site.Post takes alternating field names and values as the form.
        /// </summary>
        private string Post(string action, params string[] fields) =>
            site.Post(Admin, "configuration/ServerOptions/ServerOptionsActions.aspx?action=" + action, fields);
    }
}
