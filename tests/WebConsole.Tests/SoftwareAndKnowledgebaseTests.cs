/*
 * Checks two admin pages against rows seeded straight into the database. The first test feeds the
 * SQL Server licence calculator three assets whose SQL servers run two editions, with a licence
 * covering only one of them. The second reaches the knowledge-base start and import pages as an
 * admin and as a user with no rights. Both tests go through the shared SiteFixture, which gives
 * per-user HTTP clients and runs SQL on the site's database.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The SQL Server licence calculator (part 111) and the knowledge-base pages (parts 030 and 034).</summary>
    [Collection("site")]
    public class SoftwareAndKnowledgebaseTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public SoftwareAndKnowledgebaseTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void SqlLicenceCalculatorListsTheServersNoLicenceCoversAndThePerServerShortfall()
        {
            // The two SQLCOVERED assets get the edition the licence below covers and SQLNOLICENCE
            // gets the other, so SQLNOLICENCE is the server the calculator must list as uncovered.
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('SQLCOVERED1'), ('SQLCOVERED2'), ('SQLNOLICENCE')");
            site.Sql("INSERT INTO tsysSqlServerEditions (Name) VALUES ('Test Standard'), ('Test Express')");
            site.Sql("INSERT INTO tblSqlServers (AssetID, EditionID, Processors, Cores, Clients, Firstseen) SELECT AssetID, (SELECT EditionID FROM tsysSqlServerEditions WHERE Name = 'Test Standard'), 1, 4, 10, '2026-01-01' FROM tblAssets WHERE AssetName LIKE 'SQLCOVERED%'");
            site.Sql("INSERT INTO tblSqlServers (AssetID, EditionID, Processors, Cores, Clients, Firstseen) SELECT AssetID, (SELECT EditionID FROM tsysSqlServerEditions WHERE Name = 'Test Express'), 1, 2, 1, '2026-01-01' FROM tblAssets WHERE AssetName = 'SQLNOLICENCE'");
            // One server purchased against two covered servers leaves a shortfall, and the price
            // 900.5 must render as $900.50, with two decimals and a dollar sign.
            site.Sql("INSERT INTO tblSqlLicenses (License, TypeID, PricePerServer, PricePerTerm, ServersPurchased, Purchased) VALUES ('Standard per server', 1, 900.5, 0, 1, 0)");
            // MAX(LicenseID) ties the edition to the licence inserted just above.
            site.Sql("INSERT INTO tblSqlLicenseEditions (LicenseID, EditionID) SELECT MAX(LicenseID), (SELECT EditionID FROM tsysSqlServerEditions WHERE Name = 'Test Standard') FROM tblSqlLicenses");
            try
            {
                string page = site.Get(Admin, "Software/licenses/licensecalcSQL.aspx");
                Assert.Contains("SQLNOLICENCE", page);
                Assert.Contains("Standard per server", page);
                Assert.Contains("$900.50", page);
            }
            finally
            {
                // The finally block runs even when an assertion fails, so the seeded assets are
                // still deleted for later tests; LIKE 'SQL%' matches all three names.
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'SQL%'");
            }
        }

        [Fact]
        public void KnowledgebasePagesAnswerAndTheStartPageNeedsTheHelpdeskRight()
        {
            Assert.Equal(HttpStatusCode.OK, StatusAs(Admin, "Knowledgebase/Default.aspx"));
            // A user with no helpdesk right gets a 302 Found in place of the page.
            Assert.Equal(HttpStatusCode.Found, StatusAs(@"CONSOLE\nobody", "Knowledgebase/Default.aspx"));
            string import = site.Get(Admin, "Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx");
            Assert.Contains("KnowledgebasePageActions.aspx?action=importarticles", import);
            Assert.Contains(".csv", import);
        }

        /// <summary>
        /// Opens a client for the given user, keeps only the status code of a GET, and disposes the
        /// client.
        /// </summary>
        private HttpStatusCode StatusAs(string user, string path)
        {
            using (var client = site.As(user))
                return client.GetAsync(path).Result.StatusCode;
        }
    }
}
