/*
 * Seeds scan servers, queued scans, calendar entries and hub connections, then fetches three
 * dashboard widgets and matches their HTML. Each test writes its own rows through the fixture and
 * reads the widget as a chosen user. The scan and hub widgets are read as the admin, and the
 * calendar widget as the agent who owns the entries. The regular expressions pin both the table
 * cells and the exact text, so a change in widget markup breaks them.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Part 055's dashboard widgets: scan status, calendar events and connected hubs.</summary>
    [Collection("site")]
    public class StatusWidgetsTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public StatusWidgetsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ScanStatusShowsEachServersRunningAndQueuedScans()
        {
            // STATUSDOWN has a NULL last-polled time, which the widget must show as Unavailable
            // across both count columns.
            site.Sql("INSERT INTO tsysasservers (servername, Servicelastpolled) VALUES ('STATUSSRV1', datetime('now', 'localtime')), ('STATUSDOWN', NULL)");
            // Four scans belong to STATUSSRV1 and one to OTHERSRV, a server not added here; the
            // expected cells 1 (2) and 1 (0) are those of STATUSSRV1 alone.
            site.Sql("INSERT INTO tsysCurrentScans (target, scanserver, scantype) VALUES ('pc1', 'STATUSSRV1', 2), ('pc2', 'STATUSSRV1', 1), ('pc3', 'STATUSSRV1', 1), ('range1', 'STATUSSRV1', 4), ('pc4', 'OTHERSRV', 2)");
            string widget = site.Get(Admin, "Widgets/ScanStatus.aspx?TabControlID=1");
            Assert.Matches("STATUSDOWN&nbsp;\\s*</td>\\s*<td class=\"lef2\" colspan=\"2\">\\s*<span class=\"rred\">Unavailable</span>", widget);
            Assert.Matches("STATUSSRV1&nbsp;\\s*</td>\\s*<td class=\"lef2\">\\s*&nbsp;1\\s*<span class=\"lgr\">\\(2\\)</span>&nbsp;\\s*</td>\\s*<td class=\"lef2\">\\s*&nbsp;1\\s*<span class=\"lgr\">\\(0\\)</span>", widget);
            Assert.Contains("Free version", widget);
        }
            [Fact]
        public void CalendarEventsWidgetShowsTheAgentsDueReminders()
        {
            // The new user and its agent row are found by MAX(userid) and MAX(agentid), so nothing
            // may insert users or agents between these statements.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('calagent', 'CONSOLE', 'Calendar Agent', 1)");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT MAX(userid), 1 FROM htblusers");
            object agent = site.Sql("SELECT MAX(agentid) FROM htblagents");
            // Only the first entry should show, because it starts in 10 minutes, inside its
            // 15-minute reminder; the second starts two days out, the third is marked deleted, and
            // the fourth was made by agent 0 rather than this agent.
            site.Sql("INSERT INTO htblschedule (title, [date], [enddate], reminder, createdby, deleted) VALUES " +
                "('Due team sync', datetime('now', 'localtime', '+10 minutes'), datetime('now', 'localtime', '+70 minutes'), 15, " + agent + ", 0), " +
                "('Later review', datetime('now', 'localtime', '+2 days'), datetime('now', 'localtime', '+3 days'), 15, " + agent + ", 0), " +
                "('Deleted sync', datetime('now', 'localtime', '+5 minutes'), datetime('now', 'localtime', '+65 minutes'), 15, " + agent + ", 1), " +
                "('Someone elses sync', datetime('now', 'localtime', '+5 minutes'), datetime('now', 'localtime', '+65 minutes'), 15, 0, 0)");
            // This repeat row (type 2, amount 2) must render with the repeat icon as "every 2
            // weeks".
            site.Sql("INSERT INTO htblschedulerepeat (scheduleid, repeattype, amount) SELECT scheduleid, 2, 2 FROM htblschedule WHERE title = 'Due team sync'");
            string widget = site.Get(@"CONSOLE\calagent", "Widgets/Tasks.aspx?TabControlID=4");
            Assert.Matches("title=\"Due team sync\"[\\s\\S]*date_repeat.png[\\s\\S]*every 2 weeks[\\s\\S]*Starts in 10 minutes", widget);
            Assert.DoesNotContain("Later review", widget);
            Assert.DoesNotContain("Deleted sync", widget);
            Assert.DoesNotContain("Someone elses sync", widget);
        }

        [Fact]
        public void ConnectedHubsWidgetCountsTheHubsConnectedToTheHubService()
        {
            using (var client = site.As(Admin))
            {
                // Two connect posts name different hubs, and Wait() makes both finish before the
                // widget is read; the widget must then show 2.
                client.PostAsync("HubApiStandIn.axd?action=connect&hub=branch-hub-1", null).Wait();
                client.PostAsync("HubApiStandIn.axd?action=connect&hub=branch-hub-2", null).Wait();
            }
            Assert.Matches("<span class=\"value\"><b>2</b></span>[\\s\\S]*Connected hubs", site.Get(Admin, "Widgets/NumberOfConnectedHubs.aspx?TabControlID=5"));
        }
    }
}
