using System.Collections.Generic;
using System.IO;
using System.Net.Http;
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
            string server = "WARSRV" + result + "9";
            using (var run = new ServiceRun(site.data))
            {
                File.WriteAllText(run.File("sites.txt"), "");
                using (var sites = new WebStandIn.WebServer(ScanServiceTests.FreePort(), run.File("sites.txt")))
                {
                    run.Setting("ServerName", server);
                    run.Setting("WarrantySitesUrl", "http://127.0.0.1:" + (sitesAnswer ? sites.Port : ScanServiceTests.FreePort()) + "/");
                    site.Sql("INSERT INTO tsysasservers (servername) VALUES ('" + server + "')");
                    Post("startwarrantyprerequisitechecks", "servername", server);
                    run.Start();
                    run.WaitFor(() => Post("checkwarrantyprerequisiteresults", "servername", server).Contains("\"ReturnValue\":\"" + result + "\""));
                    run.Stop();
                }
            }
        }

        [Fact]
        public void ConsoleLocksTheIpRangesWhileTheServiceMigratesToNetworkDiscovery()
        {
            const string locked = "#iprangelocations .editLocation, #iprangelocations .deliplocation";
            Assert.DoesNotContain(locked, site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
            site.Sql("UPDATE tsysconfig SET MigrateToNetworkDiscovery = 1");
            try
            {
                Assert.Contains(locked, site.Get(Admin, "configuration/Assetgroups/Default.aspx"));
            }
            finally
            {
                site.Sql("UPDATE tsysconfig SET MigrateToNetworkDiscovery = NULL");
            }
        }

        private string Post(string action, params string[] fields) =>
            site.Post(Admin, "configuration/ServerOptions/ServerOptionsActions.aspx?action=" + action, fields);
    }
}
