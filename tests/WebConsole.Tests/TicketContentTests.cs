/*
 * Drives the ticket-content configuration actions and the helpdesk ticket actions over HTTP, then
 * reads the database to confirm what they stored. Most tests create a state, type, priority, team
 * or custom field, either through the configuration page or by direct SQL. They then make a bare
 * ticket with NewTicket and apply the helpdesk action to it. Replies are JSON, so success is
 * checked as "Error":false and refusal as "Error":true. The constructor makes the admin user an
 * agent before every test.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The ticket-content dialogs' saves (~/configuration/TicketContent/TicketContentActions.aspx) and the ticket
    /// menu's actions that use what they make: state, type, priority, closing and team.</summary>
    [Collection("site")]
    public class TicketContentTests
    {
        private const string Admin = @"CONSOLE\admin";
        private const string Content = "configuration/TicketContent/TicketContentActions.aspx?action=";
        private readonly SiteFixture site;

        public TicketContentTests(SiteFixture site)
        {
            this.site = site;
            // xUnit builds a new instance for each test, so this runs before every test; NOT
            // EXISTS keeps the admin down to one agent row.
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = 'admin' AND NOT EXISTS (SELECT 1 FROM htblagents WHERE userid = htblusers.userid)");
        }

        /// <summary>
        /// site.Sql hands back a single value as an object, and turning it into a string lets the
        /// id be pasted into later SQL and URLs or compared with another id.
        /// </summary>
        private string Id(string sql) => site.Sql(sql).ToString();

        /// <summary>
        /// Inserts a ticket in state 0 that is not spam, and returns the newest id with that
        /// subject, so a subject reused by another test still yields this test's ticket. The
        /// subject is pasted into the SQL text, so it must not contain a single quote.
        /// </summary>
        private string NewTicket(string subject)
        {
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, spam) VALUES ('" + subject + "', 0, 0)");
            return Id("SELECT MAX(ticketid) FROM htblticket WHERE subject = '" + subject + "'");
        }

        [Fact]
        public void StateTypeAndPriorityMadeOnTheTicketContentPageAreGivenToATicket()
        {
            Assert.Contains("\"Error\":false", site.Post(Admin, Content + "addticketstate", "statename", "Waiting for parts", "color", "#aa5500"));
            Assert.Contains("\"Error\":false", site.Post(Admin, Content + "addtickettype", "typename", "Broken screen", "defagent", "0", "initialdescription", "1"));
            Assert.Contains("\"Error\":false", site.Post(Admin, Content + "addpriority", "priority", "Blocker", "color", "#ff0000"));
            string state = Id("SELECT ticketstateid FROM htblticketstates WHERE statename = 'Waiting for parts'");
            string type = Id("SELECT tickettypeid FROM htbltickettypes WHERE typename = 'Broken screen'");
            string priority = Id("SELECT priorityid FROM htblpriorities WHERE name = 'Blocker'");
            string ticket = NewTicket("Screen flickers");

            // The change map is a JSON object keyed by ticket id; the reply lists the new state's
            // name, its style (white text on the state's colour) and its id.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions2.aspx?action=changestates&onlyown=0&state=" + state, "change", "{\"" + ticket + "\":\"\"}");
            Assert.Contains("[[\"Waiting for parts\",\"background-color: #aa5500; color: #ffffff\"," + state + "]]", reply);
            Assert.Contains("Broken screen", site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=changetypes&tid=" + ticket, "typeid", type));
            Assert.Contains("Blocker", site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=changepriorities&tid=" + ticket, "priority", priority));
            // SQLite's || joins the three stored values, for example "5|7|3", so a single
            // assertion checks the state, type and priority columns together.
            Assert.Equal(state + "|" + type + "|" + priority, Id("SELECT ticketstateid || '|' || tickettypeid || '|' || priority FROM htblticket WHERE ticketid = " + ticket));
        }

        [Fact]
        public void ClosingATicketWaitsForItsRequiredFieldsThenGivesItTheClosedState()
        {
            site.Sql("INSERT INTO htbltickettypes (typename) VALUES ('Laptop return')");
            site.Sql("INSERT INTO htblcustomfields (name, labeltext, type) VALUES ('Serial number', '', 0)");
            // The type's one custom field is marked required on closing, so OpenRequiredFields
            // reports True for a ticket of that type until the field has data.
            site.Sql("INSERT INTO htbltickettypecustomfield (tickettypeid, fieldid, requiredOnClosing) SELECT MAX(tickettypeid), (SELECT MAX(fieldid) FROM htblcustomfields), 1 FROM htbltickettypes");
            string ticket = NewTicket("Return laptop");
            site.Sql("UPDATE htblticket SET tickettypeid = (SELECT MAX(tickettypeid) FROM htbltickettypes) WHERE ticketid = " + ticket);
            Assert.Equal("True", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=OpenRequiredFields&ticketid=" + ticket));
            // Giving the field a value is what turns OpenRequiredFields to False, and only after
            // that is closeticket posted.
            site.Sql("INSERT INTO htblticketcustomfield (ticketid, fieldid, data) SELECT " + ticket + ", MAX(fieldid), 'SN-4411' FROM htblcustomfields");
            Assert.Equal("False", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=OpenRequiredFields&ticketid=" + ticket));

            Assert.Contains("\"Error\":false", site.Post(Admin, "helpdesk/HelpdeskActions2.aspx?action=closeticket&id=" + ticket));
            // The state is checked by name through the join, not by id.
            Assert.Equal("Closed", Id("SELECT statename FROM htblticket JOIN htblticketstates ON htblticketstates.ticketstateid = htblticket.ticketstateid WHERE ticketid = " + ticket));
        }

        [Fact]
        public void ChangingATicketsTeamIsAllowedThenSaved()
        {
            site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Field service', '#117733')");
            string team = Id("SELECT MAX(teamid) FROM htblteams WHERE teamname = 'Field service'");
            string ticket = NewTicket("Move to field service");
            Assert.Contains("\"Error\":false", site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=maychangeteam", "ids", ticket));
            // The subscr value 2 ends up as the type of the ticket's subscriber row, which the
            // last line checks.
            Assert.Contains("[[\"Field service\",\"#117733\"]]", site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=changeteams&tid=" + ticket, "teamid", team, "subscr", "2"));
            Assert.Equal(team, Id("SELECT teamid FROM htblticketteam WHERE ticketid = " + ticket));
            Assert.Equal("2", Id("SELECT type FROM htblticketsubscribers WHERE ticketid = " + ticket));
        }

        [Fact]
        public void AgentWhoseRoleLacksChangeTeamMayNotChangeATicketsTeam()
        {
            // No permissions are granted to this role, so its agent has no right to change a team.
            site.Sql("INSERT INTO tsysroles (name) VALUES ('First line')");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) SELECT 'firstline', 'CORP', 'Fiona First', MAX(roleid) FROM tsysroles");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = 'firstline'");
            string ticket = NewTicket("Not my team to change");
            string reply = site.Post(@"CORP\firstline", "helpdesk/HelpdeskActions.aspx?action=maychangeteam", "ids", ticket);
            Assert.Contains("\"Error\":true", reply);
            Assert.Contains("not allowed to change the team", reply);
        }

        [Fact]
        public void DeletingAStateMovesItsTicketsToTheReplacementAndKeepsClosed()
        {
            site.Sql("INSERT INTO htblticketstates (statename, color) VALUES ('Parked', '#999999'), ('In progress', '#0000ff')");
            string parked = Id("SELECT ticketstateid FROM htblticketstates WHERE statename = 'Parked'");
            string progress = Id("SELECT ticketstateid FROM htblticketstates WHERE statename = 'In progress'");
            string ticket = NewTicket("Parked ticket");
            site.Sql("UPDATE htblticket SET ticketstateid = " + parked + " WHERE ticketid = " + ticket);
            // Posting newid moves the Parked ticket to In progress before Parked is deleted.
            Assert.Contains("\"Error\":false", site.Post(Admin, Content + "delticketstate&id=" + parked, "id", parked, "newid", progress));
            Assert.Equal(progress, Id("SELECT ticketstateid FROM htblticket WHERE ticketid = " + ticket));
            Assert.Equal("0", Id("SELECT COUNT(*) FROM htblticketstates WHERE statename = 'Parked'"));
            // Deleting the state with id 1 is refused even when a valid replacement is given.
            Assert.Contains("\"Error\":true", site.Post(Admin, Content + "delticketstate&id=1", "id", "1", "newid", progress));
        }

        [Fact]
        public void MyTicketsOfAUserCountsTheTicketsTheUserAskedFor()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('asker', 'CORP', 'Andy Asker')");
            // The user asked for this ticket (fromuserid), which is in state 1 and not spam; the
            // user is not made an agent, and the My tickets count must read 1.
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, spam, fromuserid) SELECT 'Asked for a monitor', 1, 0, userid FROM htblusers WHERE username = 'asker'");
            Assert.Contains("My tickets <span class=\"otherfilteramount\"> (1)</span>", site.Get(@"CORP\asker", "helpdesk/HelpdeskFrame.aspx"));
        }
    }
}
