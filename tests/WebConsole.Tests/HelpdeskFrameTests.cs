/*
 * Renders the helpdesk frame and the script pages it loads, for agents whose roles are built per
 * test, and checks which lists, menu entries and script texts appear. Agent inserts a role, its
 * permission rows, a user in the HD domain and an agent row. Ticket inserts a ticket type and an
 * open ticket with it. The frame caches states, types and priorities, so tests that insert them
 * clear the caches, and Dispose clears them again after each test.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The helpdesk frame (~/helpdesk/helpdesk.master, part 037, shown through ~/helpdesk/HelpdeskFrame.aspx) and
    /// the ticket scripts (part 102).</summary>
    [Collection("site")]
    public class HelpdeskFrameTests : System.IDisposable
    {
        private readonly SiteFixture site;

        public HelpdeskFrameTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>The frame caches the states, types and priorities; the next test starts without them.</summary>
        public void Dispose()
        {
            site.Get(@"CONSOLE\admin", "configuration/Cache/CacheActions.aspx?action=clearallcaches");
        }

        /// <summary>An agent DOMAIN\name whose role grants the permissions given (ids of tsyspermissions); its agent id.</summary>
        private object Agent(string name, params int[] permissions)
        {
            // Each call inserts a new role named after the agent, and ids are read back with MAX.
            // Agent names must therefore differ between tests to keep the username and domain
            // lookup below unique.
            site.Sql("INSERT INTO tsysroles (name) VALUES ('role " + name + "')");
            object role = site.Sql("SELECT MAX(roleid) FROM tsysroles");
            foreach (int permission in permissions)
                site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", " + permission + ")");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid, email) VALUES ('" + name + "', 'HD', 'Agent " + name + "', " + role + ", '" + name + "@hd')");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = '" + name + "' AND userdomain = 'HD'");
            return site.Sql("SELECT MAX(agentid) FROM htblagents");
        }

        private object Ticket(string subject, object agentId)
        {
            // Each ticket gets a type of its own, and the type's icon name carries the subject's
            // length.
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Type of " + subject + "', 'type-" + subject.Length + ".png')");
            // The agent id is pasted into the SQL as text, so passing "NULL" stores an unassigned
            // ticket. State 2 is what the ticket view later reports as the ticket's state.
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, tickettypeid, agentid, slaname) SELECT '" + subject + "', 2, MAX(tickettypeid), " + agentId + ", 'SLA of " + subject + "' FROM htbltickettypes");
            return site.Sql("SELECT MAX(ticketid) FROM htblticket");
        }

        [Fact]
        public void FrameShowsTheTicketListWithTheDatabasesFiltersAndCounts()
        {
            Agent("framelist", 606, 608);
            site.Sql("INSERT INTO htblticketstates (statename, color) VALUES ('Waiting for parts', '#aa5500')");
            site.Sql("INSERT INTO htblpriorities (name, color) VALUES ('Blocking', '#ff0000')");
            site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Field service', '#0000ff')");
            site.Sql("INSERT INTO htblsources (name, icon) VALUES ('Walk-in', 'walkin.png')");
            site.Sql("INSERT INTO htblcustomticketfilters (userid, title) VALUES (1, 'Blocking printers')");
            // The frame caches these lists, so the caches are cleared for the new state, priority,
            // team, source and filter to show.
            site.Get(@"CONSOLE\admin", "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            // The All tickets count on the page must equal the number of tickets not marked as
            // spam.
            object count = site.Sql("SELECT COUNT(*) FROM htblticket WHERE spam = 0");
            string page = site.Get(@"HD\framelist", "helpdesk/HelpdeskFrame.aspx");
            Assert.Contains("All tickets <span class=\"otherfilteramount\"> (" + count + ")</span>", page);
            Assert.Contains("Waiting for parts", page);
            // The priority label uses its color as background with white text.
            Assert.Contains("background-color: #ff0000; color: #ffffff", page);
            Assert.Contains("Field service", page);
            Assert.Contains("Agent framelist", page);
            Assert.Contains("helpdesk/icons/walkin.png", page);
            Assert.Contains("Blocking printers", page);
            Assert.Contains("&webversion=", page);
        }

        [Fact]
        public void ActionsMenuOffersOnlyWhatTheAgentsRoleGrants()
        {
            Agent("framerights", 606, 608);
            string page = site.Get(@"HD\framerights", "helpdesk/HelpdeskFrame.aspx");
            Assert.Contains("id=\"ticketactionslist\"", page);
            // With this role the actions menu offers Change priority but neither Change team nor
            // Merge tickets.
            Assert.Contains("Change priority", page);
            Assert.DoesNotContain("Change team", page);
            Assert.DoesNotContain("Merge tickets", page);
        }

        [Fact]
        public void TicketViewShowsTheTicketTabAndEditsOnlyWithEditRights()
        {
            // Only the first agent's role holds permission 613 as well, and each agent owns one
            // ticket.
            object own = Agent("frameticket", 606, 608, 613);
            object other = Agent("frameother", 606);
            object mine = Ticket("Scanner jams on page two", own);
            object theirs = Ticket("Projector in room 4", other);
            string page = site.Get(@"HD\frameticket", "helpdesk/HelpdeskFrame.aspx?tid=" + mine);
            Assert.Contains("helpdesk/ticket.aspx?tid=" + mine + "\" title=\"Scanner jams on page two\"", page);
            // The tab title shortens the subject: Scanner jams on page two becomes its first 17
            // characters, Scanner jams on p, plus three dots.
            Assert.Contains("#" + mine + ": Scanner jams on p...", page);
            Assert.Contains("SLA of Scanner jams on page two", page);
            Assert.Contains("id=\"editticketdetails\"", page);
            Assert.Contains("href=\"/helpdesk/HelpdeskActions.aspx?action=unassign\"", page);
            // The script block sets the ticket id and the state 2 given by Ticket, separated by a
            // newline and eight spaces.
            Assert.Contains("window.ticketid = '" + mine + "';\n        window.ticketstateid = '2';", page);
            string foreign = site.Get(@"HD\frameticket", "helpdesk/HelpdeskFrame.aspx?tid=" + theirs);
            Assert.Contains("#" + theirs + ": Projector in room 4", foreign);
            // On the other agent's ticket the subject is shown but the edit link is not.
            Assert.DoesNotContain("id=\"editticketdetails\"", foreign);
        }

        [Fact]
        public void TicketViewDrawsTheAssetsLinkedOnAnEarlierVisit()
        {
            object ticket = Ticket("Docking station dead", "NULL");
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('DOCK-4711')");
            object asset = site.Sql("SELECT MAX(AssetID) FROM tblAssets");
            // Linking the asset through htblticketasset before the visit makes the frame draw it
            // with an Addasset call.
            site.Sql("INSERT INTO htblticketasset (ticketid, assetid) VALUES (" + ticket + ", " + asset + ")");
            string page = site.Get(@"CONSOLE\admin", "helpdesk/HelpdeskFrame.aspx?tid=" + ticket);
            Assert.Contains("Addasset('" + asset + "', 'DOCK-4711', '');", page);
        }

        [Fact]
        public void TicketViewHoldsTheNoteFormWhoseScriptAsksBeforeSendingAnEmptyNote()
        {
            object ticket = Ticket("Toner low", "NULL");
            string page = site.Get(@"CONSOLE\admin", "helpdesk/HelpdeskFrame.aspx?tid=" + ticket);
            // The note form posts to sendnote with the ticket id, its ampersand HTML-encoded.
            Assert.Contains("<form id=\"frmmail\" method=\"post\" action=\"/helpdesk/HelpdeskActions.aspx?action=sendnote&amp;tid=" + ticket + "\">", page);
            Assert.Contains("<option value=\"1\">Closed</option>", page);
            Assert.Contains("<a href=\"#\" class=\"sendmessage\" data-ret=\"0\">", page);
            Assert.Contains("$.blockUI", site.Get(@"CONSOLE\admin", "js/jquery.blockUI.js"));
            Assert.Contains("Are you sure you want to send it", site.Get(@"CONSOLE\admin", "js/ticket.js.aspx?access=1&tid=" + ticket));
        }

        [Fact]
        public void FramesScriptPagesAreWrittenInTheUsersDateFormat()
        {
            Agent("framescripts", 606);
            // The date format {DAY}.{MONTH}.{YEAR} is expected as the jQuery UI datepicker format
            // dd.mm.yy, where yy is the four-digit year.
            site.Sql("UPDATE htblusers SET dateformat = '{DAY}.{MONTH}.{YEAR}', firstdayofweek = 0 WHERE username = 'framescripts'");
            string page = site.Get(@"HD\framescripts", "helpdesk/HelpdeskFrame.aspx");
            // The master script's address is taken from the frame's script tag and HTML-decoded,
            // since the ampersands of its query string are encoded in the attribute.
            string master = System.Text.RegularExpressions.Regex.Match(page, "src=\"/(js/helpdesk\\.master\\.js\\.aspx\\?[^\"]*)\"").Groups[1].Value;
            string script = site.Get(@"HD\framescripts", System.Net.WebUtility.HtmlDecode(master));
            Assert.Contains("var hdDateFormat = 'dd.mm.yy';", script);
            Assert.Contains("function setMultiSelect()", script);
            Assert.Contains("$.datepicker.setDefaults({ dateFormat: 'dd.mm.yy', firstDay: 0 });", site.Get(@"HD\framescripts", "js/jquery.ui.datepicker-variable.js.aspx"));
        }

        [Fact]
        public void TicketScriptFollowsTheUsersRightsOnTheTicket()
        {
            object own = Agent("scriptagent", 606);
            object other = Agent("scriptother", 606);
            object mine = Ticket("Keyboard missing keys", own);
            object theirs = Ticket("Monitor flickers", other);
            string script = site.Get(@"HD\scriptagent", "js/ticket.js.aspx?access=1&tid=" + mine);
            // An agent with no date format set gets yy-mm-dd. With access=1 on its own ticket, the
            // script checks required fields but has no additional agent actions prompt.
            Assert.Contains("dateFormat: 'yy-mm-dd'", script);
            Assert.Contains("Some required fields need to be filled in first", script);
            Assert.DoesNotContain("Additional agent actions are required", script);
            string foreign = site.Get(@"HD\scriptagent", "js/ticket.js.aspx?access=1&tid=" + theirs);
            Assert.Contains("Additional agent actions are required", foreign);
            // Without the access parameter the script holds neither check.
            string menuOnly = site.Get(@"HD\scriptagent", "js/ticket.js.aspx?tid=" + mine);
            Assert.DoesNotContain("Additional agent actions are required", menuOnly);
            Assert.DoesNotContain("Some required fields", menuOnly);
        }

        [Fact]
        public void TicketListScriptIsWrittenForTheUser()
        {
            Agent("listscript", 606);
            // The query flags decide what the list script holds. The agent's version links to
            // getdescription and lacks the layers-stack image, which the version for a plain user
            // with role 1 has.
            string agent = site.Get(@"HD\listscript", "js/Tickets.js.aspx?aa=0&agent=1&otheragentstates=1");
            Assert.Contains("helpdesk/HelpdeskActions.aspx?action=getdescription", agent);
            Assert.DoesNotContain("img = \"layers-stack.png\";", agent);
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('listuser', 'HD', 'List user', 1)");
            string user = site.Get(@"HD\listuser", "js/Tickets.js.aspx?aa=1&agent=0&otheragentstates=0");
            Assert.Contains("img = \"layers-stack.png\";", user);
        }
    }
}
