/*
 * Fetches the generated stylesheet and script pages and checks the content type each is served
 * with. Each stylesheet is fetched once as the admin and once as a user with dark mode on, and the
 * two bodies must differ.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The stylesheet pages under ~/css/ (part 006) and the client library page under ~/js/ (part 028).</summary>
    [Collection("site")]
    public class StylesheetTests
    {
        private readonly SiteFixture site;

        public StylesheetTests(SiteFixture site)
        {
            this.site = site;
        }

        [Theory]
        [InlineData("css/style.aspx")]
        [InlineData("css/NavBar.css.aspx")]
        [InlineData("css/ticket.css.aspx")]
        [InlineData("css/TopBar.css.aspx")]
        [InlineData("css/helpdesk.master.css.aspx")]
        public void StylesheetsAreCssWithADarkVariantForAUserWithDarkMode(string path)
        {
            // The Theory runs once per path, so the NOT EXISTS guard stops the dark-mode user from
            // being inserted five times.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, darkmode) SELECT 'dark', 'CONSOLE', 'Dark', 1 WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'dark')");
            using (var client = site.As(@"CONSOLE\admin"))
            {
                var response = client.GetAsync(path).Result;
                Assert.Equal("text/css", response.Content.Headers.ContentType.MediaType);
                // The sheet is fetched again before reuse, so a change of dark mode shows at once.
                Assert.True(response.Headers.CacheControl.NoCache);
                // Equal bodies would mean the user's dark-mode setting changes nothing on that
                // sheet.
                Assert.NotEqual(response.Content.ReadAsStringAsync().Result, site.Get(@"CONSOLE\dark", path));
            }
        }

        [Fact]
        public void ClientLibraryIsJavaScript()
        {
            using (var client = site.As(@"CONSOLE\admin"))
            {
                // The script only has to be served as text/javascript and contain the word
                // function somewhere.
                var response = client.GetAsync(site.MappedPath("/js/", ".js.aspx")).Result;
                Assert.Equal("text/javascript", response.Content.Headers.ContentType.MediaType);
                Assert.Contains("function", response.Content.ReadAsStringAsync().Result);
            }
        }
    }
}
