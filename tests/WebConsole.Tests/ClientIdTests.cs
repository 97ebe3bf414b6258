/*
 * Checks the client ids that controls render with inside nested master pages. On the server
 * options page, each listed input, found by its ctl00$ctl00$... posted name, must carry the id
 * MainContent_MainContent_X, and no ctl00_ id may appear anywhere. The form is then posted back
 * without the proxy box and the stored row is read. Finally, the dashboard must hide the header of
 * a global tab for a plain user but not for the admin.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Controls under a master carry the ids that ASP.NET 4 gives them (MainContent_X), which the pages' scripts
    /// look up, while their posted names stay ctl00$...</summary>
    [Collection("site")]
    public class ClientIdTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ClientIdTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ServerOptionsCarryTheAspNet4IdsAndSaveWithTheProxyOff()
        {
            site.Sql("INSERT INTO tsysasservers (servername, EnableProxy, ProxyName) VALUES ('IDSRV', 1, 'proxy.idsrv.test')");
            string page = site.Get(Admin, "configuration/ServerOptions/Default.aspx?server=IDSRV");
            // Each input is located by its posted name first. The assertion therefore fails both
            // when the input is missing (an empty match) and when it carries some other id.
            foreach (string id in new[] { "enableProxy", "proxyName", "proxyPort", "enableProxyAuth", "proxyPassword", "DELCOMP" })
                Assert.Contains("id=\"MainContent_MainContent_" + id + "\"",
                    Regex.Match(page, "<input[^>]* name=\"ctl00\\$ctl00\\$MainContent\\$MainContent\\$" + id + "\"[^>]*>").Value);
            // ctl00_ would start a client id built from the naming containers; no such id may
            // appear in the page.
            Assert.DoesNotContain("ctl00_", page);
            // Proxy off: the box is not sent, nor are the proxy fields, which the script has disabled.
            site.Post(Admin, "configuration/ServerOptions/Default.aspx?server=IDSRV",
                "__VIEWSTATE", Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value, "ctl00$ctl00$MainContent$MainContent$DELHISTDAYS", "45");
            // The row must read EnableProxy 0 (the box not sent), the proxy name unchanged and 45
            // days. Joining them with || checks all three as one value.
            Assert.Equal("0|proxy.idsrv.test|45", site.Sql("SELECT EnableProxy || '|' || ProxyName || '|' || DELHISTDAYS FROM tsysasservers WHERE servername = 'IDSRV'"));
        }

        [Fact]
        public void DashboardHidesTheLayoutPanelOfAGlobalTabFromAUserWhoMayNotEditIt()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('idviewer', 'CONSOLE', 'Viewer')");
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs, taborder) VALUES (NULL, 'Global ids tab', 1, 9)");
            // The tab id is the highest tabid carrying that name, and it is appended to the
            // dashboard URL.
            string tab = "Default.aspx?tabID=" + site.Sql("SELECT MAX(tabid) FROM tsyswebtabs WHERE tabname = 'Global ids tab'");
            string page = site.Get(@"CONSOLE\idviewer", tab);
            Assert.Contains("id=\"MainContent_pageHeader\"", page);
            Assert.Contains("$('#MainContent_pageHeader').hide();", page);
            // The same tab, opened by the admin, must not carry the hide script.
            Assert.DoesNotContain("$('#MainContent_pageHeader').hide();", site.Get(Admin, tab));
        }
    }
}
