/*
 * Drives the helpdesk setup and API key endpoints over HTTP as a logged-in console user, and
 * checks both the JSON answers and the database rows behind them. All tests in the xUnit "site"
 * collection share one SiteFixture. Inserts here are therefore guarded with NOT EXISTS, generated
 * ids are looked up by name, and changed settings are put back in finally blocks. Writes go
 * through the Post helper, which fails the test on any non-200 status; reads use the fixture's Get
 * and Sql. Most answers share one shape: an Error flag, an Emsg text and an AddedRows array that
 * the page reads to draw or redraw rows.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The server halves of the helpdesk setup page (part 086) and the API keys page (part 005):
    /// HelpdeskSetupActions.aspx, ShowDays.aspx and ApiActions.aspx, posted as the pages' scripts and dialogs post.</summary>
    [Collection("site")]
    public class HelpdeskSetupHandlerTests
    {
        /// <summary>
        /// The account every request runs as unless a test switches user. The verbatim string keeps
        /// the single backslash between domain and name.
        /// </summary>
        private const string Admin = @"CONSOLE\admin";
        /// <summary>
        /// Path of the setup actions handler. Tests append ?action=..., and for dialogs they add
        /// isLoad=true to fetch the form instead of saving it.
        /// </summary>
        private const string Setup = "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx";
        private readonly SiteFixture site;

        public HelpdeskSetupHandlerTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Builds a form body from alternating name and value arguments, posts it as the admin
        /// account and returns the body text. A list keeps field order and allows repeated names,
        /// which a dictionary would not. An odd number of arguments makes the last name read past
        /// the end of the array and throw. Blocking on .Result keeps the tests synchronous.
        /// </summary>
        private string Post(string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Example: ("id", "77", "code", "38") gives the pairs id=77 and code=38.
            for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            // The client is disposed after each call, so every post uses a freshly created client
            // for the admin account.
            using (var client = site.As(Admin))
            {
                var response = client.PostAsync(path, new FormUrlEncodedContent(form)).Result;
                // Refusals still come back as 200 with Error set in the JSON, as the refused edit
                // below shows. A non-200 here therefore means the handler failed or redirected.
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        [Fact]
        public void ApiKeyDialogsAddAndEditAKeyThatThePageListsAndDeletes()
        {
            // With isLoad=true the action returns the dialog markup, checked here by its
            // description input, and nothing is saved.
            Assert.Contains("id=\"description\"", site.Get(Admin, "configuration/Api/ApiActions.aspx?action=addapikey&isLoad=true"));
            // The angle brackets in the description check that the answer HTML-encodes user text.
            string added = Post("configuration/Api/ApiActions.aspx?action=addapikey", "description", "Importer <7>", "key", "key-7007");
            // The generated key id is read back by its key value so that the expected JSON can
            // include it.
            object keyid = site.Sql("SELECT keyid FROM tblapikeys WHERE [key] = 'key-7007'");
            // The added row has six cells. The description, key and id sit in the second, third
            // and fourth; the rest are empty.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"\",\"Importer &lt;7&gt;\",\"key-7007\"," + keyid + ",\"\",\"\"]]}", added);

            // Loading the edit dialog with the id shows the stored key as its input value.
            Assert.Contains("value=\"key-7007\"", site.Get(Admin, "configuration/Api/ApiActions.aspx?action=editapikey&id=" + keyid + "&isLoad=true"));
            string edited = Post("configuration/Api/ApiActions.aspx?action=editapikey&id=" + keyid, "description", "Importer 8", "key", "key-8008");
            // The edit answer carries only the two editable cells, not the six-cell row of the add
            // answer.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"Importer 8\",\"key-8008\"]]}", edited);
            Assert.Contains("key-8008", site.Get(Admin, "configuration/Api/HelpdeskApi.aspx"));

            // The page reads AddedRows before Error: a refusal gives the stored values.
            string refused = Post("configuration/Api/ApiActions.aspx?action=editapikey&id=" + keyid, "description", " ", "key", "key-9");
            Assert.Equal("{\"Error\":true,\"Emsg\":\"A key name and a key are required.\",\"AddedRows\":[[\"Importer 8\",\"key-8008\"]]}", refused);

            // The page's delete link (row keyid) goes to the HelpdeskLicenses spelling of the setup actions.
            Post("configuration/HelpdeskLicenses/HelpdeskSetupActions.aspx?action=deleteapikey", "keyid", keyid.ToString());
            // The keys page no longer listing the key confirms the delete through the page, not
            // only the table.
            Assert.DoesNotContain("key-8008", site.Get(Admin, "configuration/Api/HelpdeskApi.aspx"));
        }

        /// <summary>
        /// Runs once per handler as a user without the configuration permission. Each post carries
        /// the fields of both handlers, so the same body would make a change if it were accepted.
        /// </summary>
        [Theory]
        [InlineData("configuration/Api/ApiActions.aspx?action=addapikey", "SELECT COUNT(*) FROM tblapikeys WHERE [key] = 'k-refused'")]
        [InlineData(Setup + "?action=editsetting&field=interfacelinkhostname&type=1", "SELECT COUNT(*) FROM htblsetup WHERE interfacelinkhostname = 'k-refused'")]
        public void AUserWithoutTheConfigurationPermissionIsSentAwayAndNothingChanges(string path, string check)
        {
            // The guard keeps the insert from repeating when the other data row of this theory has
            // already created the user.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) SELECT 'hdsetupguest', 'CONSOLE', 'Guest' WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'hdsetupguest')");
            using (var client = site.As(@"CONSOLE\hdsetupguest"))
            {
                var response = client.PostAsync(path, new FormUrlEncodedContent(new Dictionary<string, string>
                    { { "description", "x" }, { "key", "k-refused" }, { "value", "{\"interfacelinkhostname\":\"k-refused\"}" } })).Result;
                // A refused user gets a redirect (302 Found) instead of a JSON error. This test
                // therefore posts directly, because Post demands 200.
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            }
            // The check counts rows holding k-refused, so 0 shows the refused request wrote
            // nothing. The assertion expects COUNT(*) to come back as a long.
            Assert.Equal(0L, site.Sql(check));
        }

        [Fact]
        public void SettingsSaveIntoTheColumnThatTheFieldNamesAndThePageShowsThem()
        {
            // The setup row is shared with every other test, so the finally block puts both
            // settings back whatever the assertions do.
            try
            {
                // The field, description and type go in the query string. The value is a JSON
                // object keyed by the same field name; this checkbox setting is posted with type
                // 2.
                Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}",
                    Post(Setup + "?action=editsetting&field=clientcc&description=Users may add other CC users&type=2", "value", "{\"clientcc\":\"on\"}"));
                // The literal description "undefined" does not stop the save; the page read next
                // shows the stored host name.
                Post(Setup + "?action=editsetting&field=interfacelinkhostname&description=undefined&type=1", "value", "{\"interfacelinkhostname\":\"https://hd.example.test/\"}");
                string page = site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx");
                // The page renders the saved checkbox setting as checked.
                Assert.Contains("name=\"clientcc\" checked=\"checked\"", page);
                Assert.Contains("https://hd.example.test/", page);

                // An empty string for the checkbox setting stores false, which is read back as a
                // bool.
                Post(Setup + "?action=editsetting&field=clientcc&type=2", "value", "{\"clientcc\":\"\"}");
                Assert.Equal(false, site.Sql("SELECT clientcc FROM htblsetup"));
                // A field that names no setup column is refused with Error true instead of being
                // saved.
                Assert.Contains("\"Error\":true", Post(Setup + "?action=editsetting&field=nosuchsetting&type=1", "value", "{\"nosuchsetting\":\"1\"}"));
            }
            finally
            {
                // Puts back the two values this test changed, so that later tests see the same
                // setup.
                site.Sql("UPDATE htblsetup SET clientcc = 0, interfacelinkhostname = ''");
            }
        }

        [Fact]
        public void BusinessHoursSaveAllSevenDaysAndABadTimeIsRefused()
        {
            // Builds the business-hours form. For each day there is a start, an end and a no-work
            // flag, 21 pairs in all, keyed hours[business<day>], hours[business<day>2] and
            // hours[nowork<day>].
            var fields = new List<string>();
            foreach (string day in new[] { "mon", "tue", "wed", "thu", "fri", "sat", "sun" })
                fields.AddRange(new[] { "hours[business" + day + "]", "7:45", "hours[business" + day + "2]", "16:15", "hours[nowork" + day + "]", day == "sun" ? "1" : "0" });
            try
            {
                Assert.Contains("\"Error\":false", Post(Setup + "?action=setbusinesshours", fields.ToArray()));
                string page = site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx");
                // The unpadded 7:45 comes back padded as 07:45 on the page, checked here for
                // Saturday.
                Assert.Matches("id=\"businesssat\"[^>]*value=\"07:45\"", page);
                Assert.Contains("id=\"noworksun\" style=\"margin-top: 1px; margin-left: 5px;\" checked=\"checked\"", page);

                // Index 1 is the value of the first pair, Monday's start time, and 75 minutes is
                // out of range.
                fields[1] = "7:75";
                Assert.Contains("Invalid time format entered.", Post(Setup + "?action=setbusinesshours", fields.ToArray()));
                // Monday still holds the time saved above, so the whole save is refused, not only
                // the bad day. The time is stored as a datetime on the fixed base date the
                // expected value uses.
                Assert.Equal(new DateTime(1900, 1, 1, 7, 45, 0), site.Sql("SELECT mon FROM htblbusinesshours"));
            }
            finally
            {
                // Resets weekday hours to fixed values, and the weekend to zero times flagged as
                // no-work through satnot and sunnot, so that later tests do not see this test's
                // hours.
                foreach (string day in new[] { "mon", "tue", "wed", "thu", "fri" })
                    site.Sql("UPDATE htblbusinesshours SET " + day + " = '1900-01-01 08:00:00', " + day + "2 = '1900-01-01 17:00:00'");
                site.Sql("UPDATE htblbusinesshours SET sat = '1900-01-01 00:00:00', sat2 = '1900-01-01 00:00:00', sun = '1900-01-01 00:00:00', sun2 = '1900-01-01 00:00:00', satnot = 1, sunnot = 1");
            }
        }

        /// <summary>
        /// Each row gives an add action, the form field it posts, its value, a COUNT query over the
        /// table it should grow, and a fragment expected in the answer's new row. Values starting
        /// with ( are SQL subqueries resolved to ids before posting, because those ids are
        /// generated.
        /// </summary>
        [Theory]
        [InlineData("addsla", "name", "Gold support", "SELECT COUNT(*) FROM htblsla WHERE name = 'Gold support' AND enabled = 1", "\"Gold support\",")]
        [InlineData("addscheduletype", "name", "Training day", "SELECT COUNT(*) FROM htblscheduletypes WHERE name = 'Training day' AND isdefault = 0", "\"Training day\",")]
        [InlineData("addagentexclusion", "agentid", "(SELECT agentid FROM htblagents WHERE userid = (SELECT userid FROM htblusers WHERE username = 'hdsetupagent'))", "SELECT COUNT(*) FROM htblassignexclusions WHERE type = 1", "\"Setup Agent\"")]
        [InlineData("addexclusion", "exclusion", "2_(SELECT teamid FROM htblteams WHERE teamname = 'Setup team')", "SELECT COUNT(*) FROM htblassignexclusions WHERE type = 2", "\"Agent team\",\"Setup team\"")]
        [InlineData("addshownrelations", "relationtypeid", "(SELECT RelationTypeID FROM tsysAssetRelationTypes WHERE Name = 'Setup owner')", "SELECT COUNT(*) FROM htblshownclientrelations", "\"Setup owner\"")]
        public void AddDialogsGiveTheirFormSaveItAndAnswerTheNewRow(string action, string field, string value, string check, string cell)
        {
            // Creates the agent, team and relation type that three of the rows look up by name.
            // The guards keep each insert single across the five runs.
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) SELECT 'hdsetupagent', 'CONSOLE', 'Setup Agent' WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'hdsetupagent')");
            site.Sql("INSERT INTO htblagents (userid, active) SELECT userid, 1 FROM htblusers WHERE username = 'hdsetupagent' AND userid NOT IN (SELECT userid FROM htblagents)");
            site.Sql("INSERT INTO htblteams (teamname) SELECT 'Setup team' WHERE NOT EXISTS (SELECT 1 FROM htblteams WHERE teamname = 'Setup team')");
            site.Sql("INSERT INTO tsysAssetRelationTypes (Name, RelationTypeIcon10) SELECT 'Setup owner', 'user.png' WHERE NOT EXISTS (SELECT 1 FROM tsysAssetRelationTypes WHERE Name = 'Setup owner')");
            // Example: for addagentexclusion the subquery becomes the agent's id, which is then
            // posted as agentid.
            if (value.StartsWith("(")) value = site.Sql("SELECT " + value).ToString();
            else if (value.StartsWith("2_(")) value = "2_" + site.Sql("SELECT " + value.Substring(2));
            // Each add dialog's form id is the action name followed by frm.
            Assert.Contains("<form id=\"" + action + "frm\"", site.Get(Admin, Setup + "?action=" + action + "&isLoad=true"));
            // Counting before the post lets the check tolerate rows left by other tests.
            long before = (long)site.Sql(check);
            string answer = Post(Setup + "?action=" + action, field, value);
            Assert.StartsWith("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[", answer);
            Assert.Contains(cell, answer);
            // Exactly one row more, so the add saved once and made no duplicate.
            Assert.Equal(before + 1, site.Sql(check));
        }

        /// <summary>
        /// Each row inserts a throwaway row, then posts its key under the field name the delete
        /// link sends (axis). For exclusions that name differs from the column name.
        /// </summary>
        [Theory]
        [InlineData("deletesla", "slaid", "INSERT INTO htblsla (name) VALUES ('sla to delete')", "htblsla", "slaid")]
        [InlineData("deleteexclusion", "exclusionid", "INSERT INTO htblassignexclusions (type, typeid) VALUES (4, 909)", "htblassignexclusions", "assignexclusionid")]
        [InlineData("deletedisplayrelation", "relationtypeid", "INSERT INTO htblshownclientrelations (RelationTypeID) VALUES (9090)", "htblshownclientrelations", "RelationTypeID")]
        public void DeleteLinksRemoveTheRowThatTheirHiddenKeyNames(string action, string axis, string insert, string table, string key)
        {
            site.Sql(insert);
            // MAX picks the row just inserted, which is expected to have the highest key. For
            // htblshownclientrelations the key is the inserted RelationTypeID itself.
            object id = site.Sql("SELECT MAX(" + key + ") FROM " + table);
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}", Post(Setup + "?action=" + action, axis, id.ToString()));
            // Only the row with that key is checked; other rows in the table are left as they are.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM " + table + " WHERE " + key + " = " + id));
        }

        [Fact]
        public void SlaTimesTargetsOrderAndTableEditsSaveAndAShorterResolveTimeIsRefused()
        {
            // The name is what the SLA is found by below. The hours field is posted with it but is
            // not checked.
            string added = Post(Setup + "?action=addsla", "name", "Timed SLA", "hours", "1");
            object slaid = site.Sql("SELECT slaid FROM htblsla WHERE name = 'Timed SLA'");
            // Each set of times is days, hours and minutes: the first is 0d 4h 30m and the second
            // 2d 0h 0m. The SLA id travels as a form field.
            Assert.Contains("\"Error\":false", Post(Setup + "?action=editslatimes", "id", slaid.ToString(), "day1", "0", "hour1", "4", "minute1", "30", "day2", "2", "hour2", "0", "minute2", "0"));
            // Here the first set is 3 days and the second 1 day, so the second is shorter and the
            // save is refused.
            string refused = Post(Setup + "?action=editslatimes", "id", slaid.ToString(), "day1", "3", "hour1", "0", "minute1", "0", "day2", "1", "hour2", "0", "minute2", "0");
            // AddedRows holds the six numbers from the previous save, 0,4,30,2,0,0, rather than
            // the refused ones.
            Assert.Equal("{\"Error\":true,\"Emsg\":\"The resolve time can't be shorter than the initial response time.\",\"AddedRows\":[[0,4,30,2,0,0]]}", refused);

            site.Sql("INSERT INTO htblpriorities (name) VALUES ('Urgent for SLA')");
            object prio = site.Sql("SELECT priorityid FROM htblpriorities WHERE name = 'Urgent for SLA'");
            // The prios field is a list of priority ids; one id is sent here.
            Post(Setup + "?action=editslaprios", "id", slaid.ToString(), "prios", prio.ToString());
            // Companies are numbered fields starting at 1, and teller gives their count, 2 here.
            Post(Setup + "?action=editslacompanies", "id", slaid.ToString(), "companies[1]", "Contoso Ltd", "companies[2]", "Fabrikam", "teller", "2");
            // The targets fragment reflects the priority and companies saved above, keyed by the
            // SLA id.
            string targets = site.Get(Admin, Setup + "?action=getslatargets&id=" + slaid);
            Assert.Contains("data-slaid=\"" + slaid + "\"", targets);
            Assert.Contains("class=\"allslatypes\" id=\"allslatypes" + slaid + "\" checked=\"checked\"", targets);
            Assert.Contains("class=\"slaprio\" data-id=\"" + prio + "\" id=\"slaprio" + slaid + "_" + prio + "\" checked=\"checked\"", targets);
            Assert.Contains("value=\"Fabrikam\"", targets);

            // The table's inline edit posts the new value together with the old one, and the
            // answer echoes the new name.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"Timed SLA v2\"]]}", Post(Setup + "?action=tblslas", "value", "Timed SLA v2", "slaid", slaid.ToString(), "originalvalue", "Timed SLA"));
            // The same action also takes slaenable; 0 disables the SLA, which is checked below.
            Post(Setup + "?action=tblslas", "slaenable", "0", "slaid", slaid.ToString(), "name", "Timed SLA v2");
            // ids is the new order. A single id is placed first, at sort order 0.
            Post(Setup + "?action=slasort", "ids", slaid.ToString());
            // ToString on both sides keeps the check independent of the numeric type Sql returns.
            Assert.Equal("0", site.Sql("SELECT sortorder FROM htblsla WHERE slaid = " + slaid).ToString());
            Assert.Equal(false, site.Sql("SELECT enabled FROM htblsla WHERE slaid = " + slaid));
            Assert.Contains("Timed SLA v2", site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx"));
        }

        [Fact]
        public void DeletingAnEventTypeMovesItsEventsAndTheDefaultTypeStays()
        {
            // Two non-default types. The event below belongs to Leave type, so deleting that type
            // must move it.
            site.Sql("INSERT INTO htblscheduletypes (name, color, isdefault) VALUES ('Meeting type', '#00ff00', 0), ('Leave type', '#ff0000', 0)");
            object meeting = site.Sql("SELECT typeid FROM htblscheduletypes WHERE name = 'Meeting type'"), leave = site.Sql("SELECT typeid FROM htblscheduletypes WHERE name = 'Leave type'");
            site.Sql("INSERT INTO htblschedule (title, typeid) VALUES ('Setup event', " + leave + ")");
            // Making Meeting type the default sets up the refusal at the end. It also makes
            // Meeting type the preselected target in the delete dialog.
            Post(Setup + "?action=setscheduletypedefault", "id", meeting.ToString());
            // The colour goes in the form and the id in the query string.
            Post(Setup + "?action=scheduletypecolor&id=" + leave, "color", "#123456");
            Assert.Contains("background-color: #123456", site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx"));

            // The delete dialog loads with the default type selected as the type that receives the
            // events.
            Assert.Contains("selected=\"selected\">Meeting type", site.Get(Admin, Setup + "?action=deletescheduletype&id=" + leave + "&isLoad=true"));
            // newid names the type that takes over the deleted type's events.
            Assert.Contains("\"Error\":false", Post(Setup + "?action=deletescheduletype&id=" + leave, "id", leave.ToString(), "newid", meeting.ToString()));
            Assert.Equal(meeting.ToString(), site.Sql("SELECT typeid FROM htblschedule WHERE title = 'Setup event'").ToString());
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM htblscheduletypes WHERE typeid = " + leave));

            // Deleting the default type is refused, and its row stays.
            Assert.Contains("The default event type can't be deleted.", Post(Setup + "?action=deletescheduletype&id=" + meeting, "id", meeting.ToString()));
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM htblscheduletypes WHERE typeid = " + meeting));
        }

        [Fact]
        public void AShortcutKeyShowsOnThePageAtOnce()
        {
            // Shortcut 77 is inserted only once; the guard keeps repeated runs from inserting the
            // id twice.
            site.Sql("INSERT INTO htblshortcuts (shortcutid, effect, [key], code) SELECT 77, 'Open next ticket', 'n', 78 WHERE NOT EXISTS (SELECT 1 FROM htblshortcuts WHERE shortcutid = 77)");
            // The page is drawn once before the edit, so the next load shows the edit appears
            // without waiting.
            site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx");
            // The key is posted as the up-arrow HTML entity with key code 38, and the page shows
            // it in that same entity form.
            Post(Setup + "?action=editshortcut", "id", "77", "code", "38", "key", "&uarr;");
            Assert.Contains("data-id=\"77\" value=\"&uarr;\" data-code=\"38\"", site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx"));
        }

        [Fact]
        public void ShowDaysListsTheBusinessDaysOfTheZone()
        {
            // Expects zone 2 to list Monday as 08:00 to 17:00 and Sunday as no workday.
            string days = site.Get(Admin, "configuration/HelpdeskSetup/ShowDays.aspx?action=get&zoneid=2");
            Assert.Contains("<li><b>Monday:</b> 08:00 - 17:00</li>", days);
            Assert.Contains("<li><b>Sunday:</b> Not a workday</li>", days);
        }
    }
}
