using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The helpdesk users page's dialogs (part 023), the delete-team and edit-mailbox saves, the cache start page's
    /// refresh (part 048) and the knowledge base's start page (part 034).</summary>
    [Collection("site")]
    public class HelpdeskUsersAndCacheTests
    {
        /// <summary>
        /// Every request here is made as this account, except the cache test's unprivileged viewer.
        /// </summary>
        private const string Admin = @"CONSOLE\admin";
        /// <summary>
        /// Relative to the fixture's base address; the tests GET with isLoad=true to fetch a
        /// dialog's markup and POST without it to save.
        /// </summary>
        private const string Users = "configuration/HelpdeskUsers/HelpdeskUsersActions.aspx";
        private readonly SiteFixture site;

        public HelpdeskUsersAndCacheTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AddedTeamTakesTheUserMadeAgentInactiveWithoutAgentLicences()
        {
            // The add-team dialog must hold exactly one form element; \b keeps longer tag names
            // that start with "form" from counting.
            Assert.Single(Regex.Matches(site.Get(Admin, Users + "?action=addteam&isLoad=true"), "<form\\b"));
            // The reply lists the new row as [name, id], and the id is checked against the one
            // read back by name next.
            string added = site.Post(Admin, Users + "?action=addteam", "teamname", "Printer squad", "color", "#aa0000", "typeids", "");
            object team = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'Printer squad'");
            Assert.Contains("\"AddedRows\":[[\"Printer squad\"," + team + "]]", added);
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('newagent', 'CORP', 'New Agent')");
            object user = site.Sql("SELECT userid FROM htblusers WHERE username = 'newagent'");
            // For a promotion, the select-teams dialog warns that added agents will be inactive,
            // which is the state checked on the agent row at the end.
            Assert.Contains("Any agents you add now will be inactive.", site.Get(Admin, Users + "?action=selectteams&type=promote&uid=" + user + "&isLoad=true"));
            // Posting the chosen team with no leaders echoes one row that pairs the team id, as a
            // string, with an empty leader field.
            string teams = site.Post(Admin, Users + "?action=selectteams&type=promote&uid=" + user, "teams", team.ToString(), "leaders", "");
            Assert.Contains("\"AddedRows\":[[\"" + team + "\",\"\"]]", teams);
            // The role change repeats the team list and reports Emsg as the string "False". After
            // it, the agent row is inactive and linked to exactly that team, counted as 1.
            Assert.Contains("\"Emsg\":\"False\"", site.Post(Admin, Users + "?action=changeuserrole&id=" + user + "&toagent=1", "teams", team.ToString(), "leaders", ""));
            Assert.Equal(false, site.Sql("SELECT active FROM htblagents WHERE userid = " + user));
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM htblagentteam JOIN htblagents ON htblagents.agentid = htblagentteam.agentid WHERE userid = " + user + " AND teamid = " + team));
        }

        [Fact]
        public void DeletedTeamHandsItsTicketsToTheReplacement()
        {
            // Both teams are seeded directly, and only the old one gets a ticket (901) through
            // htblticketteam.
            site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Old desk', '#111111'), ('New desk', '#222222')");
            object old = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'Old desk'");
            object replacement = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'New desk'");
            site.Sql("INSERT INTO htblticketteam (ticketid, teamid) VALUES (901, " + old + ")");
            // The old id goes in both the query string and the form, and newid names the team that
            // takes over its tickets.
            string answer = site.Post(Admin, "configuration/TicketContent/TicketContentActions.aspx?action=delteam&id=" + old, "id", old.ToString(), "newid", replacement.ToString());
            Assert.Contains("\"Error\":false", answer);
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM htblteams WHERE teamid = " + old));
            // ToString on both sides avoids comparing boxed numbers of different integer types,
            // which Assert.Equal on objects would treat as unequal.
            Assert.Equal(replacement.ToString(), site.Sql("SELECT teamid FROM htblticketteam WHERE ticketid = 901").ToString());
        }

        [Fact]
        public void EditedMailboxIsStoredKeepingItsPassword()
        {
            // The seeded account holds the password 'kept', which the edit below must leave in
            // place.
            site.Sql("INSERT INTO htblemailaccounts (displayname, address, incomingmailserver, serverport, passwordincoming) VALUES ('Old box', 'old@box.test', 'pop.box.test', 110, 'kept')");
            // MAX(accountid) is taken as the row just inserted.
            object id = site.Sql("SELECT MAX(accountid) FROM htblemailaccounts");
            // password3 is posted as the mask *****; aliasteller is 1, with the single alias at
            // index 0.
            string answer = site.Post(Admin, "configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=editemailaccount&id=" + id, "displayname2", "Service box",
                "address2", "desk@box.test", "protocol3", "2", "protocol4", "1", "mailserver2", "imap.box.test", "serverport2", "993", "password3", "*****",
                "aliasteller", "1", "aliasemailname0", "Help", "aliasemail0", "help@box.test");
            Assert.Contains("\"Error\":false", answer);
            // Address, server, port and protocol (from protocol3) take the posted values, while
            // passwordincoming is still 'kept' even though ***** was posted.
            Assert.Equal("desk@box.test|imap.box.test|993|2|kept", site.Sql("SELECT address || '|' || incomingmailserver || '|' || serverport || '|' || protocol || '|' || passwordincoming FROM htblemailaccounts WHERE accountid = " + id));
            // The one alias is stored in htblemailaccountaliases under the same account id.
            Assert.Equal("help@box.test", site.Sql("SELECT email FROM htblemailaccountaliases WHERE accountid = " + id));
        }

        [Fact]
        public void RefreshCacheShowsTheChangedItemsOnlyForAUserWhoMayManageTheConfiguration()
        {
            // The page is loaded before the insert, so the later loads show whether it reads a
            // held list rather than the table: the new priority appears only after an admin
            // refresh.
            site.Get(Admin, "configuration/Cache/Priority.aspx");
            site.Sql("INSERT INTO htblpriorities (name, color) VALUES ('Refreshed priority', '#00ff00')");
            // WHERE NOT EXISTS lets the test run again against the same database without adding a
            // second viewer row.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) SELECT 'cacheviewer', 'CONSOLE', 'Viewer' WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'cacheviewer')");
            // The viewer's refresh is answered with a redirect, and the admin page that follows
            // still lacks the new priority, so that refresh changed nothing.
            using (var viewer = site.As(@"CONSOLE\cacheviewer"))
                Assert.Equal(HttpStatusCode.Redirect, viewer.PostAsync("configuration/Cache/CacheActions.aspx?action=refreshcache",
                    new System.Net.Http.FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("type", "Priorities") })).Result.StatusCode);
            Assert.DoesNotContain("Refreshed priority", site.Get(Admin, "configuration/Cache/Priority.aspx"));
            site.Post(Admin, "configuration/Cache/CacheActions.aspx?action=refreshcache", "type", "Priorities");
            Assert.Contains("Refreshed priority", site.Get(Admin, "configuration/Cache/Priority.aspx"));
        }

        [Fact]
        public void KnowledgeBaseStartPageListsEachCategoryWithItsArticles()
        {
            site.Sql("INSERT INTO htblknowledgebasecategories (name) VALUES ('Printing'), ('Remote access')");
            // Adds one article per category, named after it and placed under the category id from
            // the same SELECT.
            site.Sql("INSERT INTO htblknowledgebase (kbcategoryid, name, message, altered) SELECT kbcategoryid, 'Article about ' || name, 'text', '2026-12-01' FROM htblknowledgebasecategories WHERE name IN ('Printing', 'Remote access')");
            object kbid = site.Sql("SELECT MAX(kbid) FROM htblknowledgebase");
            // The category list is refreshed before the start page is read, so the two new
            // categories can appear on it.
            site.Post(Admin, "configuration/Cache/CacheActions.aspx?action=refreshcache", "type", "KBCategories");
            string page = site.Get(Admin, "Knowledgebase/Default.aspx");
            // Printing's heading must be followed directly by a list whose first link is its
            // article; that kbid is matched with \d+ because only the highest id is read above.
            Assert.Matches("<h3>Printing</h3>\\s*<ul>\\s*<li><a href=\"/Knowledgebase/KBArticle.aspx\\?kbid=\\d+\">Article about Printing</a>", page);
            // The Remote access link is checked with the exact highest kbid.
            Assert.Contains("<li><a href=\"/Knowledgebase/KBArticle.aspx?kbid=" + kbid + "\">Article about Remote access</a>", page);
        }
    }
}
