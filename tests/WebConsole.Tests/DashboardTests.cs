/*
 * Checks the dashboard through real requests. The first test seeds a user, a page, tabs and a tab
 * widget with direct SQL, then fetches Default.aspx as that user and looks for them in the HTML.
 * The fixture is shared by the "site" collection, so rows inserted here stay in the database for
 * later tests.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Part 081: the dashboard ~/Default.aspx and ~/AssetNotFound.aspx in ~/main.master.</summary>
    [Collection("site")]
    public class DashboardTests
    {
        private readonly SiteFixture site;

        public DashboardTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void DashboardShowsTheUsersTabsTheGlobalTabsAndTheWidgetsOfTheCurrentTab()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('dashuser', 'CONSOLE', 'Dash')");
            site.Sql("INSERT INTO tsyswebpages (userid) SELECT userid FROM htblusers WHERE username = 'dashuser'");
            // MAX(pageid) picks the page just inserted for dashuser. The angle brackets in the
            // name check that tab names are HTML-encoded, as asserted below.
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs, taborder, template) SELECT MAX(pageid), 'My <tab>', 0, 1, 2 FROM tsyswebpages");
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs, taborder) VALUES (NULL, 'Shared tab', 1, 2)");
            // This tab belongs to another page, not dashuser's, and is not global, so it must not
            // be shown.
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs, taborder) VALUES (999, 'Someone elses tab', 0, 3)");
            // Column number 2 on a tab with template 2 is what the column2 element below should
            // hold.
            site.Sql("INSERT INTO tsyswebtabwidgets (tabid, controlid, columnnr) SELECT (SELECT tabid FROM tsyswebtabs WHERE tabname = 'My <tab>'), controlid, 2 FROM tsyswebwidgets WHERE url = 'Widgets/HelpdeskNews.aspx'");
            string page = site.Get(@"CONSOLE\dashuser", "Default.aspx");
            Assert.Contains("My &lt;tab&gt;", page);
            Assert.Contains("Shared tab", page);
            Assert.DoesNotContain("Someone elses tab", page);
            Assert.Contains("Widgets/HelpdeskNews.aspx", page);
            Assert.Contains("id=\"column2\"", page);
        }

        [Fact]
        public void AssetNotFoundSaysTheAssetCouldNotBeFound()
        {
            Assert.Contains("Could not", site.Get(@"CONSOLE\admin", "AssetNotFound.aspx"));
        }
    }
}
