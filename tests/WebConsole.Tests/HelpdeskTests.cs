/*
 * Checks that several helpdesk and deployment pages show rows inserted straight into the database.
 * Each test writes its own data through the fixture's Sql and reads the page or popup as the admin
 * account. The constructor runs before each test and makes admin an agent, because the calendar
 * test takes the lowest agent id as the event's creator. Ids of new rows are read back with MAX,
 * so each test expects its own insert to hold the highest key. Only the team form test posts; the
 * rest only read.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>Helpdesk pages: the calendar event dialog (part 073), the knowledge-base popups (part 027), the news
    /// widget (part 043) and the deployment security options (part 069).</summary>
    [Collection("site")]
    public class HelpdeskTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public HelpdeskTests(SiteFixture site)
        {
            this.site = site;
            // The NOT EXISTS guard keeps admin from getting a second agent row each time a test
            // constructs the class.
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = 'admin' AND NOT EXISTS (SELECT 1 FROM htblagents WHERE userid = htblusers.userid)");
        }

        [Fact]
        public void CalendarDialogShowsTheStoredEvent()
        {
            // MIN(agentid) picks one agent as the creator, and the constructor makes sure at least
            // one agent exists. With deleted set to 0 the event counts as current.
            site.Sql("INSERT INTO htblschedule (title, description, [date], [enddate], createdby, deleted) SELECT 'Quarterly patch window', 'patch all servers', '2026-12-20 14:00:00', '2026-12-20 16:00:00', MIN(agentid), 0 FROM htblagents");
            object id = site.Sql("SELECT MAX(scheduleid) FROM htblschedule");
            string dialog = site.Get(Admin, "Calendar/CalendarActions.aspx?action=scheduleinfo&id=" + id);
            Assert.Contains("Quarterly patch window", dialog);
            Assert.Contains("patch all servers", dialog);
        }

        [Fact]
        public void KnowledgebaseEditPopupShowsTheArticle()
        {
            site.Sql("INSERT INTO htblknowledgebase (name, message, added, altered) VALUES ('How to reset a printer', 'Hold the reset button', '2026-12-01 10:00:00', '2026-12-02 10:00:00')");
            object kbid = site.Sql("SELECT MAX(kbid) FROM htblknowledgebase");
            string popup = site.Get(Admin, "Knowledgebase/KnowledgebasePageActions.aspx?action=editkbarticle&kbid=" + kbid);
            Assert.Contains("How to reset a printer", popup);
            Assert.Contains("Hold the reset button", popup);
            // The popup must carry the anti-forgery token field for its save form.
            Assert.Contains("__RequestVerificationToken", popup);
        }

        [Fact]
        public void NewsWidgetShowsEnabledNewsWithoutUnsafeMarkup()
        {
            // Two rows: an enabled one that mixes allowed bold markup with a script, and a
            // disabled one that must not appear.
            site.Sql("INSERT INTO htblnews (type, text, enabled) VALUES (2, 'Mail server <b>down</b><script>alert(1)</script>', 1), (1, 'old hidden news', 0)");
            string news = site.Get(Admin, "Widgets/HelpdeskNews.aspx?TabControlID=601");
            // The bold tag arrives as markup while the script does not, so the widget filters
            // markup rather than encoding all of it.
            Assert.Contains("Mail server <b>down</b>", news);
            Assert.DoesNotContain("<script>alert(1)", news);
            Assert.DoesNotContain("old hidden news", news);
        }

        [Fact]
        public void PackageSharesShowTheDefaultShareAndTheLocations()
        {
            // The C# escapes give the SQL two leading backslashes in the share path and one in the
            // account name.
            site.Sql("UPDATE tsysconfig SET DefaultPackageShare = '\\\\deploy01\\packages', DefaultShareUsername = 'CORP\\deploy' WHERE Config = 'LSW'");
            site.Sql("INSERT INTO tsysIPLocations (IPLocation, StartIP, EndIP, Share) VALUES ('Branch Ghent', '10.20.0.1', '10.20.0.254', '\\\\ghent01\\packages')");
            string page = site.Get(Admin, "deployment/PackageShares.aspx");
            Assert.Contains("deploy01", page);
            Assert.Contains("Branch Ghent", page);
        }
    

        [Fact]
        public void MailboxEditPopupShowsTheStoredAccount()
        {
            site.Sql("INSERT INTO htblemailaccounts (displayname, address, incomingmailserver, serverport) VALUES ('Service desk box', 'desk@console.test', 'imap.console.test', 993)");
            object id = site.Sql("SELECT MAX(accountid) FROM htblemailaccounts");
            string popup = site.Get(Admin, "configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=editemailaccount&id=" + id);
            Assert.Contains("desk@console.test", popup);
            Assert.Contains("imap.console.test", popup);
        }
    

        [Fact]
        public void NewTeamFormSavesTheTeam()
        {
            // The form is fetched before the save, but its markup is not checked.
            site.Get(Admin, "configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=newteam");
            // b=save in the query makes the same action save. Only the rows the post leaves behind
            // are checked, not its answer.
            using (var client = site.As(Admin))
                client.PostAsync("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=newteam&b=save",
                    new System.Net.Http.FormUrlEncodedContent(new System.Collections.Generic.Dictionary<string, string> { { "teamname", "Night shift team" }, { "color", "#123456" }, { "typeids", "41,42" } })).Wait();
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM htblteams WHERE teamname = 'Night shift team'"));
            // typeids 41,42 should give one tblitemteams row each, so two rows for the team.
            Assert.Equal(2L, site.Sql("SELECT COUNT(*) FROM tblitemteams WHERE itemteamid = (SELECT teamid FROM htblteams WHERE teamname = 'Night shift team')"));
        }
    

        [Fact]
        public void HelpdeskUsersPageListsTeamsRolesAndUsers()
        {
            site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Second line team', '#00aa00')");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, email) VALUES ('hduser9', 'CONSOLE', 'Helpdesk User Nine', 'nine@console.test')");
            string page = site.Get(Admin, "configuration/HelpdeskUsers/Default.aspx");
            Assert.Contains("Second line team", page);
            // Administrator is expected as a role on the page without this test inserting it.
            Assert.Contains("Administrator", page);
            Assert.Contains("nine@console.test", page);
        }
    

        [Fact]
        public void TicketContentDialogsOfferTheOtherStatesWhenOneIsDeleted()
        {
            // With Waiting for vendor about to be deleted, its dialog must offer Parked state as a
            // replacement.
            site.Sql("INSERT INTO htblticketstates (statename, color) VALUES ('Waiting for vendor', '#aa0000'), ('Parked state', '#00aa00')");
            object id = site.Sql("SELECT ticketstateid FROM htblticketstates WHERE statename = 'Waiting for vendor'");
            string dialog = site.Get(Admin, "configuration/TicketContent/TicketContentActions.aspx?action=delticketstate&id=" + id);
            Assert.Contains("Parked state", dialog);
        }
    }
}
