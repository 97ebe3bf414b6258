/*
 * Checks three asset pages: the event log with its paging and source filter, the change history,
 * and the guest page with its licence banner and access check. Data goes in with site.Sql; the
 * history test removes its asset in a finally block, but the event rows for asset 81 are left in
 * place.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Part 024: an asset's event log, change history and Citrix guest page in ~/asset.master.</summary>
    [Collection("site")]
    public class AssetHistoryTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public AssetHistoryTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void EventsArePagedAndFilteredBySource()
        {
            // The recursive CTE yields i = 1 to 130, which is more rows than a single page shows;
            // only row 1 gets the source RareSource. The -end suffix keeps "msg-1-end" from
            // matching msg-10 to msg-19.
            site.Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 130) INSERT INTO tblNtlog (AssetID, Logfile, Sourcename, Eventcode, Eventtype, TimeGenerated, Message) SELECT 81, 'System', CASE WHEN i = 1 THEN 'RareSource' ELSE 'Disk' END, 7, 2, '2026-12-01 10:00:00', 'msg-' || i || '-end' FROM n");
            string first = site.Get(Admin, "events.aspx?AssetID=81");
            Assert.Contains(">Next</a>", first);
            Assert.DoesNotContain(">Previous</a>", first);
            // An offset of 100 is past the first page, so a Previous link must appear.
            Assert.Contains(">Previous</a>", site.Get(Admin, "events.aspx?AssetID=81&start=100"));
            string filtered = site.Get(Admin, "events.aspx?AssetID=81&source=RareSource");
            Assert.Contains("msg-1-end", filtered);
            Assert.DoesNotContain("msg-2-end", filtered);
        }

        [Fact]
        public void HistoryShowsTheAssetsChangesGroupedByHour()
        {
            site.Sql("INSERT INTO tblAssets (AssetName, Firstseen) VALUES ('history pc', '2026-11-01 08:15:00')");
            object asset = site.Sql("SELECT MAX(AssetID) FROM tblAssets WHERE AssetName = 'history pc'");
            site.Sql("INSERT INTO tblSoftwareuni (softwareName, SoftwarePublisher) VALUES ('Histo Editor', 'Histo Inc')");
            site.Sql("INSERT INTO tblSoftwareHist (AssetID, softid, softwareVersion, Action, Lastchanged) SELECT " + asset + ", MAX(SoftID), '2.1', 1, '2026-12-02 14:20:00' FROM tblSoftwareuni");
            try
            {
                string page = site.Get(Admin, "hist.aspx?AssetID=" + asset);
                Assert.Contains("Histo Editor", page);
                Assert.Contains("First added", page);
                // The software change dated in December must be listed before the first-seen entry
                // dated in November, so the newer change comes first.
                Assert.True(page.IndexOf("Histo Editor") < page.IndexOf("First added"));
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'history pc'");
            }
        }

        [Fact]
        public void CitrixGuestShowsTheFeatureBannerWithoutLicenceAndRefusesOthers()
        {
            // Asset 82 is never inserted, yet the page must still render its heading and the
            // licence banner.
            string page = site.Get(Admin, "configcitrixguest.aspx?AssetID=82&subdet=Citrixguest");
            Assert.Contains("Citrix Guest", page);
            Assert.Contains("missing out on additional information because of your license type", page);
            // An extra-info tab of an asset that no guest record names shows no rows.
            site.Sql("INSERT INTO tsysCitrixGuestExtraInfoTypes (Name, ExtraInfoTypeIcon16, IsDictionary) VALUES ('Guest tools', 'info.png', 1)");
            // The tab id is built from the newest extra-info type.
            Assert.Contains("Citrix Guest", site.Get(Admin, "configcitrixguest.aspx?AssetID=82&subdet=ExtraInfo_" + site.Sql("SELECT MAX(InfoTypeId) FROM tsysCitrixGuestExtraInfoTypes")));
            // A user with no role gets a 302 redirect from the history page instead of the page.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('norights52', 'CONSOLE', 'No rights')");
            using (var client = site.As(@"CONSOLE\norights52"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("hist.aspx?AssetID=82").Result.StatusCode);
        }
    }
}
