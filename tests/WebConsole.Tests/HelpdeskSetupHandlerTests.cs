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
        private const string Admin = @"CONSOLE\admin";
        private const string Setup = "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx";
        private readonly SiteFixture site;

        public HelpdeskSetupHandlerTests(SiteFixture site)
        {
            this.site = site;
        }

        private string Post(string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            using (var client = site.As(Admin))
            {
                var response = client.PostAsync(path, new FormUrlEncodedContent(form)).Result;
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                return response.Content.ReadAsStringAsync().Result;
            }
        }

        [Fact]
        public void ApiKeyDialogsAddAndEditAKeyThatThePageListsAndDeletes()
        {
            Assert.Contains("id=\"description\"", site.Get(Admin, "configuration/Api/ApiActions.aspx?action=addapikey&isLoad=true"));
            string added = Post("configuration/Api/ApiActions.aspx?action=addapikey", "description", "Importer <7>", "key", "key-7007");
            object keyid = site.Sql("SELECT keyid FROM tblapikeys WHERE [key] = 'key-7007'");
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"\",\"Importer &lt;7&gt;\",\"key-7007\"," + keyid + ",\"\",\"\"]]}", added);

            Assert.Contains("value=\"key-7007\"", site.Get(Admin, "configuration/Api/ApiActions.aspx?action=editapikey&id=" + keyid + "&isLoad=true"));
            string edited = Post("configuration/Api/ApiActions.aspx?action=editapikey&id=" + keyid, "description", "Importer 8", "key", "key-8008");
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[[\"Importer 8\",\"key-8008\"]]}", edited);
            Assert.Contains("key-8008", site.Get(Admin, "configuration/Api/HelpdeskApi.aspx"));

            // The page reads AddedRows before Error: a refusal gives the stored values.
            string refused = Post("configuration/Api/ApiActions.aspx?action=editapikey&id=" + keyid, "description", " ", "key", "key-9");
            Assert.Equal("{\"Error\":true,\"Emsg\":\"A key name and a key are required.\",\"AddedRows\":[[\"Importer 8\",\"key-8008\"]]}", refused);

            // The page's delete link (row keyid) goes to the HelpdeskLicenses spelling of the setup actions.
            Post("configuration/HelpdeskLicenses/HelpdeskSetupActions.aspx?action=deleteapikey", "keyid", keyid.ToString());
            Assert.DoesNotContain("key-8008", site.Get(Admin, "configuration/Api/HelpdeskApi.aspx"));
        }

        [Theory]
        [InlineData("configuration/Api/ApiActions.aspx?action=addapikey", "SELECT COUNT(*) FROM tblapikeys WHERE [key] = 'k-refused'")]
        [InlineData(Setup + "?action=editsetting&field=interfacelinkhostname&type=1", "SELECT COUNT(*) FROM htblsetup WHERE interfacelinkhostname = 'k-refused'")]
        public void AUserWithoutTheConfigurationPermissionIsSentAwayAndNothingChanges(string path, string check)
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) SELECT 'hdsetupguest', 'CONSOLE', 'Guest' WHERE NOT EXISTS (SELECT 1 FROM htblusers WHERE username = 'hdsetupguest')");
            using (var client = site.As(@"CONSOLE\hdsetupguest"))
            {
                var response = client.PostAsync(path, new FormUrlEncodedContent(new Dictionary<string, string>
                    { { "description", "x" }, { "key", "k-refused" }, { "value", "{\"interfacelinkhostname\":\"k-refused\"}" } })).Result;
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            }
            Assert.Equal(0L, site.Sql(check));
        }

        [Fact]
        public void SettingsSaveIntoTheColumnThatTheFieldNamesAndThePageShowsThem()
        {
            try
            {
                Assert.Equal("{\"Error\":false,\"Emsg\":\"\",\"AddedRows\":[]}",
                    Post(Setup + "?action=editsetting&field=clientcc&description=Users may add other CC users&type=2", "value", "{\"clientcc\":\"on\"}"));
                Post(Setup + "?action=editsetting&field=interfacelinkhostname&description=undefined&type=1", "value", "{\"interfacelinkhostname\":\"https://hd.example.test/\"}");
                string page = site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx");
                Assert.Contains("name=\"clientcc\" checked=\"checked\"", page);
                Assert.Contains("https://hd.example.test/", page);

                Post(Setup + "?action=editsetting&field=clientcc&type=2", "value", "{\"clientcc\":\"\"}");
                Assert.Equal(false, site.Sql("SELECT clientcc FROM htblsetup"));
                Assert.Contains("\"Error\":true", Post(Setup + "?action=editsetting&field=nosuchsetting&type=1", "value", "{\"nosuchsetting\":\"1\"}"));
            }
            finally
            {
                site.Sql("UPDATE htblsetup SET clientcc = 0, interfacelinkhostname = ''");
            }
        }

        [Fact]
        public void BusinessHoursSaveAllSevenDaysAndABadTimeIsRefused()
        {
            var fields = new List<string>();
            foreach (string day in new[] { "mon", "tue", "wed", "thu", "fri", "sat", "sun" })
                fields.AddRange(new[] { "hours[business" + day + "]", "7:45", "hours[business" + day + "2]", "16:15", "hours[nowork" + day + "]", day == "sun" ? "1" : "0" });
            try
            {
                Assert.Contains("\"Error\":false", Post(Setup + "?action=setbusinesshours", fields.ToArray()));
                string page = site.Get(Admin, "configuration/HelpdeskSetup/Default.aspx");
                Assert.Matches("id=\"businesssat\"[^>]*value=\"07:45\"", page);
                Assert.Contains("id=\"noworksun\" style=\"margin-top: 1px; margin-left: 5px;\" checked=\"checked\"", page);

                fields[1] = "7:75";
                Assert.Contains("Invalid time format entered.", Post(Setup + "?action=setbusinesshours", fields.ToArray()));
                Assert.Equal(new DateTime(1900, 1, 1, 7, 45, 0), site.Sql("SELECT mon FROM htblbusinesshours"));
            }
            finally
            {
                foreach (string day in new[] { "mon", "tue", "wed", "thu", "fri" })
                    site.Sql("UPDATE htblbusinesshours SET " + day + " = '1900-01-01 08:00:00', " + day + "2 = '1900-01-01 17:00:00'");
                site.Sql("UPDATE htblbusinesshours SET sat = '1900-01-01 00:00:00', sat2 = '1900-01-01 00:00:00', sun = '1900-01-01 00:00:00', sun2 = '1900-01-01 00:00:00', satnot = 1, sunnot = 1");
            }
        }
    }
}
