/*
 * Drives the helpdesk users actions handler and checks both the JSON answers and the rows in the
 * users, agents, teams and roles tables. The Agent helper creates a user with a matching agent row
 * and returns the agent id. Tests turn that id back into a user id where a dialog is keyed by
 * user. Most calls go through the fixture's Post and Get. The CSV import and the picture upload
 * build multipart bodies with their own client.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The helpdesk users page's actions (part 023, HelpdeskUsersActions.aspx): agents switched on and off, teams
    /// and roles edited, an agent's teams, users added by hand, from the directory, from a CSV and from the ticket's
    /// select-user dialog, a user's picture uploaded.</summary>
    [Collection("site")]
    public class HelpdeskUsersActionsTests
    {
        private const string Admin = @"CONSOLE\admin";
        private const string Users = "configuration/HelpdeskUsers/HelpdeskUsersActions.aspx";
        private readonly SiteFixture site;

        public HelpdeskUsersActionsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Inserts a user in domain CORP whose display name equals its user name, then an agent row
        /// for it, active or not. Returns the agent id, found by joining back through userid. The
        /// name is concatenated into SQL, so it must hold no quote. Reusing a name would add a
        /// second user.
        /// </summary>
        private object Agent(string name, bool active)
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('" + name + "', 'CORP', '" + name + "')");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, " + (active ? 1 : 0) + " FROM htblusers WHERE username = '" + name + "'");
            return site.Sql("SELECT agentid FROM htblagents JOIN htblusers ON htblusers.userid = htblagents.userid WHERE username = '" + name + "'");
        }

        [Fact]
        public void AgentIsSwitchedOffButNotOnWhileNoAgentLicenceIsLeft()
        {
            // Starts active so that switching the agent off is allowed.
            object agent = Agent("switchedagent", true);
            Assert.Contains("\"Error\":false", site.Post(Admin, Users + "?action=agentactivity&id=" + agent + "&active=0"));
            Assert.Equal(false, site.Sql("SELECT active FROM htblagents WHERE agentid = " + agent));
            // Switching back on is refused because no agent licence is left, and active stays
            // false. The test expects no licence to be free in this fixture.
            Assert.Contains("\"Emsg\":\"There are no more agent licenses left.\"", site.Post(Admin, Users + "?action=agentactivity&id=" + agent + "&active=1"));
            Assert.Equal(false, site.Sql("SELECT active FROM htblagents WHERE agentid = " + agent));
        }

        [Fact]
        public void TeamIsRecolouredAndRenamed()
        {
            // The angle brackets check that answers encode the team name.
            site.Post(Admin, Users + "?action=addteam", "teamname", "Field <crew>", "color", "#000000", "typeids", "");
            object team = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'Field <crew>'");
            // The colour answer returns the encoded name and the new colour as one row.
            Assert.Contains("\"AddedRows\":[[\"Field &lt;crew&gt;\",\"#00ff00\"]]", site.Post(Admin, Users + "?action=teamcolor&id=" + team, "color", "#00ff00"));
            // This path spells HelpdeskusersActions with a lower-case u. The action is named in
            // both the query string and the form.
            Assert.Contains("\"AddedRows\":[[\"Field team\"]]", site.Post(Admin, "configuration/HelpdeskUsers/HelpdeskusersActions.aspx?action=tblteams",
                "value", "Field team", "teamid", team.ToString(), "originalvalue", "Field <crew>", "action", "tblteams"));
            // One concatenated string checks the new name and colour in a single query.
            Assert.Equal("Field team #00ff00", site.Sql("SELECT teamname || ' ' || color FROM htblteams WHERE teamid = " + team));
        }

        [Fact]
        public void RoleIsRenamedAndDeletedLeavingItsUsersWithoutRole()
        {
            site.Sql("INSERT INTO tsysroles (name) VALUES ('Night shift')");
            object role = site.Sql("SELECT roleid FROM tsysroles WHERE name = 'Night shift'");
            // Gives the role one permission row, so the delete must clear tsysrolepermissions too.
            site.Sql("INSERT INTO tsysrolepermissions (roleid, permissionid) VALUES (" + role + ", 13)");
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('nightuser', 'CORP', 'Night User', " + role + ")");
            // The role's id is posted under the field name permissionid.
            Assert.Contains("\"AddedRows\":[[\"Late shift\"]]", site.Post(Admin, Users + "?action=tblpermissions", "value", "Late shift", "permissionid", role.ToString()));
            Assert.Contains("<td axis=\"name\">Late shift</td>", site.Get(Admin, "configuration/HelpdeskUsers/Default.aspx"));
            // The delete answer echoes the action and the role id.
            Assert.Contains("\"action\":\"delpermission\",\"permissionid\":" + role, site.Post(Admin, Users + "?action=delpermission", "name", "Late shift", "permissionid", role.ToString()));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysroles WHERE roleid = " + role));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysrolepermissions WHERE roleid = " + role));
            // The user keeps its row but loses its role: roleid becomes NULL, which is read back
            // as DBNull.
            Assert.Equal(System.DBNull.Value, site.Sql("SELECT roleid FROM htblusers WHERE username = 'nightuser'"));
        }

        [Fact]
        public void AgentsTeamsAreChangedInTheDialog()
        {
            site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Printers', '#aa0000'), ('Laptops', '#0000aa')");
            object printers = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'Printers'");
            object laptops = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'Laptops'");
            object agent = Agent("teamagent", true);
            // The team dialog is keyed by the user id, not the agent id.
            object user = site.Sql("SELECT userid FROM htblagents WHERE agentid = " + agent);
            Assert.Contains("id=\"frmchangeteams\"", site.Get(Admin, Users + "?action=changeteams&id=" + user + "&isLoad=true"));
            // teams is a comma list of team ids, and leaders is the subset of those the agent
            // leads.
            string answer = site.Post(Admin, Users + "?action=changeteams&id=" + user, "teams", printers + "," + laptops, "leaders", laptops.ToString());
            // The answer lists the teams as HTML sorted by name, Laptops before Printers, each in
            // its colour.
            Assert.Contains("\"AddedRows\":[[\"<ul><li><span style=\\\"color: #0000aa;\\\">Laptops</span></li><li><span style=\\\"color: #aa0000;\\\">Printers</span></li></ul>\"]]", answer);
            // One row per team: webroleid 2 for the led team and 1 for the other, joined in sorted
            // order as "1 2".
            Assert.Equal("1 2", site.Sql("SELECT GROUP_CONCAT(webroleid, ' ') FROM (SELECT webroleid FROM htblagentteam WHERE agentid = " + agent + " ORDER BY webroleid)"));
        }

        [Fact]
        public void TeamsChangedWhileAMilestoneRunsKeepTheAgentsRole()
        {
            site.Sql("INSERT INTO htblteams (teamname, color) VALUES ('Milestone team', '#00aa00')");
            object team = site.Sql("SELECT teamid FROM htblteams WHERE teamname = 'Milestone team'");
            object agent = Agent("milestoneagent", true);
            object user = site.Sql("SELECT userid FROM htblagents WHERE agentid = " + agent);
            // The agent's own roleid is set to 1, the value the milestone case below expects on
            // the team row.
            site.Sql("UPDATE htblagents SET roleid = 1 WHERE agentid = " + agent);
            // LASTMILESTONE is present in both steps; only adding the MILESTONE row changes the
            // outcome.
            site.Sql("INSERT INTO tblconfig (Configname, Configvalue) VALUES ('LASTMILESTONE', '0')");
            try
            {
                // Without a MILESTONE row no milestone runs, and the leader's role is given.
                Assert.Contains("\"AddedRows\"", site.Post(Admin, Users + "?action=changeteams&id=" + user, "teams", team.ToString(), "leaders", team.ToString()));
                // Here the expected value is an int, unlike the long of the COUNT checks; compared
                // as objects, the types must match.
                Assert.Equal(2, site.Sql("SELECT webroleid FROM htblagentteam WHERE agentid = " + agent));
                // With MILESTONE set, the same post gives webroleid 1 even though the team is
                // still led.
                site.Sql("INSERT INTO tblconfig (Configname, Configvalue) VALUES ('MILESTONE', '1')");
                Assert.Contains("\"AddedRows\"", site.Post(Admin, Users + "?action=changeteams&id=" + user, "teams", team.ToString(), "leaders", team.ToString()));
                Assert.Equal(1, site.Sql("SELECT webroleid FROM htblagentteam WHERE agentid = " + agent));
            }
            finally
            {
                // Removes both config rows so that no later test runs with a milestone.
                site.Sql("DELETE FROM tblconfig WHERE Configname IN ('LASTMILESTONE', 'MILESTONE')");
            }
        }

        [Fact]
        public void UserIsAddedByHand()
        {
            Assert.Contains("id=\"addclientfrm\"", site.Get(Admin, Users + "?action=addclient&isLoad=true"));
            // Every field of the form is posted, most of them empty.
            string answer = site.Post(Admin, Users + "?action=addclient", "name", "Hand Made", "email", "hand@made.test", "picture", "", "description", "",
                "address", "Main street 1", "telephone", "", "mobile", "", "fax", "", "company", "ACME", "department", "", "info", "");
            object user = site.Sql("SELECT userid FROM htblusers WHERE username = 'Hand Made'");
            // A user added by hand lands in domain Local. The username is the posted name, so the
            // fourth cell reads Local\Hand Made.
            Assert.Contains("\"AddedRows\":[[" + user + ",\"Hand Made\",\"hand@made.test\",\"Local\\\\Hand Made\"]]", answer);
            // The user is also stored with the address and company posted above and marked active.
            Assert.Equal("Local|Main street 1|ACME|1", site.Sql("SELECT userdomain || '|' || address || '|' || company || '|' || active FROM htblusers WHERE userid = " + user));
        }

        [Fact]
        public void DirectoryUsersAreAddedAsAgentsInactivePastTheLicences()
        {
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Email, Department) VALUES ('dirpick', 'DIR', 'Dir Pick', 'dir@pick.test', 'Sales')");
            // Each directory user is offered as username|||domain, and the same string is posted
            // back to pick it.
            Assert.Contains("value=\"dirpick|||DIR\"", site.Get(Admin, Users + "?action=addadclients&isLoad=true"));
            string answer = site.Post(Admin, Users + "?action=addadclients", "userSelect", "dirpick|||DIR", "displayUsersSelect", "250");
            object user = site.Sql("SELECT userid FROM htblusers WHERE username = 'dirpick'");
            Assert.Contains("\"AddedRows\":[[" + user + ",\"Dir Pick\",\"dir@pick.test\",\"DIR\\\\dirpick\"]]", answer);
            // Fields such as the department are copied from the directory row.
            Assert.Equal("Sales", site.Sql("SELECT department FROM htblusers WHERE userid = " + user));
            // The user also gets an agent row, left inactive because no licence is free.
            Assert.Equal(false, site.Sql("SELECT active FROM htblagents WHERE userid = " + user));
        }

        [Fact]
        public void UsersAreImportedFromACsvWhoseBadRowIsReported()
        {
            // Three data rows: the second has no name, and the third has a quoted name containing
            // a comma and an empty company.
            string csv = "NAME,EMAIL,COMPANY\r\nCsv One,one@csv.test,ACME\r\n,nobody@csv.test,ACME\r\n\"Two, Csv\",two@csv.test,\r\n";
            using (var client = site.As(Admin))
            {
                var form = new MultipartFormDataContent();
                form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(csv)), "importFile", "users.csv");
                string reply = client.PostAsync(Users + "?action=addcsvusers", form).Result.Content.ReadAsStringAsync().Result;
                // Rows are counted with the header as row 1, so the nameless row is row 3. Two
                // rows save and one fails.
                Assert.Contains("\"success\":2,\"failure\":1,\"rowerrors\":[{\"rowNumber\":3,\"message\":\"The name is empty\"}]", reply);
            }
            // CSV users go to domain Local, and the company column is stored.
            Assert.Equal("Local|ACME", site.Sql("SELECT userdomain || '|' || company FROM htblusers WHERE username = 'Csv One'"));
            Assert.Equal("two@csv.test", site.Sql("SELECT email FROM htblusers WHERE username = 'Two, Csv'"));
            // The import also leaves a clients.xlsx template under the site output.
            Assert.True(File.Exists(Path.Combine(SiteFixture.Root, "out", "site", "templates", "clients.xlsx")));
        }

        [Fact]
        public void UserIsAddedFromTheTicketsSelectUserDialog()
        {
            string dialog = site.Get(Admin, "helpdesk/HelpdeskActions.aspx?action=selectclient&single=1");
            // The dialog's add link points at the users actions with a lower-case helpdeskusers
            // folder.
            Assert.Contains("id=\"addclient\" href=\"/configuration/helpdeskusers/HelpdeskUsersActions.aspx?action=addclient\"", dialog);
            string link = "configuration/helpdeskusers/HelpdeskUsersActions.aspx?action=addclient";
            // Posting only a data field returns the add form instead of saving.
            Assert.Contains("id=\"addclientfrm\"", site.Post(Admin, link, "data", ""));
            // chksm is posted empty along with the fields, and the user is still added.
            string answer = site.Post(Admin, link, "name", "Ticket Caller", "email", "caller@ticket.test", "picture", "", "chksm", "");
            object user = site.Sql("SELECT userid FROM htblusers WHERE username = 'Ticket Caller'");
            Assert.Contains("\"AddedRows\":[[" + user + ",\"Ticket Caller\",\"caller@ticket.test\"", answer);
        }

        [Fact]
        public void UploadedPictureIsStoredAsAThumbnailThatAnAddedUserTakes()
        {
            string frame = site.Get(Admin, Users + "?action=uploadhduserimage&id=");
            Assert.Contains("type=\"file\"", frame);
            Assert.Contains("id=\"btnOK2\"", frame);
            string images = Path.Combine(SiteFixture.Root, "out", "site", "configuration", "images");
            // Lists the files already present so that the new one can be singled out after the
            // upload.
            var before = Directory.Exists(images) ? Directory.GetFiles(images) : new string[0];
            var png = new MemoryStream();
            // A 300 by 150 PNG, twice as wide as it is high.
            using (var bitmap = new System.Drawing.Bitmap(300, 150)) bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            using (var client = site.As(Admin))
            {
                // b=save and rurl travel with the file; the handler redirects back to the page
                // named in rurl.
                var form = new MultipartFormDataContent { { new StringContent("save"), "b" }, { new StringContent("HelpdeskUsersActions.aspx?action=uploadhduserimage&id="), "rurl" } };
                var file = new ByteArrayContent(png.ToArray());
                file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("image/png");
                form.Add(file, "userimage", "me.png");
                var response = client.PostAsync(Users + "?action=uploadhduserimage&id=", form).Result;
                // The redirect goes to rurl with #picturebtn added.
                Assert.EndsWith("HelpdeskUsersActions.aspx?action=uploadhduserimage&id=#picturebtn", response.Headers.Location.ToString());
            }
            // Exactly one new file must appear in the images folder.
            string stored = Directory.GetFiles(images).Except(before).Single();
            // The picture is scaled to 100 by 50, which keeps its 2:1 ratio.
            using (var image = System.Drawing.Image.FromFile(stored)) Assert.Equal(new System.Drawing.Size(100, 50), image.Size);
            // The stored file name is passed as the picture of a new user.
            site.Post(Admin, Users + "?action=addclient", "name", "Pictured User", "email", "pic@user.test", "picture", Path.GetFileName(stored));
            string profile = (string)site.Sql("SELECT profileurl FROM htblusers WHERE username = 'Pictured User'");
            // Adding the user puts a copy under custom/profileurl, under the name stored in
            // profileurl.
            string thumbnail = Path.Combine(SiteFixture.Root, "out", "site", "configuration", "custom", "profileurl", profile);
            Assert.True(File.Exists(thumbnail));
            // Both files are deleted so that later runs do not find a stale image.
            File.Delete(stored);
            File.Delete(thumbnail);
        }

        [Fact]
        public void EmptyNamesAndUsersWhoMayNotChangeUsersAreRefused()
        {
            // A name of only a space counts as empty.
            Assert.Contains("\"Emsg\":\"A name is required.\"", site.Post(Admin, Users + "?action=addlocalclients", "name", " ", "email", "blank@name.test"));
            Assert.Contains("\"Emsg\":\"A team name is required.\"", site.Post(Admin, Users + "?action=tblteams", "value", "", "teamid", "1"));
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('plainviewer', 'CONSOLE', 'Plain Viewer')");
            // The refusal for a user without the right comes back as an Emsg text.
            Assert.Contains("\"Emsg\":\"You are not allowed to change users\"", site.Post(@"CONSOLE\plainviewer", Users + "?action=addclient", "name", "Not Added", "email", "not@added.test"));
            // A query that finds no row comes back as null, not DBNull.
            Assert.Null(site.Sql("SELECT userid FROM htblusers WHERE username = 'Not Added'"));
        }
    }
}
