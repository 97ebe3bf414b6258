/*
 * Save a user's own settings through usersettings.aspx, then confirm each save where it takes
 * effect: in htblusers, in the generated stylesheet, or in the template stored for a dashboard
 * tab. Every request runs as CONSOLE\settings, a user the constructor makes sure exists.
 */
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>~/usersettings.aspx (part 087): the user's settings, saved through the panel's own actions.</summary>
    [Collection("site")]
    public class UserSettingsTests
    {
        private const string User = @"CONSOLE\settings";
        private readonly SiteFixture site;

        public UserSettingsTests(SiteFixture site)
        {
            this.site = site;
            // xUnit builds a new instance for each test, so the NOT EXISTS guard keeps the
            // constructor from inserting the settings user twice.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) SELECT 'settings', 'CONSOLE', 'Settings user' WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'settings')");
        }

        private void Post(string action, Dictionary<string, string> form)
        {
            // Posts one form to a settings action as that user and fails the test unless the
            // status is a success. The action string may carry extra query parameters after the
            // action name.
            using (var client = site.As(User))
                Assert.True(client.PostAsync("usersettings.aspx?action=" + action, new FormUrlEncodedContent(form)).Result.IsSuccessStatusCode);
        }

        [Fact]
        public void SavedDateFormatAndDarkModeAreStoredAndShown()
        {
            Assert.Contains("Settings user", site.Get(User, "usersettings.aspx"));
            Post("datelang", new Dictionary<string, string> { { "dateformat", "5" }, { "firstdayoftheweek", "0" }, { "language", "1" }, { "sortascending", "1" } });
            // The format posted as 5 is stored as its pattern, {DAY}/{MONTH}/{YEAR}, not as the
            // number.
            Assert.Equal("{DAY}/{MONTH}/{YEAR}", site.Sql("SELECT dateformat FROM htblusers WHERE username = 'settings'"));
            Post("agentmails", new Dictionary<string, string> { { "darkmode", "on" } });
            // Dark mode is checked in css/style.aspx, the stylesheet generated for the user.
            Assert.Contains("color-scheme: dark", site.Get(User, "css/style.aspx"));
            // A switch that is off is absent from the post.
            Post("agentmails", new Dictionary<string, string>());
            Assert.DoesNotContain("color-scheme: dark", site.Get(User, "css/style.aspx"));
        }

        [Fact]
        public void DashboardLayoutIsSavedForTheUsersOwnTabOnly()
        {
            // The user gets a page with one tab on template 1. A second tab sits on page 998,
            // which this setup never gives the user.
            site.Sql("INSERT INTO tsyswebpages (userid) SELECT userid FROM htblusers WHERE username = 'settings'");
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, template) SELECT MAX(pageid), 'Settings tab', 1 FROM tsyswebpages");
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, template) VALUES (998, 'Foreign tab', 1)");
            object own = site.Sql("SELECT tabid FROM tsyswebtabs WHERE tabname = 'Settings tab'");
            object foreign = site.Sql("SELECT tabid FROM tsyswebtabs WHERE tabname = 'Foreign tab'");
            // The same save asks for template 4 on both tabs; only the user's own tab changes, and
            // the other tab stays on 1.
            Post("savetemplate&template=4&tabID=" + own, new Dictionary<string, string>());
            Post("savetemplate&template=4&tabID=" + foreign, new Dictionary<string, string>());
            Assert.Equal(4, System.Convert.ToInt32(site.Sql("SELECT template FROM tsyswebtabs WHERE tabid = " + own)));
            Assert.Equal(1, System.Convert.ToInt32(site.Sql("SELECT template FROM tsyswebtabs WHERE tabid = " + foreign)));
        }
    }
}
