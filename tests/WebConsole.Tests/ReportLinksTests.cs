/*
 * Seeds assets, an OS, a custom model, an AD OU and a SQL Server edition through site.Sql, then
 * loads console pages as the admin login and opens report.aspx links to check that each report
 * lists only the seeded assets it should. All tests in the "site" collection share one database,
 * so each test deletes its assets in a finally block, keyed on a name prefix. Follow takes a
 * page's HTML and a regex fragment naming the report, finds the first matching href, decodes its
 * entities and requests it. The DashBoard test compares the widget's scanning-issue count with a
 * count read from the database.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The shipped reports that the pages link to (Report/report.aspx?det=name&amp;@field=value), and the
    /// DashBoard widget's shipped alert reports with their counts.</summary>
    [Collection("site")]
    public class ReportLinksTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ReportLinksTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>Opens the page's first link to the report, as a click does.</summary>
        private string Follow(string page, string report)
        {
            // The report argument goes into the pattern unescaped, so callers pass fragments such
            // as "[^\"]*Link\\+OS\\+22" to pick the link that carries a given parameter. The group
            // leaves out the leading slash, so the path is relative like the other site.Get paths.
            Match link = Regex.Match(page, "href=\"/(Report/report\\.aspx\\?det=" + report + "[^\"]*)\"");
            Assert.True(link.Success, report);
            // HtmlDecode turns each &amp; in the href back into & before the request.
            return site.Get(Admin, WebUtility.HtmlDecode(link.Groups[1].Value));
        }

        [Fact]
        public void ReportLinksOpenTheirReports()
        {
            site.Sql("INSERT INTO tsysOS (OScode, OSname) VALUES ('22.1', 'Link OS 22')");
            site.Sql("INSERT INTO tblAssets (AssetName, Domain, OScode) VALUES ('linkpc-1', 'LINKDOM', '22.1'), ('linkpc-2', 'LINKDOM', '22.1'), ('linkpc-other', 'OTHERDOM', NULL)");
            // The id ties the custom, AD and SQL Server rows to linkpc-1 alone, so the model, OU
            // and SQL edition reports must list linkpc-1 and not linkpc-2.
            string id = site.Sql("SELECT AssetID FROM tblAssets WHERE AssetName = 'linkpc-1'").ToString();
            site.Sql("INSERT INTO tblAssetCustom (AssetID, Model) VALUES (" + id + ", 'Link Model')");
            site.Sql("INSERT INTO tblADComputers (AssetID, OU) VALUES (" + id + ", 'OU=Link,DC=corp')");
            site.Sql("INSERT INTO tsysSqlServerEditions (Name) VALUES ('Link SQL Edition')");
            // MAX(EditionID) picks the edition inserted just above, provided it has the highest
            // id.
            site.Sql("INSERT INTO tblSqlServers (AssetID, EditionID) SELECT " + id + ", MAX(EditionID) FROM tsysSqlServerEditions");
            try
            {
                OpenLinks(id);
            }
            finally
            {
                // Deleting by prefix removes all three assets even when OpenLinks throws.
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'linkpc-%'");
            }
        }

        private void OpenLinks(string id)
        {
            // '+' in the fragment matches the form-encoded spaces of 'Link OS 22' inside the
            // link's query. linkpc-other has a NULL OS code, so it must not appear.
            string os = Follow(site.Get(Admin, "Widgets/OSOverview.aspx?TabControlID=2201"), "web50getOSbyDescription[^\"]*Link\\+OS\\+22");
            Assert.Contains("<td>linkpc-1</td>", os);
            Assert.Contains("<td>linkpc-2</td>", os);
            Assert.DoesNotContain("linkpc-other", os);

            string list = site.Get(Admin, "Assets.aspx");
            // The assets list builds these links in script from row values, so the test checks the
            // script text. It then checks that the getallassets row carries the domain and model,
            // and opens the same URLs the script would build.
            Assert.Contains("Report/report.aspx?det=Web50getdomain&amp;title=Computers%20in%20\" + fixedEncodeURIComponent(htmlDecode(val[4])) + \"&amp;@domain=", list);
            Assert.Contains("Report/report.aspx?det=web50findbymodel&amp;@model=\" + fixedEncodeURIComponent(htmlDecode(val[6]))", list);
            Assert.Contains("\"linkpc-1\",\"\",\"LINKDOM\",\"Link OS 22\",\"Link Model\"", site.Get(Admin, "AssetActions.aspx?action=getallassets&s1=linkpc-1"));
            string domain = site.Get(Admin, "Report/report.aspx?det=Web50getdomain&title=Computers%20in%20LINKDOM&@domain=LINKDOM");
            Assert.Contains("<td>linkpc-2</td>", domain);
            Assert.DoesNotContain("linkpc-other", domain);
            string model = site.Get(Admin, "Report/report.aspx?det=web50findbymodel&@model=Link%20Model&title=Model%20Link%20Model");
            Assert.Contains("<td>linkpc-1</td>", model);
            Assert.DoesNotContain("linkpc-2", model);

            Assert.Contains("<td>linkpc-1</td>", Follow(site.Get(Admin, "Asset/Summary/ActiveDirectory.aspx?AssetID=" + id), "web50FindbyDomainandOU"));
            Assert.Contains("<td>linkpc-1</td>", Follow(site.Get(Admin, "Software/licenses/licensecalcSQL.aspx"), "Web50FindSQLServerFull[^\"]*Link\\+SQL\\+Edition"));

            // A domain with no assets still renders the report's title, but no table cells.
            string none = site.Get(Admin, "Report/report.aspx?det=Web50getdomain&@domain=NOSUCHDOM");
            Assert.Contains("Assets in a domain", none);
            Assert.DoesNotMatch("<td>", none);
        }

        [Fact]
        public void DashBoardWidgetShowsItsPageAndTheCountOfEachAlertReport()
        {
            // Before any issue rows exist, the widget must still render the default alert report
            // without an error marker.
            string page = site.Get(Admin, "Widgets/DashBoard.aspx?TabControlID=2202");
            Assert.Contains("Alert Report: Default", page);
            Assert.DoesNotContain("##ERROR", page);

            site.Sql("INSERT INTO tblAssets (AssetName, ScanningIssues) VALUES ('issuepc-1', 1), ('issuepc-2', 3)");
            // The count is read after the insert and includes any other assets with issues, so the
            // assertion does not depend on rows left by other tests.
            string issues = site.Sql("SELECT COUNT(*) FROM tblAssets WHERE ScanningIssues > 0").ToString();
            try
            {
                // The page is loaded before cleanup so that it reflects the two inserted assets.
                // The assertions run after the finally block, so a failure never leaves those rows
                // behind.
                page = site.Get(Admin, "Widgets/DashBoard.aspx?TabControlID=2202");
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'issuepc-%'");
            }
            Assert.Matches(@"Assets with scanning issues</a> <span class=""lg"">\(" + issues + @"\)</span>", page);
            // Only the format is checked here, because this count depends on the last-seen dates
            // of other assets.
            Assert.Matches(@"Assets not seen in the last 30 days\s*</a>\s*<span class=""lg"">\(\d+\)</span>", page);
            Assert.DoesNotContain("##ERROR", page);
        }
    }
}
