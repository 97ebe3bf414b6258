/*
 * Checks the agent asset list, first as the full page and then as the list page with query-string
 * filters, sorting and paging. xUnit builds a new instance for each test, so the constructor gives
 * every test the same three agents: two enabled, one disabled, two in ECHOCORP.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The agent assets page (part 031) and the list it runs and reloads, ~/Assets/Echo/Assets.aspx.</summary>
    [Collection("site")]
    public class EchoAssetsTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public EchoAssetsTests(SiteFixture site)
        {
            this.site = site;
            site.Sql("DELETE FROM tblEchoAssets");
            site.Sql("INSERT INTO tblEchoAssets (AssetName, Domain, IPAddress, Version, Enabled) VALUES ('AGENT-B', 'ECHOCORP', '10.1.0.2', '9.1', 1), ('AGENT-A', 'ECHOCORP', '10.1.0.1', '9.1', 0), ('AGENT-C', 'OTHER', '10.1.0.3', '9.0', 1)");
        }

        [Fact]
        public void AgentAssetsPageListsTheAgentsByName()
        {
            string page = site.Get(Admin, "Assets/Echo/EchoAssets.aspx");
            Assert.Contains("id=\"assetstotal\" value=\"3\"", page);
            // AGENT-A is disabled, so its row carries the notenabled class, and it comes first in
            // name order.
            Assert.Matches("<tr data-assetid=\"\\d+\" class=\"notenabled\">.*AGENT-A[\\s\\S]*AGENT-B[\\s\\S]*AGENT-C", page);
        }

        [Fact]
        public void ListFiltersSortsAndPages()
        {
            // s3=echocorp keeps the two ECHOCORP agents and s1=-1 leaves the enabled flag open.
            // With top=1, one row per page, page 2 in descending order holds AGENT-A and not
            // AGENT-B.
            string list = site.Get(Admin, "Assets/Echo/Assets.aspx?sort=3&order=desc&page=2&top=1&s1=-1&s3=echocorp");
            Assert.Contains("id=\"assetstotal\" value=\"2\"", list);
            Assert.Contains("data-sort=\"3\" data-order=\"desc\" data-page=\"2\"", list);
            Assert.Contains("AGENT-A", list);
            Assert.DoesNotContain("AGENT-B", list);
            // s1=1 keeps only the enabled agents, AGENT-B and AGENT-C, so the total is 2 and
            // AGENT-A is gone.
            string enabledOnly = site.Get(Admin, "Assets/Echo/Assets.aspx?s1=1");
            Assert.Contains("id=\"assetstotal\" value=\"2\"", enabledOnly);
            Assert.DoesNotContain("AGENT-A", enabledOnly);
        }
    }
}
