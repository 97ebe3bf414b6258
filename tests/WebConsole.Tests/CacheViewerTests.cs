/*
 * Checks the HTML cache viewer pages under configuration/Cache/. After a direct insert and a full
 * cache clear, each viewer must show the new item, in most cases as a table cell. A separate test
 * checks that the viewers' start page offers the search by id to the administrator and answers a
 * user without the permission with a redirect.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The cache viewers ~/configuration/Cache/&lt;X&gt;.aspx (part 048) that were out of the build, and their start page.</summary>
    [Collection("site")]
    public class CacheViewerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public CacheViewerTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// In the knowledge-base case the message is stored as HTML, and its cell must hold the
        /// text with the tags removed: "&lt;p&gt;viewer &lt;b&gt;text&lt;/b&gt; 8&lt;/p&gt;" shows
        /// as "viewer text 8". The Event and Source cases look for text only, not for a cell.
        /// </summary>
        [Theory]
        [InlineData("AutoClosingRule", "INSERT INTO htblautomaticclose (name) VALUES ('viewer rule 8')", "<td>viewer rule 8</td>")]
        [InlineData("Client", "INSERT INTO htblusers (userid, username, userdomain, displayname) VALUES (-8, 'viewerclient8', 'CONSOLE', 'viewer client 8')", "<td>viewer client 8</td>")]
        [InlineData("CredentialMapping", "INSERT INTO tsysCredentialMappings (CredentialName, Target) VALUES ('viewer credential 8', '10.8.0.0/16')", "<td>viewer credential 8</td><td>10.8.0.0/16</td>")]
        [InlineData("CustomField", "INSERT INTO htblcustomfields (name, labeltext) VALUES ('viewer field 8', 'Desk:')", "<td>viewer field 8</td>")]
        [InlineData("HDReport", "INSERT INTO htblreports (name) VALUES ('viewer report 8')", "<td>viewer report 8</td>")]
        [InlineData("Event", "INSERT INTO htblschedule (title, [date], deleted) VALUES ('viewer event 8', '2026-12-21 10:00:00', 0)", "Title: viewer event 8")]
        [InlineData("KBArticle", "INSERT INTO htblknowledgebase (name, message) VALUES ('viewer article 8', '<p>viewer <b>text</b> 8</p>')", "<td>viewer text 8</td>")]
        [InlineData("Source", "INSERT INTO htblsources (name, icon) VALUES ('viewer source 8', 'mail.png')", "viewer source 8")]
        public void ViewerShowsTheCachedItems(string kind, string insert, string expected)
        {
            site.Sql(insert);
            // Other pages may have cached the kind before the insert.
            site.Get(Admin, "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            Assert.Contains(expected, site.Get(Admin, "configuration/Cache/" + kind + ".aspx"));
        }

        [Fact]
        public void StartPageOffersTheSearchAndIsRefusedWithoutThePermission()
        {
            Assert.Contains("Search by ID:", site.Get(Admin, "configuration/Cache/Default.aspx"));
            // Found is HTTP 302: the user without the permission is redirected instead of being
            // served the page.
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("configuration/Cache/Default.aspx").Result.StatusCode);
        }
    }
}
