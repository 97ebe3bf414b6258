/*
 * Drive the ticket menu actions over HTTP as freshly made agents, then check both the reply text
 * and the rows each action leaves in the database. Agent and Ticket build every fixture straight
 * in SQL and read the new id back with MAX(...), which works because tests in the one xUnit
 * collection "site" run one at a time on the shared SiteFixture. Each test posts an action as the
 * agent's HD login, asserts the JSON or plain reply, and then rereads the affected column to prove
 * the change was stored or refused.
 */
using System.Net;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The ticket screen's menu actions that ~/helpdesk/HelpdeskActions.aspx answers (part 102's ticket script and
    /// the ticket list's self-assign), for agents whose roles grant the permissions given (ids of tsyspermissions).</summary>
    [Collection("site")]
    public class TicketMenuTests
    {
        /// <summary>
        /// Relative path that every action below is appended to, with the action name either in the
        /// query string or sent as a posted form field.
        /// </summary>
        private const string Actions = "helpdesk/HelpdeskActions.aspx";
        private readonly SiteFixture site;

        public TicketMenuTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Runs a query for a single value and turns it into text, so it can be spliced into later
        /// SQL and URLs and compared with Assert.Equal.
        /// </summary>
        private string Id(string sql)
        {
            return site.Sql(sql).ToString();
        }

        /// <summary>An agent HD\name (named "Agent name") whose role grants the permissions; its agent id.</summary>
        private string Agent(string name, params int[] permissions)
        {
            // Each agent gets a role of its own, named after it, so the permissions granted reach
            // this agent only.
            site.Sql("INSERT INTO tsysroles (name) VALUES ('role " + name + "')");
            string role = Id("SELECT MAX(roleid) FROM tsysroles");
            foreach (int permission in permissions)
                site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", " + permission + ")");
            // The display name "Agent " + name is what later replies echo; for example,
            // Agent("tmholder", 606) comes back as "Agent tmholder" in checkticketagent's
            // AddedRows.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('" + name + "', 'HD', 'Agent " + name + "', " + role + ")");
            // The agent row is selected from htblusers by username, so each name must be unique
            // across the tests. MAX(agentid) then gives the id that htblticket.agentid holds.
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = '" + name + "'");
            return Id("SELECT MAX(agentid) FROM htblagents");
        }

        /// <summary>
        /// typeId and agentId are spliced in unquoted, so passing the string "NULL" leaves the
        /// ticket without a type or without an agent.
        /// </summary>
        private string Ticket(string subject, string agentId, string typeId = "NULL")
        {
            // Every ticket starts in state 2, with requester user 1 and a fixed date.
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, tickettypeid, agentid, fromuserid, [date]) VALUES ('" + subject + "', 2, " + typeId + ", " + agentId + ", 1, '2026-12-01 09:00:00')");
            return Id("SELECT MAX(ticketid) FROM htblticket");
        }

        [Fact]
        public void ChangeUserGivesTheTicketAnotherRequester()
        {
            Agent("tmusers", 606, 622);
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('tmrequester', 'HD', 'Rita Requester')");
            string user = Id("SELECT userid FROM htblusers WHERE username = 'tmrequester'");
            string ticket = Ticket("Badge reader offline", "NULL");
            // changeuser takes the ticket and the new requester from the query string and answers
            // JSON whose Error flag must be false.
            Assert.Contains("\"Error\":false", site.Post(@"HD\tmusers", Actions + "?action=changeuser&tid=" + ticket + "&uid=" + user));
            Assert.Equal(user, Id("SELECT fromuserid FROM htblticket WHERE ticketid = " + ticket));
        }

        [Fact]
        public void AssignToSelfNamesTheAgentItTakesTheTicketFrom()
        {
            string other = Agent("tmholder", 606);
            string me = Agent("tmtaker", 606, 615);
            string ticket = Ticket("Phone has no dial tone", other);
            // Before taking the ticket, the menu asks who holds it. The row carries the holder's
            // display name, domain and username, and here the action and id are sent as form
            // fields instead of query parameters.
            Assert.Contains("\"AddedRows\":[[\"Agent tmholder\",\"HD\",\"tmholder\"]]", site.Post(@"HD\tmtaker", Actions, "action", "checkticketagent", "id", ticket));
            // A successful assignone replies with an empty body, while a refusal replies with a
            // message (see AgentWithoutAssignSelfIsRefusedAndOffered). tmtaker holds 615 as well
            // as 606 and is let through.
            Assert.Equal("", site.Post(@"HD\tmtaker", Actions + "?action=assignone&id=" + ticket));
            Assert.Equal(me, Id("SELECT agentid FROM htblticket WHERE ticketid = " + ticket));
            // Asking again, this time through the query string, now names the taker.
            Assert.Contains("\"AddedRows\":[[\"Agent tmtaker\"", site.Post(@"HD\tmtaker", Actions + "?action=checkticketagent&id=" + ticket));
        }

        [Fact]
        public void AssetIsLinkedOnceAndRemoved()
        {
            Agent("tmassets", 606);
            site.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('Plotter-7', 16)");
            string asset = Id("SELECT MAX(AssetID) FROM tblAssets");
            string ticket = Ticket("Plotter prints blank pages", "NULL");
            string add = Actions + "?action=addassettoticket&tid=" + ticket + "&id=" + asset;
            string linked = "SELECT COUNT(*) FROM htblticketasset WHERE ticketid = " + ticket + " AND assetid = " + asset;
            // The first link answers with an empty Emsg. Posting the same link again answers
            // "alreadyadded", and the count below proves no second row was made.
            Assert.Contains("\"Emsg\":\"\"", site.Post(@"HD\tmassets", add));
            Assert.Contains("\"Emsg\":\"alreadyadded\"", site.Post(@"HD\tmassets", add));
            Assert.Equal("1", Id(linked));
            // The action name is sent as "Action" with a capital A and the asset as assetid; the
            // zero count afterwards shows the link was removed.
            Assert.Contains("\"Error\":false", site.Post(@"HD\tmassets", Actions + "?Action=delasset&tid=" + ticket + "&assetid=" + asset));
            Assert.Equal("0", Id(linked));
        }

        [Fact]
        public void ClosingWaitsForTheFieldRequiredOnClosing()
        {
            Agent("tmcloser", 606, 607);
            site.Sql("INSERT INTO htbltickettypes (typename, icon) VALUES ('Return of goods', 'rma.png')");
            string type = Id("SELECT MAX(tickettypeid) FROM htbltickettypes");
            site.Sql("INSERT INTO htblcustomfields (name, labeltext, type) VALUES ('RMA number', 'RMA number', 0)");
            string field = Id("SELECT MAX(fieldid) FROM htblcustomfields");
            // requiredOnClosing = 1 makes the RMA number field mandatory only when a ticket of
            // this type is closed.
            site.Sql("INSERT INTO htbltickettypecustomfield (tickettypeid, fieldid, requiredOnClosing) VALUES (" + type + ", " + field + ", 1)");
            // The type and field were inserted straight into the tables, so the caches are cleared
            // as admin before the pages below are asked about them.
            site.Get(@"CONSOLE\admin", "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            string ticket = Ticket("Dock returned broken", "NULL", type);
            string open = Actions + "?action=OpenRequiredFields&ticketid=" + ticket;
            // While the field is still empty, OpenRequiredFields answers with the text True.
            Assert.Equal("True", site.Get(@"HD\tmcloser", open));
            // tmcloser also holds 607, and the frame lets it change state; an agent with only 606
            // gets '0' here instead, as AgentWithoutAssignSelfIsRefusedAndOffered shows.
            Assert.Contains("window.mayChangeState = '1';", site.Get(@"HD\tmcloser", "helpdesk/HelpdeskFrame.aspx?tid=" + ticket));
            // With closing=1, a GET returns the save form. That form marks the empty custom field
            // with the requiredOnClosing class and calls the script check for it.
            string form = site.Get(@"HD\tmcloser", Actions + "?action=savefrmticket&id=" + ticket + "&closing=1");
            Assert.Contains("name=\"cf_" + field + "\" value=\"\" class=\"requiredOnClosing\"", form);
            Assert.Contains("checkRequiredOnClosingFields();", form);
            // Posting state 1 together with a value for cf_<fieldid> fills the field. After that
            // the check turns False and the ticket holds state 1.
            site.Post(@"HD\tmcloser", Actions + "?action=savefrmticket&id=" + ticket + "&closing=1", "tid", ticket, "state", "1", "cf_" + field, "RMA-77");
            Assert.Equal("False", site.Get(@"HD\tmcloser", open));
            Assert.Equal("1", Id("SELECT ticketstateid FROM htblticket WHERE ticketid = " + ticket));
        }

        [Fact]
        public void AgentWithoutAssignSelfIsRefusedAndOffered()
        {
            string owner = Agent("tmowner", 606);
            Agent("tmbystander", 606);
            string ticket = Ticket("Scanner offline", owner);
            // With only 606, assignone refuses with this exact text and leaves the holder in
            // place.
            Assert.Equal("You are not allowed to assign this ticket to yourself", site.Post(@"HD\tmbystander", Actions + "?action=assignone&id=" + ticket));
            Assert.Equal(owner, Id("SELECT agentid FROM htblticket WHERE ticketid = " + ticket));
            string frame = site.Get(@"HD\tmbystander", "helpdesk/HelpdeskFrame.aspx?tid=" + ticket);
            Assert.Contains("window.assignself = false;", frame);
            Assert.Contains("window.mayChangeState = '0';", frame);
        }

        [Fact]
        public void TemplatePickerOpensOnTheCategoryPickedLast()
        {
            site.Sql("INSERT INTO htbltemplatecategories (name) VALUES ('Returns replies')");
            string category = Id("SELECT MAX(categoryid) FROM htbltemplatecategories");
            site.Get(@"CONSOLE\admin", "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            // One client carries the session across both requests, so the category that
            // HelpdeskActions2 stores in the session is the one the picker must preselect.
            using (HttpClient client = site.As(@"CONSOLE\admin"))
            {
                Assert.Equal(HttpStatusCode.OK, client.PostAsync("helpdesk/HelpdeskActions2.aspx?action=templatecategorytosession&cid=" + category, new StringContent("")).Result.StatusCode);
                string picker = client.GetAsync(Actions + "?action=selecttemplate").Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("value=\"" + category + "\" selected=\"selected\"", picker);
            }
        }
    }
}
