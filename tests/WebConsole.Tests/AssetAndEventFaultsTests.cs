/*
 * Checks asset summary pages that get partial or unusual scan data, a script line of the asset
 * list, and an event added to a ticket. The printer and virtual host tests insert rows under fixed
 * AssetIDs, and Dispose removes those ids from each table involved after every test. The event
 * tests first build an agent with a role through Agent and create a ticket. They then fill and
 * submit the add-event dialog through AddEvent and follow the new event into the events widget and
 * its hover page.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The printer and VMware host sections of assets with missing scan data, the asset list's row
    /// check boxes, and an event added to a ticket (~/Calendar/CalendarActions.aspx) as the events widget and its hover
    /// show it.</summary>
    [Collection("site")]
    public class AssetAndEventFaultsTests : System.IDisposable
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public AssetAndEventFaultsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>Removes the assets and scan rows that the tests add, which other tests count.</summary>
        public void Dispose()
        {
            // Only the four listed AssetIDs are deleted, so any row a test adds under another id
            // stays behind.
            foreach (string table in new[] { "tblAssets", "tblPrinters", "tblPrinterToners", "tblVmwareHost", "tblVmwareGuest" })
                site.Sql("DELETE FROM " + table + " WHERE AssetID IN (9301, 9302, 9311, 9312)");
        }

        [Fact]
        public void PrinterThatNeverAnsweredHasAnEmptySection()
        {
            // The asset has no tblPrinters row, and the section must render as nothing but
            // whitespace.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9301, 'PRN9301', 16)");
            Assert.Equal("", site.Get(Admin, "Asset/Summary/Printer.aspx?AssetID=9301").Trim());
        }

        [Fact]
        public void PrinterTonersAreDrawnInTheColoursThatTheServiceStores()
        {
            site.Sql("INSERT INTO tblPrinters (AssetID, Printerstatus, TotalPrinted) VALUES (9302, 'Idle', 10)");
            // The assertion below ties colour number 3 to the cyan image and colour number 5 to
            // the magenta one.
            site.Sql("INSERT INTO tblPrinterToners (AssetID, Tonername, Tonerremaining, Tonermaximum, Tonercolornr) VALUES " +
                "(9302, 'Cyan9302', 50, 100, 3), (9302, 'Magenta9302', 50, 100, 5)");
            string page = site.Get(Admin, "Asset/Summary/Printer.aspx?AssetID=9302");
            // [\s\S]* spans line breaks. The pattern also fixes the order, so each toner's name
            // must come before its own image.
            Assert.Matches("Cyan9302[\\s\\S]*images/tonercyan.png[\\s\\S]*Magenta9302[\\s\\S]*images/tonermagenta.png", page);
        }

        [Fact]
        public void TickedAssetRowMarksItsOtherHalf()
        {
            string page = site.Get(Admin, "Assets.aspx");
            // Matches the exact script text. A ticked row marks the row at the same position in
            // #reptable2, and the + 1 turns jQuery's zero-based index() into the one-based
            // position that nth-child expects.
            Assert.Contains("$('#reptable2 tbody tr:nth-child(' + (parseInt($(this).parent().parent().index())  + 1) + ')').addClass('selectedrow');", page);
        }

        [Fact]
        public void VmwareHostShowsAGuestWithoutToolsStatusWithEmptyCells()
        {
            // A host asset and a guest asset, linked through HostAssetId in the guest row below.
            site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9311, 'ESX9311', 18), (9312, 'VM9312', 70)");
            site.Sql("INSERT INTO tblVmwareHost (AssetId, ConnectionState, Lastchanged) VALUES (9311, 'connected', '2026-12-01 00:00:00')");
            site.Sql("INSERT INTO tblVmwareGuest (AssetId, HostAssetId, IsRunning, Show, Memory, CpuCount, GuestFullName, LastChanged) " +
                "VALUES (9312, 9311, 'poweredOn', 1, 2048, 1, 'Linux 9312', '2026-12-01 00:00:00')");
            // The guest row has no tools status, so the two cells after its name must be present
            // but empty.
            Assert.Matches("Linux 9312</td>\\s*<td class=\"lef\" style=\"white-space: nowrap\"></td>\\s*<td class=\"lef\" style=\"white-space: nowrap\"></td>",
                site.Get(Admin, "Asset/Summary/VmwareSummaryData.aspx?AssetID=9311"));
        }

        /// <summary>An agent HD\name whose role grants the permissions given; its agent id.</summary>
        private object Agent(string name, params int[] permissions)
        {
            // The role, the user and the agent are each found through MAX of their id, which
            // assumes that nothing else inserts in between. The name is spliced into the SQL text.
            site.Sql("INSERT INTO tsysroles (name) VALUES ('role " + name + "')");
            foreach (int permission in permissions)
                site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT MAX(roleid), " + permission + " FROM tsysroles");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) SELECT '" + name + "', 'HD', 'Agent " + name + "', MAX(roleid) FROM tsysroles");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = '" + name + "' AND userdomain = 'HD'");
            return site.Sql("SELECT MAX(agentid) FROM htblagents");
        }

        /// <summary>The ticket screen's "Add event": the dialog as it loads, saved with its default fields (start now, reminder
        /// 15 minutes, the agent itself), the end an hour on (the dialog's own end keeps today's date, past 23:00 before the
        /// start) and the description given.</summary>
        private string AddEvent(string user, object agent, object ticket, string description)
        {
            string path = "Calendar/CalendarActions.aspx?action=scheduleinfo&tid=" + ticket;
            // The isLoad GET returns the dialog that Value reads its default fields from.
            string dialog = site.Get(user, path + "&isLoad=true");
            string Value(string name)
            {
                // Accepts the attribute order name-then-value as well as value-then-name.
                // Whichever alternative matched fills its group, and HtmlDecode turns entities
                // back into text; if there is no match, the result is an empty string.
                Match m = Regex.Match(dialog, "name=\"" + name + "\"[^>]*value=\"([^\"]*)\"|value=\"([^\"]*)\"\\s*name=\"" + name + "\"");
                return System.Net.WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
            }
            // The agents field is JSON keyed by agent id; for agent 7 it reads
            // {"7":{"id":7,"editAllowed":true}}. The Add field is a JSON object keyed by the
            // ticket id.
            return site.Post(user, path, "title", Value("title"), "description", description, "startdate", Value("startdate"), "txtStart", Value("txtStart"),
                "enddate", DateTime.Now.AddHours(1).ToString("yyyy-MM-dd"), "txtEnd", DateTime.Now.AddHours(1).ToString("HH:mm"), "reminder", "15", "agents", "{\"" + agent + "\":{\"id\":" + agent + ",\"editAllowed\":true}}", "teams", "",
                "delete", "false", "ticketid", ticket.ToString(), "Add", "{\"" + ticket + "\":\"\"}");
        }

        [Fact]
        public void EventAddedToATicketIsListedByTheEventsWidgetAndItsHoverShowsIt()
        {
            // A ticket state with a colour, so that the answer can be checked for the state name
            // and its colour.
            object agent = Agent("eventagent", 602, 603, 606);
            site.Sql("INSERT INTO htblticketstates (statename, color) VALUES ('Awaiting visit', '#3366cc')");
            site.Sql("INSERT INTO htblticket (subject, ticketstateid) SELECT 'Plotter offline', MAX(ticketstateid) FROM htblticketstates");
            object ticket = site.Sql("SELECT MAX(ticketid) FROM htblticket");
            string answer = AddEvent(@"HD\eventagent", agent, ticket, "Bring a spare drum");
            // The pattern is anchored at both ends, so it checks the whole answer: a numeric first
            // cell, the title "#ticket: subject", and the state name and colour as the last two
            // cells.
            Assert.Matches("^\\{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":\\[\\[\\d+,\"#" + ticket + ": Plotter offline\",[^\\]]*,\"Awaiting visit\",\"#3366cc\"\\]\\]\\}$", answer);
            object id = site.Sql("SELECT scheduleid FROM htblschedule WHERE ticketid = " + ticket);
            // The widget marks the event with the key cal||id, and the hover page takes that same
            // key in comp.
            Assert.Contains("rel=\"cal||" + id + "\"", site.Get(@"HD\eventagent", "Widgets/Tasks.aspx?TabControlID=4"));
            string hover = site.Get(@"HD\eventagent", "hoverasset.aspx?comp=cal||" + id);
            Assert.Contains("<b>#" + ticket + ": Plotter offline</b>", hover);
            Assert.Contains("<td>Bring a spare drum</td>", hover);
            Assert.Contains("<td>Agent eventagent</td>", hover);
            // The dialog of a ticket that is gone is drawn with an empty title.
            Assert.Contains("name=\"title\" value=\"\"", site.Get(@"HD\eventagent", "Calendar/CalendarActions.aspx?action=scheduleinfo&tid=987654&isLoad=true"));
        }

        [Fact]
        public void AgentWithoutManageScheduleAddsNoEvent()
        {
            // Compared with the agent of the previous test, this one lacks permission 603. The
            // answer must be an error, and no schedule row may be stored.
            object agent = Agent("eventviewer", 602, 606);
            site.Sql("INSERT INTO htblticket (subject, ticketstateid) VALUES ('Viewer ticket', 2)");
            object ticket = site.Sql("SELECT MAX(ticketid) FROM htblticket");
            Assert.Contains("\"Error\":true", AddEvent(@"HD\eventviewer", agent, ticket, ""));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM htblschedule WHERE ticketid = " + ticket));
        }
    }
}
