/*
 * Posts to the handlers behind dashboard tabs, licence keys, configuration, deployment shares and
 * Office 365 organisations, then checks their answers and the rows they leave in the database.
 * Handlers answer with JSON carrying an Error flag, with plain text such as nopermissions or 0, or
 * with bar-separated fields, and each test parses the form it gets. The admin is the login
 * expected to succeed, while other CONSOLE logins check refusals. Tests that change site-wide
 * state undo it in finally blocks, so later tests in the shared fixture are not affected.
 */
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The server halves of the pages' forms and buttons (handlers that no first-commit file holds).</summary>
    [Collection("site")]
    public class HandlerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public HandlerTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void DashboardTabGetsTheAddedWidgetAndGoesWithItsWidgets()
        {
            const string user = @"CONSOLE\tabowner";
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('tabowner', 'CONSOLE', 'Tab Owner')");
            object controlId = site.Sql("SELECT controlid FROM tsyswebwidgets WHERE url = 'Widgets/Unresolved.aspx'");
            // An empty tab name is refused. The next call takes the new tab's id from the third
            // quoted string of the reply.
            Assert.Contains("\"Error\":true", site.Post(user, "AddTabs.aspx", "tabname", ""));
            string tabId = site.Post(user, "AddTabs.aspx", "tabname", "Servers").Split('"')[5];
            // GetWidgets adds the widget to column 2 of the tab and answers fields separated by
            // bars: the new tab-control id first, the title second and the widget's page fifth.
            string added = site.Post(user, "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", controlId.ToString(), "column", "2", "tabID", tabId);
            string[] parts = added.Split('|');
            Assert.Equal("Unresolved tickets", parts[1]);
            // The widget page is opened with that id, and the dashboard draws the widget in a drag
            // container named after it.
            Assert.Contains("id=\"unresolvedtbl" + parts[0] + "\"", site.Get(user, parts[4] + "?TabControlID=" + parts[0]));
            Assert.Contains("id=\"DragControl" + parts[0] + "\"", site.Get(user, "Default.aspx?tabID=" + tabId));
            // Deleting a user's last tab is answered with 0, so a second tab is added first. With
            // two tabs the delete goes through and takes the tab's widgets with it.
            site.Post(user, "AddTabs.aspx", "tabname", "Desktops");
            Assert.NotEqual("0", site.Post(user, "WidgetHandler.ashx", "MethodName", "DeleteTabs", "ID", tabId));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsyswebtabwidgets WHERE tabid = " + tabId));
        }

        [Fact]
        public void GlobalTabTakesWidgetsOnlyFromUsersWithThePermission()
        {
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('plainuser', 'CONSOLE', 'Plain User')");
            site.Sql("INSERT INTO tsyswebtabs (pageid, tabname, globaltabs, taborder) VALUES (0, 'Everyone', 1, 99)");
            object tabId = site.Sql("SELECT MAX(tabid) FROM tsyswebtabs");
            object controlId = site.Sql("SELECT controlid FROM tsyswebwidgets WHERE url = 'Widgets/Unresolved.aspx'");
            // On a global tab, a user without the needed permission gets the literal answer
            // nopermissions, while the admin gets the bar-separated widget row.
            Assert.Equal("nopermissions", site.Post(@"CONSOLE\plainuser", "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", controlId.ToString(), "column", "1", "tabID", tabId.ToString()));
            Assert.Contains("|Unresolved tickets|", site.Post(Admin, "WidgetHandler.ashx", "MethodName", "GetWidgets", "ID", controlId.ToString(), "column", "1", "tabID", tabId.ToString()));
        }

        [Fact]
        public void LicenceKeyIsStoredAndStillRefused()
        {
            try
            {
                // The client library's saveDialog serialises the fields of a fieldset twice, which stored the key as "K,K".
                Assert.DoesNotContain("<fieldset", site.Get(Admin, "configuration/licenseSaveKey.aspx") + site.Get(Admin, "configuration/HelpdeskLicensesActions.aspx?action=addagentlicense"));
                // An empty key is an error, but a key that fails validation is still stored. The
                // answer has Error false with a not valid message, and the key is kept exactly as
                // posted.
                Assert.Contains("\"Error\":true", site.Post(Admin, "configuration/licenseSaveKey.aspx", "license", ""));
                string saved = site.Post(Admin, "configuration/licenseSaveKey.aspx", "license", "KEY-0001-TEST");
                Assert.Contains("\"Error\":false", saved);
                Assert.Contains("not valid", saved);
                Assert.Equal("KEY-0001-TEST", site.Sql("SELECT licensekey FROM tsyslicensekeys"));
                // The stored key then shows as unauthorized on the configuration page, and the
                // validity check answers with an error.
                Assert.Contains("This key is unauthorized.", site.Get(Admin, "configuration/Default.aspx"));
                Assert.Contains("\"Error\":true", site.Post(Admin, "licenseActions.aspx", "action", "isvalidlicense", "license", "KEY-0001-TEST"));
            }
            finally
            {
                // The key is removed and all caches are cleared even when an assert fails, so no
                // later page sees this key.
                site.Sql("DELETE FROM tsyslicensekeys");
                site.Get(Admin, "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            }
        }

        [Fact]
        public void AgentLicenceKeysAreAddedEditedAndDeleted()
        {
            const string actions = "configuration/HelpdeskLicensesActions.aspx?action=";
            // The key goes through add, edit and delete, each checked against tblagentlicenses by
            // the licenseid the add created.
            Assert.Contains("\"Error\":false", site.Post(Admin, actions + "addagentlicense", "license", "AGENT-KEY-1"));
            object id = site.Sql("SELECT licenseid FROM tblagentlicenses WHERE licensekey = 'AGENT-KEY-1'");
            Assert.Contains("AGENT-KEY-1", site.Get(Admin, actions + "editagentlicense&id=" + id));
            site.Post(Admin, actions + "editagentlicense&id=" + id, "license", "AGENT-KEY-2");
            Assert.Equal("AGENT-KEY-2", site.Sql("SELECT licensekey FROM tblagentlicenses WHERE licenseid = " + id));
            // A login other than the admin gets an error from deletekey, and the admin's delete
            // afterwards removes the row.
            Assert.Contains("\"Error\":true", site.Post(@"CONSOLE\plainuser2", actions + "deletekey&id=" + id));
            site.Post(Admin, actions + "deletekey&id=" + id);
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tblagentlicenses WHERE licenseid = " + id));
        }

        [Fact]
        public void AutomaticUpdateCheckIsStored()
        {
            // The value travels in the query string with an empty body, and the Updates flag of
            // the LSW row follows it both ways.
            site.Post(Admin, "configuration/updateConfig.aspx?action=update&description=weekly&value=true");
            Assert.Equal(true, site.Sql("SELECT Updates FROM tsysconfig WHERE Config = 'LSW'"));
            site.Post(Admin, "configuration/updateConfig.aspx?action=update&description=weekly&value=false");
            Assert.Equal(false, site.Sql("SELECT Updates FROM tsysconfig WHERE Config = 'LSW'"));
        }

        [Fact]
        public void AutoUpdateServicesListEachServersLatestStep()
        {
            site.Sql("INSERT INTO tsysasservers (servername, version, Servicelastpolled) VALUES ('UPDSRV4', '11.4.2', '2026-12-01 10:00:00')");
            site.Sql("INSERT INTO tsysautoupdatehistory (Version, Servername, Description, Status, HistoryDate) VALUES ('11.5', 'UPDSRV4', 'Installing', 'Failed', '2026-12-01 11:00:00')");
            string box = site.Get(Admin, "configuration/AutoUpdate/autoUpdateServices.aspx");
            // The row holds the server's name, version and last poll time, then the latest history
            // status, shown in red when Failed.
            Assert.Matches("UPDSRV4</td><td>11.4.2</td><td>2026-12-01 10:00:00</td><td style=\"color: #cc0000\">Failed", box);
        }

        [Fact]
        public void Office365OrganizationIsDeletedOnlyByAUserWhoMayEdit()
        {
            site.Sql("INSERT INTO tblOffice365Organization (TenantId, Displayname) VALUES ('7c1d-tenant', 'Contoso')");
            site.Sql("INSERT INTO tblOffice365User (OrganizationId, UserPrincipalName) SELECT OrganizationId, 'ann@contoso.example' FROM tblOffice365Organization WHERE TenantId = '7c1d-tenant'");
            const string delete = "Software/OrganizationOffice365Actions.aspx?action=DeleteOrganization&tenantId=7c1d-tenant";
            using (var client = site.As(@"CONSOLE\plainuser3"))
            {
                // A login without edit rights gets a 403 whose body still names a RedirectUrl. The
                // admin's delete then removes the organisation and its users.
                var refused = client.PostAsync(delete, null).Result;
                Assert.Equal(403, (int)refused.StatusCode);
                Assert.Contains("RedirectUrl", refused.Content.ReadAsStringAsync().Result);
            }
            site.Post(Admin, delete);
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tblOffice365Organization WHERE TenantId = '7c1d-tenant'"));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tblOffice365User WHERE UserPrincipalName = 'ann@contoso.example'"));
        }

        [Fact]
        public void WebsiteAccessSettingsAreStoredAndShownOnThePage()
        {
            const string actions = "configuration/WebUsers/WebUserActions.aspx?action=";
            string layout = site.Post(Admin, actions + "loginlayout", "name", "loginfootertext", "value", "Property of the IT department");
            // The footer text comes back in the JSON answer, while the same action refuses the
            // setting name roleid.
            Assert.Contains("\"Property of the IT department\"", layout);
            Assert.Contains("\"Error\":true", site.Post(Admin, actions + "loginlayout", "name", "roleid", "value", "1"));
            site.Post(Admin, actions + "setbanner", "showbanner", "1", "banner", "banner.aspx");
            Assert.Contains("value=\"banner.aspx\" selected", site.Get(Admin, "configuration/WebUsers/Default.aspx"));
            // A login other than the admin cannot change the banner, so the stored banner stays
            // banner.aspx.
            Assert.Contains("\"Error\":true", site.Post(@"CONSOLE\plainuser4", actions + "setbanner", "showbanner", "0", "banner", ""));
            Assert.Equal("banner.aspx", site.Sql("SELECT banner FROM tsyswebconfig"));
        }

        [Fact]
        public void WebsiteAccessGroupsLetOnlyTheirMembersIn()
        {
            const string actions = "configuration/WebUsers/WebUserActions.aspx?action=";
            site.Sql("INSERT INTO htblusers (username, userdomain, displayname) VALUES ('member7', 'CONSOLE', 'Member'), ('outsider7', 'CONSOLE', 'Outsider')");
            site.Sql("INSERT INTO tblADGroups (Name) VALUES ('Website group 7')");
            site.Sql("INSERT INTO tblADusers (Username, Userdomain) VALUES ('member7', 'CONSOLE')");
            // Makes member7 a member of the new group, with MAX picking the group and the
            // directory user just inserted.
            site.Sql("INSERT INTO tblADMembership (ADObjectID, ADUserID) SELECT MAX(ADObjectID), (SELECT MAX(ADUserID) FROM tblADusers) FROM tblADGroups");
            object groupId = site.Sql("SELECT MAX(ADObjectID) FROM tblADGroups");
            Assert.Contains("Website group 7", site.Get(Admin, actions + "changewebsiteaccess&includewebsiteaccess=0"));
            // Restricting access with no group is refused. The next post restricts it to the new
            // group, and the admin account is added as a custom entry so the admin is still let
            // in.
            Assert.Contains("\"Error\":true", site.Post(Admin, actions + "changewebsiteaccess&includewebsiteaccess=0"));
            try
            {
                site.Post(Admin, actions + "changewebsiteaccess&includewebsiteaccess=0", "groups", groupId.ToString());
                site.Post(Admin, actions + "addcustomgroup", "groupname", Admin);
                // The member reaches AddTabs.aspx, while the outsider, who is not in the group,
                // gets 403.
                using (var member = site.As(@"CONSOLE\member7"))
                    Assert.Equal(System.Net.HttpStatusCode.OK, member.GetAsync("AddTabs.aspx").Result.StatusCode);
                using (var outsider = site.As(@"CONSOLE\outsider7"))
                    Assert.Equal(System.Net.HttpStatusCode.Forbidden, outsider.GetAsync("AddTabs.aspx").Result.StatusCode);
            }
            finally
            {
                // Access is opened again even when an assert fails, or other users would stay
                // locked out for the remaining tests. Afterwards tsyswebsiteaccess must be empty.
                site.Post(Admin, actions + "clearwebsiteaccess");
            }
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsyswebsiteaccess"));
        }

        [Fact]
        public void PackageShareAndRunModeAreStoredAndShown()
        {
            const string actions = "deployment/PackageShareActions.aspx?action=";
            Assert.Contains("id=\"txtshareusername\"", site.Get(Admin, actions + "editshare"));
            // JSON doubles each backslash of the share path, so the answer holds four leading
            // backslashes and two before deploy, and C# escaping doubles them once more.
            Assert.Contains("\"AddedRows\":[[\"\\\\\\\\pkgsrv\\\\deploy\",\"svc-deploy\"", site.Post(Admin, actions + "editshare", "share", @"\\pkgsrv\deploy", "username", "svc-deploy", "password", ""));
            // The same share posted with a password is answered with an error.
            Assert.Contains("\"Error\":true", site.Post(Admin, actions + "editshare", "share", @"\\pkgsrv\deploy", "username", "svc-deploy", "password", "secret"));
            site.Sql("INSERT INTO tsysIPLocations (IPLocation, StartIP, EndIP) VALUES ('Branch office', '10.1.0.1', '10.1.0.254')");
            object locationId = site.Sql("SELECT MAX(LocationID) FROM tsysIPLocations");
            // The location's own share is stored on its tsysIPLocations row.
            site.Post(Admin, actions + "editShareLocation&locationId=" + locationId, "share", @"\\branchsrv\pkgs", "username", "branch-deploy", "password", "");
            Assert.Equal(@"\\branchsrv\pkgs", site.Sql("SELECT Share FROM tsysIPLocations WHERE LocationID = " + locationId));
            site.Post(Admin, "deployment/DeploymentActions.aspx", "action", "changeRunMode", "runMode", "2");
            string page = site.Get(Admin, "deployment/PackageShares.aspx");
            Assert.Contains(@"\\pkgsrv\deploy", page);
            // Run mode 2 shows as the checked radio button.
            Assert.Contains("value=\"2\" style=\"margin-left: 10px\" checked", page);
        }

        [Fact]
        public void ShortcutInfoListsTheHelpdeskShortcuts()
        {
            site.Sql("INSERT INTO htblshortcuts (shortcutid, effect, [key], code) VALUES (9001, 'Open the next ticket', 'Ctrl+Alt+N', 78)");
            // Caches are cleared after the insert so the list is read with the new shortcut.
            site.Get(Admin, "configuration/Cache/CacheActions.aspx?action=clearallcaches");
            Assert.Contains("<td>Ctrl+Alt+N</td><td>Open the next ticket</td>", site.Get(Admin, "GlobalActions.aspx?action=shortcutinfo"));
        }
    }
}
