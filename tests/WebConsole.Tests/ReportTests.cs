/*
 * Drives the report pages, ReportInsert.aspx and the Chart widget against views and rows created
 * in the test database, and checks which rows appear in the returned HTML. A report is looked up
 * through its Reportquery in the report table, so each test creates a view, registers it there,
 * and requests det= with that view's name. The chart test also links the report to a ReportWidget
 * row, gives the plotted column a field and category, places a Chart widget on a tab and stores
 * per-user setting rows. It then checks the generated JavaScript for the chart's type, labels and
 * data. Assets carry a name prefix and are deleted in finally blocks, because the whole collection
 * shares one database.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The report engine: the report pages of parts 010/016/021/039/060/070/106 and 012/026/067/100, the Office 365
    /// tabs' ReportInsert.aspx, and the chart widget of parts 043/055.</summary>
    [Collection("site")]
    public class ReportTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ReportTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// The three report pages must behave the same way for the same det value.
        /// </summary>
        [Theory]
        [InlineData("Report/report.aspx")]
        [InlineData("Scanning/report.aspx")]
        [InlineData("Software/report.aspx")]
        public void ReportPageShowsTheRowsOfTheReportNamedInTheDatabase(string page)
        {
            // IF NOT EXISTS and the NOT EXISTS guard let all three theory cases reuse one view and
            // one report row.
            site.Sql("CREATE VIEW IF NOT EXISTS web50reporttest AS SELECT AssetName, OScode FROM tblAssets WHERE AssetName LIKE 'report pc %'");
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) SELECT 'Report test title', 'web50reporttest' WHERE NOT EXISTS (SELECT 1 FROM report WHERE Reportquery = 'web50reporttest')");
            site.Sql("INSERT INTO tblAssets (AssetName, OScode) VALUES ('report pc 1', '6.1')");
            try
            {
                string report = site.Get(Admin, page + "?det=web50reporttest");
                Assert.Contains("Report test title", report);
                // \s* allows whitespace between the two cells of the row.
                Assert.Matches(@"<td>report pc 1</td>\s*<td>6\.1</td>", report);
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'report pc %'");
            }
            // tblAssets exists as a table but has no report row, so the page shows its not-found
            // message.
            Assert.Contains("Report not found.", site.Get(Admin, page + "?det=tblAssets"));
            // The nobody login gets a 302 redirect instead of the report.
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync(page + "?det=web50reporttest").Result.StatusCode);
        }

        [Fact]
        public void Office365TabReportTakesTheTenantAsAValue()
        {
            // Each of the two tenants gets one group, so filtering on @tenantid must show only the
            // first tenant's group.
            site.Sql("INSERT INTO tblOffice365Organization (TenantId, Displayname) VALUES ('7f0c1a2b-0000-4000-8000-000000000008', 'Report Tenant')");
            site.Sql("INSERT INTO tblOffice365Organization (TenantId, Displayname) VALUES ('7f0c1a2b-0000-4000-8000-000000000009', 'Other Tenant')");
            // || is SQLite string concatenation, so each group's name is built from its tenant's
            // name.
            site.Sql("INSERT INTO tblOffice365Group (OrganizationId, DisplayName, Mail) SELECT OrganizationId, 'Tenant group ' || Displayname, 'g@test' FROM tblOffice365Organization WHERE Displayname IN ('Report Tenant', 'Other Tenant')");
            string groups = site.Get(Admin, "ReportInsert.aspx?det=web50Office365TenantGroups&@tenantid=7f0c1a2b-0000-4000-8000-000000000008&title=Groups");
            Assert.Contains("Office 365: groups", groups);
            Assert.Contains("Tenant group Report Tenant", groups);
            Assert.DoesNotContain("Tenant group Other Tenant", groups);
        }

        [Fact]
        public void ChartWidgetDrawsTheReportsRowsAndKeepsItsSettings()
        {
            // Grouping by OScode turns the three assets into rows (chart os a, 2) and (chart os b,
            // 1), which become the labels and data [2,1] checked below.
            site.Sql("CREATE VIEW web50charttest AS SELECT OScode AS OS, COUNT(*) AS Total FROM tblAssets WHERE AssetName LIKE 'chart pc %' GROUP BY OScode");
            site.Sql("INSERT INTO tblAssets (AssetName, OScode) VALUES ('chart pc 1', 'chart os a'), ('chart pc 2', 'chart os a'), ('chart pc 3', 'chart os b')");
            try
            {
                DrawChart();
            }
            finally
            {
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'chart pc %'");
            }
        }

        private void DrawChart()
        {
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Chart test report', 'web50charttest')");
            string reportId = site.Sql("SELECT reportid FROM report WHERE Reportquery = 'web50charttest'").ToString();
            // The widget row links the report to the chart. Its Query 'subtotal' is the plain
            // case, while the second report below uses '@@AddTime=1'.
            site.Sql("INSERT INTO ReportWidget (reportid, Enabled, Query) VALUES (" + reportId + ", '', 'subtotal')");
            // reportfield names Total as the plotted column. The field and categories rows below
            // give it a category with a colour.
            site.Sql("INSERT INTO reportfield (reportid, fieldid, orderid) VALUES (" + reportId + ", 'Total', 1)");
            site.Sql("INSERT INTO categories (color, description) VALUES ('#336699', 'Chart test counts')");
            // MAX(categoryid) takes the category inserted just above.
            site.Sql("INSERT INTO field (fieldid, categoryid) SELECT 'Total', MAX(categoryid) FROM categories");
            // Places a Chart widget instance on tab 1. Its new tabcontrolid is read back with MAX
            // on the next line.
            site.Sql("INSERT INTO tsyswebtabwidgets (tabid, controlid) SELECT 1, controlid FROM tsyswebwidgets WHERE url = 'Widgets/Chart.aspx'");
            string tabControlId = site.Sql("SELECT MAX(tabcontrolid) FROM tsyswebtabwidgets").ToString();

            // The first load draws with the user's stored settings and leaves them as they are.
            site.Sql("DELETE FROM setting WHERE name IN ('chart.charttype', 'chart.height')");
            // The stored chart type 'line' and height 321 must reach the page, and the height row
            // must still read 321 after the load.
            site.Sql("INSERT INTO setting (loginid, name, value) SELECT userid, 'chart.charttype', 'line' FROM htblusers WHERE username = 'admin' UNION ALL SELECT userid, 'chart.height', '321' FROM htblusers WHERE username = 'admin'");
            string line = site.Get(Admin, "Widgets/Chart.aspx?TabControlID=" + tabControlId + "&ReportID=" + reportId);
            Assert.Contains("type: 'line'", line);
            // The labels must come in row order: chart os a, then chart os b.
            Assert.Matches(@"labels\.push\('chart os a'\);\s*labels\.push\('chart os b'\);", line);
            Assert.Contains("data: [2,1]", line);
            Assert.Equal("321", site.Sql("SELECT value FROM setting WHERE name = 'chart.height' AND loginid = (SELECT userid FROM htblusers WHERE username = 'admin')"));

            // A widget query that subtotals by time orders a line chart by its Date column.
            site.Sql("CREATE VIEW web50charttime AS SELECT OScode AS Date, COUNT(*) AS Total FROM tblAssets WHERE AssetName LIKE 'chart pc %' GROUP BY OScode");
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Chart by date', 'web50charttime')");
            string timeReportId = site.Sql("SELECT reportid FROM report WHERE Reportquery = 'web50charttime'").ToString();
            // '@@AddTime=1' selects the time case, and the view names its label column Date. The
            // labels still have to come out as a, then b.
            site.Sql("INSERT INTO ReportWidget (reportid, Enabled, Query) VALUES (" + timeReportId + ", '', '@@AddTime=1')");
            site.Sql("INSERT INTO reportfield (reportid, fieldid, orderid) VALUES (" + timeReportId + ", 'Total', 1)");
            Assert.Matches(@"labels\.push\('chart os a'\);\s*labels\.push\('chart os b'\);", site.Get(Admin, "Widgets/Chart.aspx?TabControlID=" + tabControlId + "&ReportID=" + timeReportId));

            // This WHERE matches only on the name, so every user's chart.charttype row becomes
            // 'pie'.
            site.Sql("UPDATE setting SET value = 'pie' WHERE name = 'chart.charttype'");
            // The chart's row, which its first load made, keeps the report as a Save does.
            site.Sql("UPDATE box_chart SET defaultreportid = '" + reportId + "' WHERE chartid = " + tabControlId);
            // With no ReportID in the URL, the widget draws the report stored in
            // box_chart.defaultreportid.
            string pie = site.Get(Admin, "Widgets/Chart.aspx?TabControlID=" + tabControlId);
            Assert.Contains("type: 'pie'", pie);
            // Pie labels join the row's label and the field name, as in 'chart os b - Total'.
            Assert.Contains("labels.push('chart os b - Total');", pie);

            // A second report on the same view, with no ReportWidget row. MAX(reportid) picks it,
            // and the widget says it has no widgets.
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Chart without widgets', 'web50charttest')");
            Assert.Contains("There are no widgets on this report.", site.Get(Admin, "Widgets/Chart.aspx?TabControlID=" + tabControlId + "&ReportID=" + site.Sql("SELECT MAX(reportid) FROM report")));
        }
    }
}
