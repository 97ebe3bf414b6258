/*
 * Check that the ticket poll reports what earlier changes made to a ticket: an import, a change of
 * requester, self-assignment, sent notes, a state change, an edited note, a subscription and a
 * scheduled event. Each test sets up agents and tickets with direct SQL or through the site's own
 * actions, calls Poll as an agent, and searches the JSON reply for expected fragments. The last
 * note and last schedule ids passed to Poll decide which notes and events count as new, so some
 * tests pass the highest known id to get an empty list. Two tests also show that a user without
 * access gets an error and leaves nothing stored.
 */
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The ticket screen's poll (~/helpdesk/HelpdeskActions.aspx?action=pollticket, part 102's Getnewnotes), which
    /// draws the ticket, after the saves and menu actions that change it.</summary>
    [Collection("site")]
    public class TicketPollTests
    {
        private const string Actions = "helpdesk/HelpdeskActions.aspx";
        private readonly SiteFixture site;

        public TicketPollTests(SiteFixture site)
        {
            this.site = site;
        }

        private string Id(string sql)
        {
            return site.Sql(sql).ToString();
        }

        /// <summary>An agent HD\name (display name given) whose role grants the permissions; its user id.</summary>
        private string Agent(string name, string displayName, params int[] permissions)
        {
            // Unlike the helper in TicketMenuTests, this one returns the user id, which notes,
            // subscribers and the poll's user fields refer to.
            site.Sql("INSERT INTO tsysroles (name) VALUES ('role " + name + "')");
            string role = Id("SELECT MAX(roleid) FROM tsysroles");
            foreach (int permission in permissions)
                site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", " + permission + ")");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('" + name + "', 'HD', '" + displayName + "', " + role + ")");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = '" + name + "'");
            return Id("SELECT userid FROM htblusers WHERE username = '" + name + "'");
        }

        private string Poll(string user, string ticket, string lastNote = "0", string lastSchedule = "0")
        {
            // The poll sends the ticket plus the last note, file and schedule ids the screen
            // already has. With the defaults of 0, every note and event of the ticket counts as
            // new, and editmode and addingnote are always posted as 0.
            return site.Post(user, Actions + "?action=pollticket", "tid", ticket, "lastnoteid", lastNote, "lastfileid", "0", "lastscheduleid", lastSchedule, "editmode", "0", "addingnote", "0");
        }

        [Fact]
        public void PollDrawsAnImportedTicketAndItsNewUserAndAgentAndRefusesOthers()
        {
            Agent("tppicker", "Pia Pollagent", 622, 615);
            site.Sql("INSERT INTO htblticketstates (statename, color) VALUES ('Waiting on toner', '#a0522d')");
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Poll printer', 'pp.png')");
            site.Sql("INSERT INTO htblpriorities (name, color) VALUES ('Poll urgent', '#123456')");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) VALUES ('tpreq', 'CORP', 'Rita Pollrequester', 'rita@poll.example')");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) VALUES ('tpcc', 'CORP', 'Carl Pollcopy', 'carl@poll.example')");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) VALUES ('tpnew', 'CORP', 'Nina Pollnew', 'nina@poll.example')");
            // All three rows share old ticket id 1. The first row, which has a subject, creates
            // the ticket with its type, state and priority found by name and its CC user found by
            // email. The two rows with an empty subject come back as its notes, so the import
            // reports success 3.
            string csv = "OLD_TICKET_ID,SUBJECT,DESCRIPTION,USER,AGENT,DATE,TYPE,STATE,PRIORITY,CCUSERS\n"
                + "1,Toner smears,Smeared pages,CORP\\tpreq,,2026-10-01 08:00,Poll printer,Waiting on toner,Poll urgent,carl@poll.example\n"
                + "1,,First poll note,CORP\\tpreq,,2026-10-01 09:00,,,,\n1,,Second poll note,HD\\tppicker,,2026-10-01 10:00,,,,\n";
            using (HttpClient client = site.As(@"HD\tppicker"))
            {
                var form = new MultipartFormDataContent();
                form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(csv)), "importFile", "tickets.csv");
                Assert.Contains("\"success\":3", client.PostAsync(Actions + "?action=importtickets", form).Result.Content.ReadAsStringAsync().Result);
            }
            // The new ticket id is found by its subject, since the import assigns it.
            string ticket = Id("SELECT MAX(ticketid) FROM htblticket WHERE subject = 'Toner smears'");
            string poll = Poll(@"HD\tppicker", ticket);
            // TicketData opens with three empty strings; the first is the agent's name, which
            // fills in after assignone below. The imported state's colour becomes a style with
            // white text.
            Assert.Contains("\"TicketData\":[\"\",\"\",\"\",\"Waiting on toner\",\"background-color: #a0522d; color: #ffffff\",", poll);
            Assert.Contains("\"Poll printer\",\"pp.png\",\"\",\"\",\"#123456\",\"Poll urgent\"]", poll);
            Assert.Contains("\"Subject\":\"Toner smears\",\"Description\":\"Smeared pages\"", poll);
            // Both imported notes come back with the value 1 just before their text.
            Assert.Contains(",1,\"First poll note\",", poll);
            Assert.Contains(",1,\"Second poll note\",", poll);
            // CCusers and ClientData begin with the user id and display name, so the ids are read
            // back to build the expected text.
            Assert.Contains("\"CCusers\":[[\"" + Id("SELECT userid FROM htblusers WHERE username = 'tpcc'") + "\",\"Carl Pollcopy\",", poll);
            Assert.Contains("\"ClientData\":[\"" + Id("SELECT userid FROM htblusers WHERE username = 'tpreq'") + "\",\"Rita Pollrequester\",", poll);

            string user = Id("SELECT userid FROM htblusers WHERE username = 'tpnew'");
            Assert.Contains("\"Error\":false", site.Post(@"HD\tppicker", Actions + "?action=changeuser&tid=" + ticket + "&uid=" + user));
            // tppicker holds 622 and 615, and here it both changes the requester and takes the
            // ticket before polling again.
            Assert.Equal("", site.Post(@"HD\tppicker", Actions + "?action=assignone&id=" + ticket));
            // Passing the highest note id as the last one seen makes Lastnotes empty, while the
            // agent and client fields show the new holder and the new requester.
            poll = Poll(@"HD\tppicker", ticket, Id("SELECT MAX(noteid) FROM htblnotes WHERE ticketid = " + ticket));
            Assert.Contains("\"TicketData\":[\"Pia Pollagent\",", poll);
            Assert.Contains("\"ClientData\":[\"" + user + "\",\"Nina Pollnew\",", poll);
            Assert.Contains("\"Lastnotes\":[]", poll);

            // CORP\tpreq is the requester but not an agent, and gets this exact error reply with
            // no ticket data.
            Assert.Equal("{\"Error\":true,\"Emsg\":\"You do not have access to this ticket\",\"AddedRows\":[],\"ReturnValues\":null}", Poll(@"CORP\tpreq", ticket));
        }

        /// <summary>What the note form #frmmail posts: the note box HTML-encoded by the script, the note's type and a state (-1 keeps it).</summary>
        private string Send(string user, string ticket, string html, string type, string state = "-1")
        {
            // The verification token is posted empty. The text is HTML-encoded here, and the poll
            // later returns it as the original markup.
            return site.Post(user, Actions + "?action=sendnote&tid=" + ticket, "__RequestVerificationToken", "", "txtmail", System.Net.WebUtility.HtmlEncode(html), "notetype", type, "notestatechange", state);
        }

        private string NewTicket(string subject)
        {
            // A bare ticket in state 2, with no type, agent or priority.
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, fromuserid, [date]) VALUES ('" + subject + "', 2, 1, '2026-10-03 09:00:00')");
            return Id("SELECT MAX(ticketid) FROM htblticket");
        }

        [Fact]
        public void SentReplyAndInternalNoteShowAtTheNextPollAndAreRefusedToOthers()
        {
            Agent("tpsender", "Sam Pollsender", 606);
            string ticket = NewTicket("Poll replies");
            // A sent note answers this exact empty-success JSON. Notes of type 1 and type 2 are
            // then polled back with those numbers just before their text.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[],\"ReturnValues\":null}", Send(@"HD\tpsender", ticket, "<b>Toner</b> is on its way", "1"));
            Assert.Contains("\"Error\":false", Send(@"HD\tpsender", ticket, "Ordered at the usual shop", "2"));
            string poll = Poll(@"HD\tpsender", ticket);
            Assert.Contains(",1,\"<b>Toner</b> is on its way\",", poll);
            Assert.Contains(",2,\"Ordered at the usual shop\",", poll);
            // The notes name their author by display name.
            Assert.Contains("\"Sam Pollsender\"", poll);

            // CONSOLE\nobody has no access to the ticket, and the count of two shows the refused
            // note was not stored.
            Assert.Contains("You do not have access to this ticket", Send(@"CONSOLE\nobody", ticket, "Not mine", "1"));
            Assert.Equal("2", Id("SELECT COUNT(*) FROM htblnotes WHERE ticketid = " + ticket));
        }

        [Fact]
        public void ReplyWithANewStateGivesTheTicketThatStateAndClosesItOnlyWithTheRight()
        {
            Agent("tpstater", "Stella Pollstater", 606);
            // The new state is made through the admin configuration action rather than SQL, and is
            // read back by name.
            site.Post(@"CONSOLE\admin", "configuration/TicketContent/TicketContentActions.aspx?action=addticketstate", "statename", "Parts ordered", "color", "#336699");
            string state = Id("SELECT MAX(ticketstateid) FROM htblticketstates WHERE statename = 'Parts ordered'");
            string ticket = NewTicket("Poll state change");
            // A reply carrying a state id changes the ticket's state, and the reply's AddedRows
            // returns that state's colour and name.
            Assert.Contains("\"AddedRows\":[[\"#336699\",\"Parts ordered\"]]", Send(@"HD\tpstater", ticket, "Parts are ordered", "1", state));
            Assert.Equal(state, Id("SELECT ticketstateid FROM htblticket WHERE ticketid = " + ticket));

            // tpstater holds only 606 and asks for state 1; the reply reports an error.
            Assert.Contains("\"Error\":true", Send(@"HD\tpstater", ticket, "Closing", "1", "1"));
            // One query joins the state and the note count with ||, giving for example "7|1". The
            // state is still the one set above, and the refused reply added no note.
            Assert.Equal(state + "|1", Id("SELECT ticketstateid || '|' || (SELECT COUNT(*) FROM htblnotes WHERE ticketid = " + ticket + ") FROM htblticket WHERE ticketid = " + ticket));
        }

        [Fact]
        public void PollShowsTheEditedNoteTheSubscriberAndTheEventTillItIsRemoved()
        {
            // The agent's user id is kept because the note, the subscriber entry and the expected
            // poll text all refer to it.
            string me = Agent("tpeditor", "Ed Polleditor", 614, 603);
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, fromuserid, [date]) VALUES ('Poll edits', 2, 1, '2026-10-02 09:00:00')");
            string ticket = Id("SELECT MAX(ticketid) FROM htblticket");
            // The note is inserted directly, with this agent as author and type 2, so editnote
            // changes a note that already exists.
            site.Sql("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) VALUES (" + ticket + ", 'Old text', '2026-10-02 09:05:00', " + me + ", 2)");
            string note = Id("SELECT MAX(noteid) FROM htblnotes");
            Assert.Contains("\"Error\":false", site.Post(@"HD\tpeditor", Actions + "?action=editnote&id=" + note, "text", "New text"));
            // subscribeself takes the ticket id in a field named ticks.
            Assert.Contains("\"Error\":false", site.Post(@"HD\tpeditor", Actions + "?action=subscribeself", "ticks", ticket));
            // The event is booked through the calendar's action for this ticket, on one day from
            // 10:00 to 11:00.
            Assert.Contains("\"Error\":false", site.Post(@"HD\tpeditor", "Calendar/CalendarActions.aspx?action=scheduleinfo&tid=" + ticket,
                "title", "Swap drum", "startdate", "2026-10-05", "enddate", "2026-10-05", "txtStart", "10:00", "txtEnd", "11:00", "ticketid", ticket));
            // With the edited note's own id as the last one seen, the note is not new, yet the
            // poll still lists it under EditedNotes with its new text.
            string poll = Poll(@"HD\tpeditor", ticket, note);
            Assert.Contains("\"EditedNotes\":[[" + note + ",\"New text\",\"1\"]]", poll);
            string subscription = Id("SELECT subscriptionid FROM htblticketsubscribers WHERE ticketid = " + ticket);
            // The subscriber entry holds the subscription id, 1, the display name, username,
            // domain and user id.
            Assert.Contains("\"Subscribers\":[[" + subscription + ",1,\"Ed Polleditor\",\"tpeditor\",\"HD\"," + me + "]]", poll);
            string ev = Id("SELECT scheduleid FROM htblschedule WHERE ticketid = " + ticket);
            // Start and end come back joined from the date and time fields; for example,
            // 2026-10-05 plus 10:00 gives "2026-10-05 10:00:00".
            Assert.Contains("\"Lastschedules\":[[" + ev + ",\"Swap drum\",\"2026-10-05 10:00:00\",\"2026-10-05 11:00:00\",\"\",\"Ed Polleditor\",\"True\",\"False\",", poll);
            Assert.Contains("\"Error\":false", site.Post(@"HD\tpeditor", Actions + "?action=removetask&schedid=" + ev));
            // After removetask, the same poll returns no events.
            Assert.Contains("\"Lastschedules\":[]", Poll(@"HD\tpeditor", ticket, note));
        }
    }
}
