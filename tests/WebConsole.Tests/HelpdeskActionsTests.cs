/*
 * Integration tests drive the helpdesk dialog pages over HTTP through the shared site fixture,
 * acting as the console administrator unless a test names another account. The constructor seeds
 * one printer ticket once per test process, guarded by a static lock and flag. That ticket comes
 * with notes, history rows, teams, custom fields, a reply template and a saved filter. The two
 * theories request each dialog and check that it holds its form marker and a value read from that
 * seed. The facts post form fields back and check the outcome with SQL against the same database,
 * most of them on fresh tickets from NewTicket so the shared ticket stays as seeded.
 */
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The helpdesk ticket dialogs (~/helpdesk/HelpdeskActions.aspx and HelpdeskActions2.aspx, parts 044/057):
    /// each popup form filled from the database, and what the forms post back.</summary>
    [Collection("site")]
    public class HelpdeskActionsTests
    {
        /// <summary>
        /// Account name given to the fixture's Get, Post and As calls; the seed finds the same user
        /// by the username admin.
        /// </summary>
        private const string Admin = @"CONSOLE\admin";
        /// <summary>
        /// The lock and flag are static because xUnit builds a new instance of the class for every
        /// test, so this constructor runs many times but the seed inserts must run once; the lock
        /// also covers constructors that run at the same time.
        /// </summary>
        private static readonly object seedLock = new object();
        private static bool seeded;
        /// <summary>
        /// Fixture shared by every class in the "site" collection; all HTTP requests and SQL in
        /// this class go through it.
        /// </summary>
        private readonly SiteFixture site;

        public HelpdeskActionsTests(SiteFixture site)
        {
            this.site = site;
            // The check and the set of the flag both happen inside the lock, so only one
            // constructor can get past the return and run the inserts.
            lock (seedLock)
            {
                if (seeded) return;
                // The flag is set before the inserts run, so once any constructor has started
                // seeding, every later constructor returns at once.
                seeded = true;
                // NOT EXISTS makes the admin an agent only when no agent row for that user exists
                // yet, so the admin never gets a second agent row.
                site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = 'admin' AND NOT EXISTS (SELECT 1 FROM htblagents WHERE userid = htblusers.userid)");
                // This display name is the text the assign, subscription and subscriber dialogs
                // are expected to show.
                site.Sql("UPDATE htblusers SET displayname = 'Ada Admin' WHERE username = 'admin'");
                // The footer stored on the admin's agent row is the text the changefooter dialog
                // must show.
                site.Sql("UPDATE htblagents SET footer = 'Kind regards, the service desk' WHERE userid = (SELECT userid FROM htblusers WHERE username = 'admin')");
                // Three plain users: the requester of the shared ticket, a user copied on it, and
                // a user who becomes a second agent on the next line.
                site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) VALUES ('jreq', 'CORP', 'Jane Requester', 'jane@corp.example'), ('ccuser', 'CORP', 'Carl Copy', 'carl@corp.example'), ('bbackup', 'CORP', 'Bob Backup', 'bob@corp.example')");
                // Making the backup user an agent gives the subscription and assign dialogs a
                // second agent to list next to the admin.
                site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = 'bbackup'");
                site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Printing team', '#336699'), ('Network team', '#993333')");
                // Both agents join only the Printing team, with web role id 2; the Network team
                // keeps no members and no tickets.
                site.Sql("INSERT INTO htblagentteam (agentid, teamid, webroleid) SELECT htblagents.agentid, htblteams.teamid, 2 FROM htblagents, htblteams JOIN htblusers ON 1 = 1 WHERE htblusers.username IN ('admin', 'bbackup') AND htblagents.userid = htblusers.userid AND htblteams.teamname = 'Printing team'");
                // Two types so the change-type dialog and the import tests have a type other than
                // the shared ticket's own to refer to.
                site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Hardware fault', 'bug.png'), ('Question', 'help.png')");
                site.Sql("INSERT INTO htblticketstates (statename, color) VALUES ('Open', '#00aa00')");
                site.Sql("INSERT INTO htblpriorities (name, color) VALUES ('Urgent', '#ff0000'), ('Normal', '#0000ff')");
                // The shared ticket: its state is the highest state id, its type and priority are
                // found by name (MIN picks one row if a name repeats), its agent is the lowest
                // agent id, and its requester is the seeded requester.
                site.Sql("INSERT INTO htblticket (subject, ticketstateid, tickettypeid, priority, agentid, fromuserid, [date]) SELECT 'Printer on floor 2 jams', (SELECT MAX(ticketstateid) FROM htblticketstates), (SELECT MIN(tickettypeid) FROM htbltickettypes WHERE typename = 'Hardware fault'), (SELECT MIN(priorityid) FROM htblpriorities WHERE name = 'Urgent'), (SELECT MIN(agentid) FROM htblagents), (SELECT userid FROM htblusers WHERE username = 'jreq'), '2026-12-01 09:00:00'");
                // MAX(ticketid) is the ticket inserted just above, since nothing else has added a
                // ticket during the seed; the same holds for every MAX(ticketid) below.
                site.Sql("INSERT INTO htblticketteam (ticketid, teamid) SELECT MAX(ticketid), (SELECT teamid FROM htblteams WHERE teamname = 'Printing team') FROM htblticket");
                // Notetype 3 marks the ticket's description note, the same type the description
                // and duplicate tests read back; it belongs to the requester.
                site.Sql("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) SELECT MAX(ticketid), 'Paper jams in tray 3 every morning', '2026-12-01 09:00:00', (SELECT userid FROM htblusers WHERE username = 'jreq'), 3 FROM htblticket");
                // Notetype 1 is an ordinary agent note; it is the note the {n} placeholder of Fill
                // later finds by its text.
                site.Sql("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) SELECT MAX(ticketid), 'Replaced the pickup roller', '2026-12-01 10:00:00', (SELECT userid FROM htblusers WHERE username = 'admin'), 1 FROM htblticket");
                // MAX(noteid) is the note inserted just above, so this history row holds an
                // earlier text of the agent's note, the one editnotehistory must show.
                site.Sql("INSERT INTO htblnotehistory (noteid, userid, note, date) SELECT MAX(noteid), (SELECT userid FROM htblusers WHERE username = 'admin'), 'Cleaned the pickup roller', '2026-12-01 09:30:00' FROM htblnotes");
                // Earlier subject and description of the ticket, shown by the description history
                // dialog.
                site.Sql("INSERT INTO htbloldticketdata (ticketid, userid, subject, description, changed) SELECT MAX(ticketid), (SELECT userid FROM htblusers WHERE username = 'jreq'), 'Printer broken', 'Printer makes a grinding noise', '2026-12-01 08:00:00' FROM htblticket");
                // Earlier subject alone, shown by the subject history dialog.
                site.Sql("INSERT INTO htbloldticketsubjects (ticketid, userid, subject, changed) SELECT MAX(ticketid), (SELECT userid FROM htblusers WHERE username = 'jreq'), 'Printer broken', '2026-12-01 08:00:00' FROM htblticket");
                // Relates the copied user to the ticket, which puts that user in the list of the
                // remove-copied-client dialog.
                site.Sql("INSERT INTO htblticketuserrelation (ticketid, userid) SELECT MAX(ticketid), (SELECT userid FROM htblusers WHERE username = 'ccuser') FROM htblticket");
                // Two text fields of type 0; only Room number is tied to the Hardware fault type
                // and holds a value on the ticket, and Asset tag is the field the addcustom dialog
                // is expected to offer.
                site.Sql("INSERT INTO htblcustomfields (name, labeltext, type) VALUES ('Room number', 'Room number', 0), ('Asset tag', 'Asset tag', 0)");
                site.Sql("INSERT INTO htbltickettypecustomfield (tickettypeid, fieldid) SELECT (SELECT MIN(tickettypeid) FROM htbltickettypes WHERE typename = 'Hardware fault'), fieldid FROM htblcustomfields WHERE name = 'Room number'");
                // B-204 is the value the getcustfields response must contain.
                site.Sql("INSERT INTO htblticketcustomfield (ticketid, fieldid, data) SELECT MAX(ticketid), (SELECT fieldid FROM htblcustomfields WHERE name = 'Room number'), 'B-204' FROM htblticket");
                site.Sql("INSERT INTO htbltemplatecategories (name) VALUES ('Printing replies')");
                // MAX(categoryid) is the category inserted just above; the template text is what
                // the template tests expect back.
                site.Sql("INSERT INTO htbltemplates (categoryid, name, text) SELECT MAX(categoryid), 'Printer reset steps', 'Switch the printer off and on' FROM htbltemplatecategories");
                // The saved filter that renamefiler and addcustomfilter must list, owned by the
                // admin.
                site.Sql("INSERT INTO htblcustomticketfilters (userid, title) SELECT userid, 'My urgent printers' FROM htblusers WHERE username = 'admin'");
            }
        }

        /// <summary>
        /// Runs a query and turns its single result into text with ToString; callers compare or
        /// splice that text, so ids come back as their decimal digits and other columns as their
        /// plain text.
        /// </summary>
        private string Id(string sql)
        {
            return site.Sql(sql).ToString();
        }

        /// <summary>Posts the .CSV to the ticket import as the import page does; its JSON answer.</summary>
        private string ImportTickets(string csv)
        {
            // The request is sent as the admin through a client from the fixture, and disposing
            // that client ends the session when the import answer has been read.
            using (var client = site.As(Admin))
            {
                var form = new MultipartFormDataContent();
                // The CSV goes in as the file part named importFile with the file name
                // tickets.csv, the field the import action reads.
                form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(csv)), "importFile", "tickets.csv");
                // Blocks on .Result for the post and for the body, so the method returns the
                // import's JSON text.
                return client.PostAsync("helpdesk/HelpdeskActions.aspx?action=importtickets", form).Result.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>
        /// Looked up again on every read; MIN gives the oldest ticket with the seeded subject,
        /// which is the shared one.
        /// </summary>
        private string Ticket => Id("SELECT MIN(ticketid) FROM htblticket WHERE subject = 'Printer on floor 2 jams'");

        /// <summary>
        /// Each row gives the action with its query string, a substring that identifies the
        /// dialog's form, and a value from the seed the dialog must show. An empty third value
        /// matches any page, so those rows check the form marker alone.
        /// </summary>
        public static IEnumerable<object[]> Dialogs()
        {
            // action and query ({t} ticket, {n} note, {u} requester, {p} template, {f} filter), the form, a text from the database
            return new[]
            {
                new object[] { "assigntickets&id={t}", "frmAssignTicket", "Ada Admin" },
                new object[] { "assignnewticket", "frmAssignTicket", "Ada Admin" },
                new object[] { "addasset&tid={t}", "addassetfrm", "" },
                new object[] { "addassetnewticket&cid={u}", "addassetnewticketfrm", "" },
                new object[] { "addccclient&tid={t}", "selectclientfrm", "" },
                new object[] { "addclient", "addclientfrm", "" },
                new object[] { "addcustom&tid={t}", "customfieldselect", "Asset tag" },
                new object[] { "addcustomfollowup&id={t}", "frmAddCustomFollowup", "" },
                new object[] { "addfromoutside&id={t}", "addfromoutsidefrm", "Jane Requester" },
                new object[] { "addmulticustomfollowup", "frmAddCustomFollowup", "" },
                new object[] { "addmultiplesubscription&id=0&type=1", "frmAddSubscription", "Ada Admin" },
                new object[] { "addnewtemplate", "addtemplatefrm", "Printing replies" },
                new object[] { "addsubscription&type=1&id={t}", "frmAddSubscription", "Bob Backup" },
                new object[] { "changefooter", "changefooterfrm", "Kind regards, the service desk" },
                new object[] { "changepriorities&tid={t}", "frmchangepriorities", "Urgent" },
                new object[] { "changesla&id={t}", "changeslafrm", "" },
                new object[] { "changeteams&tid={t}", "frmChangeteams", "Network team" },
                new object[] { "changetypes&tid={t}", "frmchangetypes", "Question" },
                new object[] { "customsla&id={t}", "customslafrm", "" },
                new object[] { "duplicateticket&id={t}", "duplicateticketfrm", "Paper jams in tray 3" },
                new object[] { "editdescription&id={t}", "frmEditDescription", "Paper jams in tray 3" },
                new object[] { "editdescriptionhistory&id={t}", "editnotehistoryfrm", "grinding noise" },
                new object[] { "editnote&id={n}", "editnotefrm", "Replaced the pickup roller" },
                new object[] { "editnotehistory&id={n}", "editnotehistoryfrm", "Cleaned the pickup roller" },
                new object[] { "editsubjecthistory&id={t}", "editsubjecthistoryfrm", "Printer broken" },
                new object[] { "edittemplate&id={p}", "frmchangetemplatetext", "Switch the printer off and on" },
                new object[] { "edittickclient&tid={t}", "frmedittickclient", "Jane Requester" },
                new object[] { "getcustfields&ticketid={t}", "cf_", "B-204" },
                new object[] { "jumptoticket", "<form", "" },
                new object[] { "mergewithaduser&single=1&id={u}", "selectclientfrm", "" },
                new object[] { "removeccclient&tid={t}", "removeccclientfrm", "Carl Copy" },
                new object[] { "renamefiler&fid={f}", "frmrenamefilter", "My urgent printers" },
                new object[] { "savefrmticket&id={t}", "edittickfrm", "Printing team" },
                new object[] { "selectclient&single=1", "selectclientfrm", "" },
                new object[] { "selectcustomfields&current=", "selectcustomfieldsfrm", "Room number" },
                new object[] { "selectknowledge", "selectknowledgefrm", "" },
                new object[] { "selectsubscriber&id={t}", "frmSelectSubscriber", "Ada Admin" },
                new object[] { "selectsubscribers&id={t}", "frmAddSubscription", "Ada Admin" },
                new object[] { "selecttemplate", "selecttemplatefrm", "Printer reset steps" },
                new object[] { "settimeworked&nid={n}", "settimeworkedfrm", "" },
                new object[] { "submitemail", "submitemailfrm", "" },
                new object[] { "transferfromuser&single=1&id={u}", "selectclientfrm", "" },
                new object[] { "userconfig", "userconfigtbl", "Printing team" },
            };
        }

        /// <summary>
        /// Each Replace argument is evaluated before it is applied, so every call runs all five
        /// lookups even when the query holds one placeholder or none. Example:
        /// "editnote&amp;id={n}" becomes "editnote&amp;id=" followed by the id of the seeded agent
        /// note.
        /// </summary>
        private string Fill(string query)
        {
            return query.Replace("{t}", Ticket)
                .Replace("{n}", Id("SELECT MAX(noteid) FROM htblnotes WHERE note = 'Replaced the pickup roller'"))
                .Replace("{u}", Id("SELECT userid FROM htblusers WHERE username = 'jreq'"))
                .Replace("{p}", Id("SELECT MAX(templateid) FROM htbltemplates WHERE name = 'Printer reset steps'"))
                .Replace("{f}", Id("SELECT MAX(filterid) FROM htblcustomticketfilters WHERE title = 'My urgent printers'"));
        }

        /// <summary>
        /// Runs once for each row of Dialogs, against the first dialog page.
        /// </summary>
        [Theory]
        [MemberData(nameof(Dialogs))]
        public void DialogShowsItsFormWithTheDatabasesData(string query, string form, string text)
        {
            // The action and its filled query string are appended after "action=", so the filled
            // query must already use & between its parameters.
            string dialog = site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=" + Fill(query));
            Assert.Contains(form, dialog);
            Assert.Contains(text, dialog);
        }

        /// <summary>
        /// Same check against the second dialog page, with rows listed inline; the ticket-for-event
        /// picker is expected to reuse the merge form.
        /// </summary>
        [Theory]
        [InlineData("addcustomfilter&fid=0", "customticketsfilterfrm", "My urgent printers")]
        [InlineData("mergetickets&ids={t}", "frmmergetickets", "Printer on floor 2 jams")]
        [InlineData("merge&id={t}", "mergefrm", "Printer on floor 2 jams")]
        [InlineData("selectticketforevent", "mergefrm", "selectmergeable")]
        public void SecondDialogPageShowsItsFormWithTheDatabasesData(string query, string form, string text)
        {
            string dialog = site.Get(Admin, "helpdesk/HelpdeskActions2.aspx?action=" + Fill(query));
            Assert.Contains(form, dialog);
            Assert.Contains(text, dialog);
        }

        /// <summary>
        /// A stored picture makes the picker link the agent's thumbnail instead of a default image.
        /// </summary>
        [Fact]
        public void SubscriberPickerListsAnAgentWithAStoredPictureUnderTheAgentsName()
        {
            site.Sql("UPDATE htblusers SET img = 'bob.png' WHERE username = 'bbackup'");
            try
            {
                string dialog = site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=" + Fill("selectsubscriber&id={t}"));
                // The display name is URL-encoded with + for the space, and the & between query
                // parameters is HTML-encoded as &amp; in the page.
                Assert.Contains("Thumbnail.aspx?user=Bob+Backup&amp;size=25", dialog);
            }
            finally
            {
                // Clearing the picture in finally keeps the other dialog tests seeing the agent
                // without a picture, even when the assertion fails.
                site.Sql("UPDATE htblusers SET img = NULL WHERE username = 'bbackup'");
            }
        }

        /// <summary>
        /// Makes a ticket for the seeded requester with its own description note and returns its
        /// id, so a test can change it without touching the shared ticket.
        /// </summary>
        private string NewTicket(string subject)
        {
            // The three-table cross join is collapsed by the aggregates into one row holding the
            // highest state id, the lowest type id and the lowest priority id. The subject is
            // spliced into the SQL text, so callers pass subjects without quotes.
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, tickettypeid, priority, fromuserid) SELECT '" + subject + "', MAX(ticketstateid), MIN(tickettypeid), MIN(priorityid), (SELECT userid FROM htblusers WHERE username = 'jreq') FROM htblticketstates, htbltickettypes, htblpriorities");
            string id = Id("SELECT MAX(ticketid) FROM htblticket WHERE subject = '" + subject + "'");
            // The description note has notetype 3 and user id 1, and its text is "Description of "
            // plus the subject, which the merge and description tests look for.
            site.Sql("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) VALUES (" + id + ", 'Description of " + subject + "', '2026-12-03 09:00:00', 1, 3)");
            return id;
        }

        [Fact]
        public void AssigningAnAgentSetsTheTicketsAgent()
        {
            string ticket = NewTicket("Assign me");
            string bob = Id("SELECT agentid FROM htblagents WHERE userid = (SELECT userid FROM htblusers WHERE username = 'bbackup')");
            // Posts the chosen agent id with a subscr value of 4; the answer must name the agent
            // and the ticket row must hold the new agent.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=assigntickets&id=" + ticket, "agentid", bob, "subscr", "4");
            Assert.Contains("Bob Backup", reply);
            Assert.Equal(bob, Id("SELECT agentid FROM htblticket WHERE ticketid = " + ticket));
        }

        [Fact]
        public void ChangingTheTypeOfListedTicketsSetsTheirType()
        {
            string first = NewTicket("Type one"), second = NewTicket("Type two");
            string question = Id("SELECT MIN(tickettypeid) FROM htbltickettypes WHERE typename = 'Question'");
            // Alter is a JSON object whose keys are the ticket ids and whose values are empty,
            // which lets one post change several tickets; both must end up with the Question type.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=changetypes", "typeid", question, "Alter", "{\"" + first + "\":\"\",\"" + second + "\":\"\"}");
            Assert.Contains("\"TypeName\":\"Question\"", reply);
            Assert.Equal("2", Id("SELECT COUNT(*) FROM htblticket WHERE tickettypeid = " + question + " AND ticketid IN (" + first + ", " + second + ")"));
        }

        [Fact]
        public void EditingANoteKeepsItsOldTextInTheHistory()
        {
            string ticket = NewTicket("Note edit");
            site.Sql("INSERT INTO htblnotes (ticketid, note, date, userid, notetype) VALUES (" + ticket + ", 'Toner is low', '2026-12-03 10:00:00', 1, 1)");
            string note = Id("SELECT MAX(noteid) FROM htblnotes WHERE note = 'Toner is low'");
            // The new text is posted HTML-encoded in textEncoded and is stored decoded:
            // "&lt;b&gt;today&lt;/b&gt;" is saved as "<b>today</b>".
            site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=editnote&id=" + note, "id", note, "textEncoded", "Toner replaced &lt;b&gt;today&lt;/b&gt;");
            Assert.Equal("Toner replaced <b>today</b>", Id("SELECT note FROM htblnotes WHERE noteid = " + note));
            // The history row keeps the note's text from before the edit, and the history dialog
            // shows it.
            Assert.Equal("Toner is low", Id("SELECT note FROM htblnotehistory WHERE noteid = " + note));
            Assert.Contains("Toner is low", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=editnotehistory&id=" + note));
        }

        [Fact]
        public void EditingTheDescriptionKeepsTheOldSubjectAndDescription()
        {
            string ticket = NewTicket("Old subject");
            // The subject and description change in one post; the reply is JSON with an Error
            // flag.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=editdescription&id=" + ticket, "id", ticket, "subject", "New subject", "textEncoded", "New description");
            Assert.Contains("\"Error\":false", reply);
            Assert.Equal("New subject", Id("SELECT subject FROM htblticket WHERE ticketid = " + ticket));
            Assert.Equal("New description", Id("SELECT note FROM htblnotes WHERE notetype = 3 AND ticketid = " + ticket));
            // The earlier description comes from the notetype 3 note made by NewTicket, and the
            // earlier subject is kept in its own table.
            Assert.Equal("Description of Old subject", Id("SELECT description FROM htbloldticketdata WHERE ticketid = " + ticket));
            Assert.Equal("Old subject", Id("SELECT subject FROM htbloldticketsubjects WHERE ticketid = " + ticket));
        }

        [Fact]
        public void TemplatesAreAddedAndDeleted()
        {
            // Any existing category works; the seed guarantees at least one.
            string category = Id("SELECT MAX(categoryid) FROM htbltemplatecategories");
            site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=addnewtemplate", "name", "Toner order", "category", category, "textEncoded", "We ordered new toner");
            string template = Id("SELECT MAX(templateid) FROM htbltemplates WHERE name = 'Toner order'");
            Assert.Contains("Toner order", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=selecttemplate"));
            // Deleting goes by the tempid query parameter with no form fields; the count then
            // shows the template row is gone.
            site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=deltemplate&tempid=" + template);
            Assert.Equal("0", Id("SELECT COUNT(*) FROM htbltemplates WHERE name = 'Toner order'"));
        }

        [Fact]
        public void TemplateFilesAreAttachedListedAndRemoved()
        {
            // Fill with "{p}" alone turns the placeholder into the seeded template's id.
            string template = Fill("{p}");
            string category = Id("SELECT MAX(categoryid) FROM htbltemplatecategories");
            using (var client = site.As(Admin))
            {
                var form = new MultipartFormDataContent();
                form.Add(new StringContent("Printer reset steps"), "name");
                form.Add(new StringContent(category), "templatecategory");
                form.Add(new StringContent("Switch the printer off and on"), "templatetextEncoded");
                // The file part is named templatefiles; the edit dialog lists the stored file as
                // the template id, an underscore and the file name, for example 12_reset-guide.txt
                // for template 12.
                form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes("step 1")), "templatefiles", "reset-guide.txt");
                // EnsureSuccessStatusCode throws on an error status, which fails the test before
                // the listing is checked.
                client.PostAsync("helpdesk/HelpdeskActions.aspx?action=edittemplate&id=" + template, form).Result.EnsureSuccessStatusCode();
            }
            Assert.Contains(template + "_reset-guide.txt", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=edittemplate&id=" + template));
            // Name, category and text are posted unchanged so only the file list changes;
            // filestodelete names the stored file behind a "|||" separator.
            site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=edittemplate&id=" + template, "name", "Printer reset steps", "templatecategory", category, "templatetextEncoded", "Switch the printer off and on", "filestodelete", "|||" + template + "_reset-guide.txt");
            Assert.DoesNotContain("reset-guide.txt", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=edittemplate&id=" + template));
        }

        [Fact]
        public void PickingATemplateGivesItsTextToTheReply()
        {
            // With new=1 the post answers with the template's text as JSON rather than a dialog.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=selecttemplate&new=1", "templateid", Fill("{p}"));
            Assert.Contains("[[\"Switch the printer off and on\"]]", reply);
        }

        [Fact]
        public void SavingATicketFilterStoresItUnderItsTitle()
        {
            // overwritefilter 0 saves a new filter; Save carries the filter settings as JSON,
            // which is stored in the filter column.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions2.aspx?action=addcustomfilter&fid=0", "overwritefilter", "0", "title", "Floor 2 printers", "Save", "{\"search\":\"floor 2\"}");
            string filter = Id("SELECT MAX(filterid) FROM htblcustomticketfilters WHERE title = 'Floor 2 printers'");
            // The reply is a JSON array holding one row of the new filter id and its title.
            Assert.Contains("[[" + filter + ",\"Floor 2 printers\"]]", reply);
            Assert.Contains("floor 2", Id("SELECT filter FROM htblcustomticketfilters WHERE filterid = " + filter));
        }

        [Fact]
        public void MergingTicketsMovesTheirNotesIntoTheParent()
        {
            string parent = NewTicket("Merge parent"), child = NewTicket("Merge child");
            // The tickets to merge are joined by a hyphen in ids, and parentid names the one that
            // stays.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions2.aspx?action=mergetickets&ids=" + parent + "-" + child, "parentid", parent);
            Assert.Contains("\"parentid\":" + parent, reply);
            // The child ticket row is deleted, and its description note now belongs to the parent.
            Assert.Equal("0", Id("SELECT COUNT(*) FROM htblticket WHERE ticketid = " + child));
            Assert.Equal("1", Id("SELECT COUNT(*) FROM htblnotes WHERE ticketid = " + parent + " AND note = 'Description of Merge child'"));
        }

        [Fact]
        public void TicketPickedForACalendarEventIsAnswered()
        {
            // The reply is a JSON array holding one row of the picked ticket's id and subject.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions2.aspx?action=selectticketforevent", "ids", Ticket);
            Assert.Contains("[[" + Ticket + ",\"Printer on floor 2 jams\"]]", reply);
        }

        [Fact]
        public void ImportedCsvRowsBecomeTicketsWithTheirNotesAndRowsOfAnUnknownUserOrTypeAreReported()
        {
            // The header is row 1, so data rows are 2 to 5. Row 2 makes a ticket; row 3 shares old
            // id 7 with an empty subject and adds a note to that ticket, naming its user by e-mail
            // address. Row 4 names an unknown user, and row 5 a type that differs from the seeded
            // one by a trailing s. That gives two successes and errors for rows 4 and 5.
            string csv = "OLD_TICKET_ID,SUBJECT,DESCRIPTION,USER,DATE,TYPE,STATE,PRIORITY,ROOM NUMBER\n7,Imported scanner fault,Scanner shows E5,CORP\\jreq,2026-11-02 08:15,Question,Open,Normal,C-101\n7,,Cleaned the glass,jane@corp.example,2026-11-02 09:00,,,,\n"
                + "8,Unknown user ticket,x,CORP\\nobody,2026-11-02 08:15,Question,Open,Normal,\n9,Unknown type ticket,x,CORP\\jreq,2026-11-02 08:15,Hardware faults,Open,Normal,";
            string reply = ImportTickets(csv);
            Assert.Contains("\"success\":2", reply);
            Assert.Contains("\"rowNumber\":4", reply);
            Assert.Contains("{\"rowNumber\":5,\"message\":\"The ticket type was not found: Hardware faults\"}", reply);
            // A rejected row makes no ticket at all.
            Assert.Equal("0", Id("SELECT COUNT(*) FROM htblticket WHERE subject = 'Unknown type ticket'"));
            string ticket = Id("SELECT MAX(ticketid) FROM htblticket WHERE subject = 'Imported scanner fault'");
            // Two notes: the description from row 2 and the follow-up from row 3.
            Assert.Equal("2", Id("SELECT COUNT(*) FROM htblnotes WHERE ticketid = " + ticket));
            // The ROOM NUMBER column is matched to the seeded custom field of that name.
            Assert.Equal("C-101", Id("SELECT data FROM htblticketcustomfield WHERE ticketid = " + ticket));
        }

        [Fact]
        public void ImportedTicketRowsNamingNoPriorityAreReportedAndTheMadeTicketsFormLoads()
        {
            // Row 2 names an existing priority, row 3 an unknown one and row 4 none; both unknown
            // and empty priorities are reported with the value as given, here empty after the
            // colon.
            string csv = "OLD_TICKET_ID,SUBJECT,DESCRIPTION,USER,DATE,TYPE,STATE,PRIORITY\n1,Priority normal ticket,x,CORP\\jreq,2026-11-03 08:00,Question,Open,Normal\n"
                + "2,Priority nosuch ticket,x,CORP\\jreq,2026-11-03 08:00,Question,Open,Nosuch\n3,Priority empty ticket,x,CORP\\jreq,2026-11-03 08:00,Question,Open,";
            string reply = ImportTickets(csv);
            Assert.Contains("\"success\":1", reply);
            Assert.Contains("{\"rowNumber\":3,\"message\":\"The priority was not found: Nosuch\"}", reply);
            Assert.Contains("{\"rowNumber\":4,\"message\":\"The priority was not found: \"}", reply);
            // Counts tickets from this import that either lack a priority or are not the one
            // accepted row; zero means only row 2 made a ticket, and it has a priority.
            Assert.Equal("0", Id("SELECT COUNT(*) FROM htblticket WHERE subject LIKE 'Priority %' AND (priority IS NULL OR subject <> 'Priority normal ticket')"));
            string ticket = Id("SELECT MAX(ticketid) FROM htblticket WHERE subject = 'Priority normal ticket'");
            // The edit form of the imported ticket must still load with the closing, sending-note
            // and load flags set.
            Assert.Contains("<form", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=" + ticket + "&closing=1&sendingNote=1&isLoad=true"));
        }

        [Fact]
        public void UserListOfTheClientPickerFindsUsersByName()
        {
            // Here the action goes in the form body rather than the query string; s is the search
            // text, and length and page ask for the first page of up to 100 users.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx", "action", "getclients", "length", "100", "page", "1", "hdusersonly", "0", "s", "Jane");
            Assert.Contains("Jane Requester", reply);
            // The other seeded user does not match the search, so a list of all users would fail
            // this check.
            Assert.DoesNotContain("Carl Copy", reply);
        }

        [Fact]
        public void TicketEditFormSavesStateAgentAndCustomFieldValues()
        {
            string ticket = NewTicket("Edit form");
            // The state is looked up by the name Closed.
            string closed = Id("SELECT MIN(ticketstateid) FROM htblticketstates WHERE statename = 'Closed'");
            string field = Id("SELECT fieldid FROM htblcustomfields WHERE name = 'Room number'");
            // Agent -1 clears the ticket's agent, and a field named cf_ plus a custom field id
            // carries that field's value.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=" + ticket + "&closing=1", "tid", ticket, "state", closed, "agent", "-1", "cf_" + field, "D-310");
            Assert.Contains("\"DeleteNotification\":true", reply);
            Assert.Equal(closed, Id("SELECT ticketstateid FROM htblticket WHERE ticketid = " + ticket));
            // COALESCE turns a cleared agent into an empty string, so the check expects "" when
            // the agent is NULL.
            Assert.Equal("", Id("SELECT COALESCE(agentid, '') FROM htblticket WHERE ticketid = " + ticket));
            Assert.Equal("D-310", Id("SELECT data FROM htblticketcustomfield WHERE ticketid = " + ticket));
        }

        [Fact]
        public void DuplicatingATicketMakesANewTicketWithTheFormsSubjectAndDescription()
        {
            string ticket = NewTicket("Original ticket");
            // The description is posted in duplicatedescriptionEncoded; the reply's Emsg field
            // carries the new ticket's id.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=duplicateticket&id=" + ticket, "subject", "Copied ticket", "duplicatedescriptionEncoded", "Copied description");
            string copy = Id("SELECT MAX(ticketid) FROM htblticket WHERE subject = 'Copied ticket'");
            Assert.Contains("\"Emsg\":\"" + copy + "\"", reply);
            Assert.Equal("Copied description", Id("SELECT note FROM htblnotes WHERE notetype = 3 AND ticketid = " + copy));
        }

        [Fact]
        public void LinkingAssetsAddsThemToTheTicket()
        {
            string ticket = NewTicket("Asset link");
            // An asset row with type -1 in the CORP domain, named so that the PRN search finds it.
            site.Sql("INSERT INTO tblAssets (AssetName, Assettype, Domain) VALUES ('PRN-FLOOR2', -1, 'CORP')");
            try
            {
                string asset = Id("SELECT MAX(AssetID) FROM tblAssets WHERE AssetName = 'PRN-FLOOR2'");
                // getassets searches assets for the ticket by the s text and pages them with
                // length and page.
                Assert.Contains("PRN-FLOOR2", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=getassets&tid=" + ticket + "&length=100&page=1&s=PRN"));
                // The asset ids go as a JSON array in the agentid field.
                string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=addasset&tid=" + ticket, "agentid", "[" + asset + "]");
                Assert.Contains("PRN-FLOOR2", reply);
                Assert.Equal(asset, Id("SELECT assetid FROM htblticketasset WHERE ticketid = " + ticket));
            }
            finally
            {
                // The asset-limit notice counts every asset.
                site.Sql("DELETE FROM tblAssets WHERE AssetName = 'PRN-FLOOR2'");
            }
        }

        [Fact]
        public void TransferringAUserHandsTheirTicketsToTheChosenUser()
        {
            // A user who leaves and the user who takes over; neither is an agent.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('leaver', 'CORP', 'Leo Leaver'), ('successor', 'CORP', 'Sue Successor')");
            string leaver = Id("SELECT userid FROM htblusers WHERE username = 'leaver'"), successor = Id("SELECT userid FROM htblusers WHERE username = 'successor'");
            site.Sql("INSERT INTO htblticket (subject, fromuserid) VALUES ('Leavers laptop', " + leaver + ")");
            // id in the query names the user whose tickets move, and clientid names the user who
            // receives them.
            string reply = site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=transferfromuser&single=1&id=" + leaver, "clientid", successor);
            Assert.Contains("Sue Successor", reply);
            Assert.Equal(successor, Id("SELECT fromuserid FROM htblticket WHERE subject = 'Leavers laptop'"));
        }

        [Fact]
        public void CustomSlaGivesTheTicketItsOwnTargets()
        {
            string ticket = NewTicket("Custom SLA");
            // Two targets, each given in days, hours and minutes: the first is 2 hours and the
            // second 3 days, stored under the name VIP.
            site.Post(Admin, "helpdesk/HelpdeskActions.aspx?action=customsla&id=" + ticket, "slaname", "VIP", "sladay1", "0", "slahour1", "2", "slaminute1", "0", "sladay2", "3", "slahour2", "0", "slaminute2", "0");
            Assert.Equal("VIP", Id("SELECT slaname FROM htblticket WHERE ticketid = " + ticket));
            // The edit form of the ticket shows the custom SLA name.
            Assert.Contains("VIP", site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=" + ticket));
        }

        [Fact]
        public void TemplateNameIsSavedInAnotherLanguage()
        {
            // Adds a second language only if id 2 is absent, then clears all caches so the
            // configuration page sees it.
            site.Sql("INSERT INTO tsyslanguages (languageid, name, englishname, enabled) SELECT 2, 'Nederlands', 'Dutch', 1 WHERE NOT EXISTS (SELECT 1 FROM tsyslanguages WHERE languageid = 2)");
            site.Get(Admin, "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            string template = Fill("{p}");
            string path = "configuration/HdConfigActions.aspx?action=altertextlanguages&type=template&id=" + template;
            // langN is the template name and langNx the text in language N; the reply echoes the
            // language 1 name.
            string reply = site.Post(Admin, path, "lang1", "Printer reset steps", "lang1x", "Switch the printer off and on", "lang2", "Printer herstarten", "lang2x", "Zet de printer uit en aan");
            Assert.Contains("[[\"Printer reset steps\"]]", reply);
            Assert.Equal("Printer herstarten", Id("SELECT name FROM htbltemplatesLang WHERE [language] = 2 AND templateid = " + template));
            // The dialog shows the text saved for the second language.
            Assert.Contains("Zet de printer uit en aan", site.Get(Admin, path));
        }

        [Fact]
        public void UserWhoIsNoAgentIsRefusedTheTicketsDialogsAndSaves()
        {
            // A user with role id 1 and no agent row.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) SELECT 'visitor', 'CORP', 'Vera Visitor', 1 WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'visitor')");
            string ticket = NewTicket("Not for visitors");
            string priority = Id("SELECT priority FROM htblticket WHERE ticketid = " + ticket);
            // The priority change is refused with an error in the reply, and the ticket keeps the
            // priority NewTicket gave it.
            string reply = site.Post(@"CORP\visitor", "helpdesk/HelpdeskActions.aspx?action=changepriorities&tid=" + ticket, "priority", Id("SELECT MAX(priorityid) FROM htblpriorities"));
            Assert.Contains("\"Error\":true", reply);
            Assert.Equal(priority, Id("SELECT priority FROM htblticket WHERE ticketid = " + ticket));
            // The duplicate dialog's form is absent from what this user gets.
            Assert.DoesNotContain("duplicateticketfrm", site.Get(@"CORP\visitor", "helpdesk/HelpdeskActions.aspx?action=duplicateticket&id=" + ticket));
        }
    }
}
