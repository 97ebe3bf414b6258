/*
 * Checks the asset detail, last-scan, tab, upgrade-progress and cached-page pages through the
 * shared site fixture. Each test writes rows with site.Sql, asks for a page as a console user
 * through site.Get or site.As, and checks the returned text, status code or redirect target. xUnit
 * gives every class in the "site" collection the same fixture and runs them one after another, so
 * rows written here stay in the database for later tests.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The pages of part 097: asset details, last scans, tabs, upgrade progress, cached-page check.</summary>
    [Collection("site")]
    public class AssetPagesTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public AssetPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void DetListsTheRowsOfTheSubdetProcedureAndRefusesOtherCharacters()
        {
            site.Sql("CREATE TABLE IF NOT EXISTS testbios (assetid int, manufacturer text)");
            site.Sql("INSERT INTO testbios VALUES (31, 'Acme BIOS'), (32, 'Other BIOS')");
            // The test relies on det.aspx turning subdet=testbios into a call of the procedure
            // Web50hwtestbios, with the asset id as @assetid, so the name must be that prefix plus
            // the subdet. Only asset 31's row may come back, and its alias Manufacturer becomes
            // the heading.
            site.Sql("INSERT INTO standin_procedures (name, params, body) VALUES ('Web50hwtestbios', '@assetid int', 'SELECT manufacturer AS Manufacturer FROM testbios WHERE assetid = @assetid')");
            string page = site.Get(Admin, "det.aspx?assetid=31&subdet=testbios");
            Assert.Contains("Manufacturer", page);
            Assert.Contains("Acme BIOS", page);
            Assert.DoesNotContain("Other BIOS", page);
            Assert.Contains("Acme BIOS", site.Get(Admin, "det.aspx?assetid=31&subdet=testbios&long=1"));
            // A subdet holding a semicolon must give an empty response, even though the part
            // before it names a procedure that exists.
            Assert.Equal("", site.Get(Admin, "det.aspx?assetid=31&subdet=testbios;drop"));
            // A date column without a value is drawn as an empty cell.
            site.Sql("CREATE TABLE IF NOT EXISTS testbiosdate (assetid int, manufacturer text, lastchanged datetime)");
            site.Sql("INSERT INTO testbiosdate VALUES (33, 'Dated BIOS', NULL)");
            site.Sql("INSERT INTO standin_procedures (name, params, body) VALUES ('Web50hwtestbiosdate', '@assetid int', 'SELECT manufacturer AS Manufacturer, lastchanged AS Lastchanged FROM testbiosdate WHERE assetid = @assetid')");
            Assert.Contains("Dated BIOS", site.Get(Admin, "det.aspx?assetid=33&subdet=testbiosdate"));
        }

        [Fact]
        public void ScannedpcListsTheLastScanOfEachScanItem()
        {
            // Item 901 gets a last-scan row and item 902 none, so one page shows both cases: 3.5
            // printed as 3.50 with the clock icon, and the never-scanned item with the nok icon.
            site.Sql("INSERT INTO TsysWaittime (CFGCode, CFGname, Waitdays) VALUES (901, 'TestItemScanned', 1), (902, 'TestItemNever', 7)");
            site.Sql("INSERT INTO TsysLastscan (AssetID, CFGcode, Lasttime, Scantime) VALUES (41, 901, '2026-12-01 10:00:00', 3.5)");
            string page = site.Get(Admin, "scannedpc.aspx?AssetID=41");
            Assert.Contains("TestItemScanned", page);
            Assert.Contains("3.50", page);
            Assert.Contains("images/clock.png", page);
            Assert.Contains("TestItemNever", page);
            Assert.Contains("images/nok.png", page);
        }

        [Fact]
        public void AssetPagesSendAwayAUserWithoutViewAssets()
        {
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("scannedpc.aspx?AssetID=41").Result.StatusCode);
        }

        [Fact]
        public void RemoveTabTakesTheTabOffTheUsersProfile()
        {
            // TABS.Names holds the tabs as one comma-separated value; removing Assets from
            // Home,Assets,Reports must leave Home,Reports.
            site.Sql("INSERT INTO tsysprofilevalues (username, propertyname, propertyvalue) VALUES ('CONSOLE\\tabuser', 'TABS.Names', 'Home,Assets,Reports')");
            using (var client = site.As(@"CONSOLE\tabuser"))
            {
                var response = client.GetAsync("RemoveTab.aspx?tabname=Assets").Result;
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("configoptions.aspx", response.Headers.Location.ToString());
            }
            Assert.Equal("Home,Reports", site.Sql("SELECT propertyvalue FROM tsysprofilevalues WHERE username = 'CONSOLE\\tabuser'"));
        }

        [Fact]
        public void UpgradeInProgressAnswersItsPollAndShowsTheUpdatingServer()
        {
            // checkReady answers with five comma-separated fields: with no updating server the
            // second is True and the last is empty, after the update the second turns False and
            // the last holds the server name.
            Assert.Equal("True,True,True,1,", site.Get(Admin, "upgradeinprogress.aspx?action=checkReady"));
            site.Sql("UPDATE tsysupgradestatus SET updatingserver = 'SCAN02'");
            try
            {
                Assert.Equal("True,False,True,1,SCAN02", site.Get(Admin, "UpgradeInProgress.aspx?action=checkReady"));
                Assert.Contains("SCAN02", site.Get(Admin, "UpgradeInProgress.aspx"));
            }
            finally
            {
                // Restored so later tests on the shared database start with no updating server.
                site.Sql("UPDATE tsysupgradestatus SET updatingserver = NULL");
            }
        }

        [Fact]
        public void CachedPageCheckSaysTheSignedInRequestIsNoCachedPage()
        {
            Assert.Equal("0", site.Get(Admin, "CachedPageCheck.aspx"));
        }
    }
}
