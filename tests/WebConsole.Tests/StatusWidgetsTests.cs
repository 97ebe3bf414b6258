using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Part 055's dashboard widgets: scan status, calendar events and connected hubs.</summary>
    [Collection("site")]
    public class StatusWidgetsTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public StatusWidgetsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ScanStatusShowsEachServersRunningAndQueuedScans()
        {
            site.Sql("INSERT INTO tsysasservers (servername, Servicelastpolled) VALUES ('STATUSSRV1', datetime('now', 'localtime')), ('STATUSDOWN', NULL)");
            site.Sql("INSERT INTO tsysCurrentScans (target, scanserver, scantype) VALUES ('pc1', 'STATUSSRV1', 2), ('pc2', 'STATUSSRV1', 1), ('pc3', 'STATUSSRV1', 1), ('range1', 'STATUSSRV1', 4), ('pc4', 'OTHERSRV', 2)");
            string widget = site.Get(Admin, "Widgets/ScanStatus.aspx?TabControlID=1");
            Assert.Matches("STATUSDOWN&nbsp;\\s*</td>\\s*<td class=\"lef2\" colspan=\"2\">\\s*<span class=\"rred\">Unavailable</span>", widget);
            Assert.Matches("STATUSSRV1&nbsp;\\s*</td>\\s*<td class=\"lef2\">\\s*&nbsp;1\\s*<span class=\"lgr\">\\(2\\)</span>&nbsp;\\s*</td>\\s*<td class=\"lef2\">\\s*&nbsp;1\\s*<span class=\"lgr\">\\(0\\)</span>", widget);
            Assert.Contains("Free version", widget);
        }
    }
}
