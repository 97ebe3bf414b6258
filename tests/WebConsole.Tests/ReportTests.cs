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

        [Theory]
        [InlineData("Report/report.aspx")]
        [InlineData("Scanning/report.aspx")]
        [InlineData("Software/report.aspx")]
        public void ReportPageShowsTheRowsOfTheReportNamedInTheDatabase(string page)
        {
            site.Sql("CREATE VIEW IF NOT EXISTS web50reporttest AS SELECT AssetName, OScode FROM tblAssets WHERE AssetName LIKE 'report pc %'");
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) SELECT 'Report test title', 'web50reporttest' WHERE NOT EXISTS (SELECT 1 FROM report WHERE Reportquery = 'web50reporttest')");
            site.Sql("INSERT INTO tblAssets (AssetName, OScode) SELECT 'report pc 1', '6.1' WHERE NOT EXISTS (SELECT 1 FROM tblAssets WHERE AssetName = 'report pc 1')");
            string report = site.Get(Admin, page + "?det=web50reporttest");
            Assert.Contains("Report test title", report);
            Assert.Matches(@"<td>report pc 1</td>\s*<td>6\.1</td>", report);
            Assert.Contains("Report not found.", site.Get(Admin, page + "?det=tblAssets"));
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync(page + "?det=web50reporttest").Result.StatusCode);
        }

        [Fact]
        public void Office365TabReportTakesTheTenantAsAValue()
        {
            site.Sql("INSERT INTO tblOffice365Organization (TenantId, Displayname) VALUES ('7f0c1a2b-0000-4000-8000-000000000008', 'Report Tenant')");
            site.Sql("INSERT INTO tblOffice365Organization (TenantId, Displayname) VALUES ('7f0c1a2b-0000-4000-8000-000000000009', 'Other Tenant')");
            site.Sql("INSERT INTO tblOffice365Group (OrganizationId, DisplayName, Mail) SELECT OrganizationId, 'Tenant group ' || Displayname, 'g@test' FROM tblOffice365Organization WHERE Displayname IN ('Report Tenant', 'Other Tenant')");
            string groups = site.Get(Admin, "Software/ReportInsert.aspx?det=web50Office365TenantGroups&@tenantid=7f0c1a2b-0000-4000-8000-000000000008&title=Groups");
            Assert.Contains("Office 365: groups", groups);
            Assert.Contains("Tenant group Report Tenant", groups);
            Assert.DoesNotContain("Tenant group Other Tenant", groups);
        }
    }
}
