/*
 * Builds tickets through the CSV import and agents with chosen permission ids, then drives the
 * helpdesk list actions as those agents. The tests cover saving and reading a custom filter,
 * paging, sorting and searching the list, and the update of changed rows. They also cover
 * unassigning, unsubscribing, exporting, and the display names of users made on the users page.
 * Filter gives the list's settings as alternating name and value strings, which Post, site.Post or
 * a JSON body consume in pairs. Each test uses its own agent name and ticket type, so its rows
 * stand apart in the shared database.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The ticket list of part 102's ~/js/Tickets.js.aspx as ~/helpdesk/HelpdeskActions.aspx and HelpdeskActions2.aspx
    /// answer it: the tickets of a filter tab, paged, sorted and searched, the update of changed rows, and the list menu's
    /// actions, on tickets made through the ticket import.</summary>
    [Collection("site")]
    public class TicketListTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public TicketListTests(SiteFixture site)
        {
            this.site = site;
            // NOT EXISTS keeps the requester, written as CORP\tlreq in every import row, to one
            // user however many test instances are built.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) SELECT 'tlreq', 'CORP', 'Tess Requester', 'tess@corp.example' WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'tlreq')");
        }

        /// <summary>An agent HD\name whose role grants the permissions (ids of tsyspermissions).</summary>
        private void Agent(string name, params int[] permissions)
        {
            // The role is taken as MAX(roleid) right after its insert; name must be unique per
            // test, because the agent row is looked up by username and the HD domain.
            site.Sql("INSERT INTO tsysroles (name) VALUES ('role " + name + "')");
            object role = site.Sql("SELECT MAX(roleid) FROM tsysroles");
            // Each id becomes one tsysrolepermissions row, and an empty list leaves the role with
            // no permissions.
            foreach (int permission in permissions)
                site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", " + permission + ")");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid, email) VALUES ('" + name + "', 'HD', 'Agent " + name + "', " + role + ", '" + name + "@hd')");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = '" + name + "' AND userdomain = 'HD'");
        }

        /// <summary>Imports one ticket per subject (with its description) of a new type, in the state Open with priority Normal; the type's id.</summary>
        private string Import(string type, string agent, params string[] subjects)
        {
            // Open and Normal are inserted only when missing, because the CSV names its state and
            // priority by these names.
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('" + type + "', 'bug.png')");
            site.Sql("INSERT INTO htblticketstates (statename, color) SELECT 'Open', '#00aa00' WHERE NOT EXISTS (SELECT 1 FROM htblticketstates WHERE statename = 'Open')");
            site.Sql("INSERT INTO htblpriorities (name, color) SELECT 'Normal', '#0000ff' WHERE NOT EXISTS (SELECT 1 FROM htblpriorities WHERE name = 'Normal')");
            string csv = "OLD_TICKET_ID,SUBJECT,DESCRIPTION,USER,AGENT,DATE,TYPE,STATE,PRIORITY\n";
            for (int i = 0; i < subjects.Length; i++)
                csv += (i + 1) + "," + subjects[i].Split('/')[0] + "," + subjects[i].Split('/')[1] + ",CORP\\tlreq," + agent + ",2025-03-0" + (i + 1) + " 09:00," + type + ",Open,Normal\n";
            using (var client = site.As(Admin))
            {
                var form = new MultipartFormDataContent();
                form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(csv)), "importFile", "tickets.csv");
                // The import's reply must report as many successes as rows were sent.
                Assert.Contains("\"success\":" + subjects.Length, client.PostAsync("helpdesk/HelpdeskActions.aspx?action=importtickets", form).Result.Content.ReadAsStringAsync().Result);
            }
            // MAX picks the newest type of that name.
            return site.Sql("SELECT MAX(tickettypeid) FROM htbltickettypes WHERE typename = '" + type + "'").ToString();
        }

        private string Ticket(string subject)
        {
            return site.Sql("SELECT MAX(ticketid) FROM htblticket WHERE subject = '" + subject + "'").ToString();
        }

        /// <summary>
        /// The fields alternate between name and value; an odd count makes fields[i + 1] throw.
        /// </summary>
        private static string Post(HttpClient client, string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return client.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The list's settings (getFilteredOptions) with the type filter and the search given.</summary>
        private static string[] Filter(string type, string search = "")
        {
            // The pair order is fixed: index 3 holds the type filter, 7 the agent filter and 9 the
            // client filter, which the last test overwrites. The type filter is a JSON object
            // keyed by type id.
            return new[] { "statusfilters", "{}", "typefilters", "{\"" + type + "\":0}", "teamfilters", "{}", "agentfilters", "{}", "clientfilters", "{}", "priorityfilters", "{}",
                "sourcefilters", "{}", "customfields", "{}", "flagged", "0", "assigned", "0", "unassigned", "0", "isspam", "0", "search", search, "customfieldsshown", "" };
        }

        [Fact]
        public void ListShowsTheTicketsOfAFilterTabPagedSortedAndSearched()
        {
            Agent("tlist", 606);
            string type = Import("Tablet repair", "", "Tablet cracked/glass broken", "Tablet battery/drains overnight", "Tablet charger/pins bent");
            using (var client = site.As(@"HD\tlist"))
            {
                // The filter dialog posts the list's settings as JSON beside its form.
                string[] filter = Filter(type);
                // Each value is written as a JSON string with its inner quotes escaped, so the
                // type filter goes in as "typefilters":"{\"12\":0}".
                string json = "{";
                for (int i = 0; i < filter.Length; i += 2) json += (i > 0 ? "," : "") + "\"" + filter[i] + "\":\"" + filter[i + 1].Replace("\"", "\\\"") + "\"";
                json += "}";
                string saved = Post(client, "helpdesk/HelpdeskActions2.aspx?action=addcustomfilter&fid=0", "title", "Tablet repairs", "Save", json);
                string filterId = site.Sql("SELECT MAX(filterid) FROM htblcustomticketfilters WHERE title = 'Tablet repairs'").ToString();
                // The reply lists the saved filters as [[id,"title"]].
                Assert.Contains("[[" + filterId + ",\"Tablet repairs\"]]", saved);
                Assert.Contains("[\"" + type + "\"]", client.GetStringAsync("helpdesk/HelpdeskActions.aspx?action=getcustomfilter&istab=0&id=" + filterId).Result);

                // With top=2 and an ascending sort, page 1 must hold battery then charger, both
                // after the header, while cracked falls to page 2; Emsg begins with the total, 3.
                string page1 = Post(client, "helpdesk/HelpdeskActions.aspx?action=alltickets&page=1&top=2&sort=2&order=asc&fid=0&isnew=1", Filter(type));
                Assert.Contains("\"Emsg\":\"3,\"", page1);
                Assert.True(page1.IndexOf("Tablet battery") < page1.IndexOf("Tablet charger") && page1.IndexOf("Tablet battery") > page1.IndexOf("<th>"));
                Assert.DoesNotContain("Tablet cracked", page1);
                // The tick box carries the ticket id, and its quotes arrive JSON-escaped inside
                // the reply.
                Assert.Contains("class=\\\"checkticket\\\" data-id=\\\"" + Ticket("Tablet battery") + "\\\"", page1);
                string page2 = Post(client, "helpdesk/HelpdeskActions.aspx?action=alltickets&page=2&top=2&sort=2&order=asc&fid=0&isnew=1", Filter(type));
                Assert.Contains("Tablet cracked", page2);
                Assert.DoesNotContain("Tablet battery", page2);

                // The tab keeps the settings posted; they equal the saved filter, whose id and title the tab shows.
                Assert.Contains("[[" + filterId + ",\"Tablet repairs\"]]", Post(client, "helpdesk/HelpdeskActions2.aspx?action=refreshsessionfilter&fid=0", Filter(type)));
                Assert.Contains("[\"" + type + "\"]", client.GetStringAsync("helpdesk/HelpdeskActions.aspx?action=getcustomfilter&istab=1&id=0").Result);

                // Only the battery ticket's description contains "overnight", so the search must
                // count 1.
                string found = Post(client, "helpdesk/HelpdeskActions.aspx?action=fullsearch&page=1&top=100&sort=0&order=desc&fid=0", Filter(type, "overnight"));
                Assert.Contains("\"Emsg\":\"1,\"", found);
                Assert.Contains("Tablet battery", found);
            }
        }

        [Fact]
        public void TicketChangedByAnotherRequestAppearsAtTheNextUpdate()
        {
            Agent("tlupdate", 606);
            string type = Import("Plotter repair", "", "Plotter streaks/lines on every print", "Plotter offline/no network");
            string streaks = Ticket("Plotter streaks"), offline = Ticket("Plotter offline");
            // This is the time of the list's last update; it is taken before the edit, and the 100
            // ms pause puts the edit clearly after it.
            string since = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            Thread.Sleep(100);
            site.Post(@"HD\tlupdate", "helpdesk/HelpdeskActions.aspx?action=editdescription", "id", streaks, "subject", "Plotter streaks in blue", "text", "lines on every print");
            // currenttickets names the rows on screen, which are both plotters and 999999, an id
            // no ticket here has.
            var fields = new List<string>(Filter(type)) { "currenttickets", streaks + "," + offline + ",999999", "lastupdated", since };
            string update = site.Post(@"HD\tlupdate", "helpdesk/HelpdeskActions.aspx?action=lastupdatedtickets&page=1&top=100&sort=0&order=desc&fid=0", fields.ToArray());
            Assert.Contains("Plotter streaks in blue", update);
            // Only the edited ticket comes back; the untouched one is left out, and 999999 is
            // echoed in ErrorType.
            Assert.DoesNotContain("Plotter offline", update);
            Assert.Contains("\"ErrorType\":\"999999\"", update);
        }

        [Fact]
        public void ListUnassignsTheTickedTickets()
        {
            // This agent gets 613 as well as 606, whereas the refused case below has 606 alone.
            Agent("tlunassign", 606, 613);
            Import("Badge reader", @"HD\tlunassign", "Badge door 1/no beep", "Badge door 2/red light");
            string one = Ticket("Badge door 1"), two = Ticket("Badge door 2");
            // The ticks value joins the ticket ids with '|'.
            Assert.Contains("\"Error\":false", site.Post(@"HD\tlunassign", "helpdesk/HelpdeskActions.aspx?action=unassignall", "ticks", one + "|" + two));
            // The count is compared as 0L, so this only holds when site.Sql returns it as a boxed
            // long.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM htblticket WHERE agentid IS NOT NULL AND ticketid IN (" + one + ", " + two + ")"));
        }

        [Fact]
        public void ListRemovesOnlyTheAgentsOwnSubscriptions()
        {
            Agent("tlsubscriber", 606, 614);
            Import("Projector", "", "Projector room A/flickers");
            string ticket = Ticket("Projector room A");
            // The agent subscribes itself, then a row for agent 999999 is added directly.
            site.Post(@"HD\tlsubscriber", "helpdesk/HelpdeskActions.aspx?action=subscribeself", "ticks", ticket);
            site.Sql("INSERT INTO htblticketsubscribers (ticketid, agentid, type) VALUES (" + ticket + ", 999999, 1)");
            Assert.Contains("\"Error\":false", site.Post(@"HD\tlsubscriber", "helpdesk/HelpdeskActions.aspx?action=removesubscriptions", "ids", ticket));
            // GROUP_CONCAT lists the agent ids still subscribed, and exactly "999999" means the
            // agent's own row is gone while the other stays.
            Assert.Equal("999999", site.Sql("SELECT GROUP_CONCAT(agentid) FROM htblticketsubscribers WHERE ticketid = " + ticket).ToString());
        }

        [Fact]
        public void ListExportsTheTickedTicketsAsAFileTheImportReads()
        {
            Agent("tlexport", 606);
            Import("Docking station", "", "Dock no video/screen stays black", "Dock no power/led off", "Dock loose/cable falls out");
            using (var client = site.As(@"HD\tlexport"))
            {
                // Only two of the three tickets are named, separated by a comma.
                var response = client.GetAsync("helpdesk/HelpdeskActions.aspx?action=exporttickets&tickets=" + Ticket("Dock no video") + "," + Ticket("Dock no power")).Result;
                Assert.Equal("attachment; filename=tickets.csv", string.Join("", response.Content.Headers.GetValues("Content-Disposition")));
                string file = response.Content.ReadAsStringAsync().Result;
                // A UTF-8 byte order mark is trimmed before the header check; the export's columns
                // run in a different order from the import header.
                Assert.StartsWith("OLD_TICKET_ID,SUBJECT,STATE,TYPE", file.TrimStart('\uFEFF'));
                Assert.Contains("\"Dock no video\",\"Open\",\"Docking station\"", file);
                // The second ticket's row carries the requester, its imported timestamp and its
                // description, all quoted.
                Assert.Contains("\"CORP\\tlreq\",\"2025-03-02 09:00\",\"led off\"", file);
                Assert.DoesNotContain("Dock loose", file);
            }
        }

        [Fact]
        public void UnassignIsRefusedToAnAgentWhoMayNotReassign()
        {
            // This agent has only 606, without the 613 granted in the unassign test, and the
            // ticket must stay assigned.
            Agent("tlnoreassign", 606);
            Import("Headset", @"HD\tlnoreassign", "Headset crackles/left ear");
            string ticket = Ticket("Headset crackles");
            string reply = site.Post(@"HD\tlnoreassign", "helpdesk/HelpdeskActions.aspx?action=unassignall", "ticks", ticket);
            Assert.Contains("\"Error\":true", reply);
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM htblticket WHERE agentid IS NOT NULL AND ticketid = " + ticket));
        }

        [Fact]
        public void AgentAndRequesterMadeOnTheUsersPageShowByTheirDisplayNames()
        {
            const string Users = "configuration/HelpdeskUsers/HelpdeskUsersActions.aspx";
            Agent("tlnames", 606);
            // addclient stores the given name as the username, which is how the user is found on
            // the next line.
            site.Post(Admin, Users + "?action=addclient", "name", "Dana Desk", "email", "dana@desk.test", "picture", "");
            object agentUser = site.Sql("SELECT userid FROM htblusers WHERE username = 'Dana Desk'");
            // Promoting with no teams or leaders makes the user an agent, and the ticket insert
            // below reads that agent's agentid.
            site.Post(Admin, Users + "?action=changeteams&id=" + agentUser + "&type=promote", "teams", "", "leaders", "");
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Email) VALUES ('nseeker', 'DIR', 'Nina Seeker', 'nina@dir.test')");
            // The directory user is chosen as username|||domain.
            site.Post(Admin, Users + "?action=addadclients", "userSelect", "nseeker|||DIR", "displayUsersSelect", "250");
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Name check', 'bug.png')");
            string type = site.Sql("SELECT MAX(tickettypeid) FROM htbltickettypes WHERE typename = 'Name check'").ToString();
            // The ticket is inserted directly rather than imported, so its agent and requester
            // come straight from the users made above.
            site.Sql("INSERT INTO htblticket (subject, tickettypeid, agentid, fromuserid, [date]) SELECT 'Names shown', " + type + ", agentid, (SELECT userid FROM htblusers WHERE username = 'nseeker'), '2025-03-01 09:00:00' FROM htblagents WHERE userid = " + agentUser);
            string[] filter = Filter(type);
            // Index 7 is the agent filter and 9 the client filter, both keyed by display name.
            filter[7] = "{\"Dana Desk\":0}";
            filter[9] = "{\"Nina Seeker\":0}";
            string list = site.Post(@"HD\tlnames", "helpdesk/HelpdeskActions.aspx?action=alltickets&page=1&top=100&sort=0&order=desc&fid=0&isnew=1", filter);
            Assert.Contains("\"Emsg\":\"1,\"", list);
            Assert.Contains("<b>Assigned to</b> <span>Dana Desk</span>", list);
            Assert.Contains("<span class=\\\"clientname\\\">Nina Seeker</span>", list);
            // agent=1 limits the search to agents, while the next call finds the requester by a
            // prefix of its display name.
            Assert.Contains("[\"Dana Desk\"]", site.Post(@"HD\tlnames", "helpdesk/HelpdeskActions.aspx?action=clientslist", "srch", "Dana De", "agent", "1"));
            Assert.Contains("[\"Nina Seeker\"]", site.Post(@"HD\tlnames", "helpdesk/HelpdeskActions.aspx?action=clientslist", "srch", "Nina See"));
            // The admin's getclients reply gives the display name, domain and username in that
            // order.
            Assert.Contains("\"Nina Seeker\",\"DIR\",\"nseeker\"", site.Post(Admin, "helpdesk/HelpdeskActions.aspx", "action", "getclients", "length", "100", "page", "1", "s", "Nina Seeker"));
        }
    }
}
