/*
 * Tests the user tabs and dashboard widgets end to end. Each test adds rows with site.Sql, loads
 * pages with site.Get as the admin account, and checks that the page's HTML holds the added
 * values. The SiteFixture is shared by every test in the "site" collection. Access checks use a
 * client for another account and expect a redirect (302 Found) instead of the page.
 */
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The Azure AD user tabs of part 041 and the dashboard widgets of parts 020 and 055.</summary>
    [Collection("site")]
    public class DirectoryAndWidgetTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public DirectoryAndWidgetTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void AzureAdTabsShowTheUsersPhonesTenantAndPagedSignIns()
        {
            site.Sql("INSERT INTO tblAzureAdTenant (TenantId, TenantName, Type) VALUES ('8f0c1a2b-0000-4000-8000-000000000001', 'Contoso Test', 'AAD')");
            // MAX(AzureAdTenantID) picks the tenant row with the highest id. BusinessPhones holds
            // two comma-separated numbers, and the test checks that the second one is shown, not
            // just the first.
            site.Sql("INSERT INTO tblAzureAdUser (AzureAdTenantID, AzureId, DisplayName, UserPrincipalName, BusinessPhones, MobilePhone) SELECT MAX(AzureAdTenantID), 'u-1', 'Ada Test', 'ada@contoso.test', '+1 555 0101,+1 555 0102', '+1 555 0199' FROM tblAzureAdTenant");
            // The recursive CTE counts i from 1 to 25 and adds one sign-in per minute after the
            // base time, named App1x to App25x, so App25x is the latest. The trailing x keeps
            // "App5x" from matching inside "App25x".
            site.Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 25) INSERT INTO tblAzureAdSignIn (AzureAdUserID, DateTimeUtc, IpAddress, ErrorCode, AppDisplayName) SELECT (SELECT AzureAdUserID FROM tblAzureAdUser WHERE AzureId = 'u-1'), datetime('2026-12-01 00:00:00', '+' || i || ' minutes'), '10.0.0.' || i, 0, 'App' || i || 'x' FROM n");
            string phones = site.Get(Admin, "User/Tabs/AzureAd/Phones.aspx?upn=ada@contoso.test");
            Assert.Contains("+1 555 0102", phones);
            Assert.Contains("+1 555 0199", phones);
            Assert.Contains("Contoso Test", site.Get(Admin, "User/Tabs/AzureAd/Organization.aspx?upn=ada@contoso.test"));
            string first = site.Get(Admin, "User/Tabs/AzureAd/Audit.aspx?upn=ada@contoso.test");
            Assert.Contains("App25x", first);
            // The first page must hold the latest sign-in but not an older one such as App5x,
            // which only appears on page=1.
            Assert.DoesNotContain("App5x", first);
            Assert.Contains("App5x", site.Get(Admin, "User/Tabs/AzureAd/Audit.aspx?upn=ada@contoso.test&page=1"));
            // An account other than admin gets a redirect (302 Found) instead of the tab.
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("User/Tabs/AzureAd/Phones.aspx?upn=ada@contoso.test").Result.StatusCode);
        }

        [Fact]
        public void OnPremisesAdTabsShowTheUserAndTheOffice365TabShowsTheBanner()
        {
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Email, OU, Phone, Mobile) VALUES ('adtest', 'CORP', 'Ad Test User', 'adtest@corp.test', 'OU=Staff,DC=corp', '+32 2 555 0101', '+32 470 555 0102')");
            string general = site.Get(Admin, "User/Tabs/OnPremisesAd/General.aspx?username=adtest&userdomain=CORP");
            Assert.Contains("Ad Test User", general);
            Assert.Contains("adtest@corp.test", general);
            string phones = site.Get(Admin, "User/Tabs/OnPremisesAd/Phones.aspx?username=adtest&userdomain=CORP");
            Assert.Contains("+32 2 555 0101", phones);
            Assert.Contains("+32 470 555 0102", phones);
            Assert.Contains("missing out on additional information", site.Get(Admin, "User/Tabs/Office365/General.aspx?upn=adtest@corp.test"));
            using (var client = site.As(@"CONSOLE\nobody"))
                Assert.Equal(HttpStatusCode.Found, client.GetAsync("User/Tabs/Office365/General.aspx?upn=adtest@corp.test").Result.StatusCode);
        }

        [Fact]
        public void Office365OrganizationPageNamesTheTenantAndShowsTheLicenceBanner()
        {
            site.Sql("INSERT INTO tblOffice365Organization (TenantId, Displayname) VALUES ('5f0c1a2b-0000-4000-8000-000000000002', 'Fabrikam Test')");
            string page = site.Get(Admin, "Software/OrganizationOffice365.aspx?tenantid=5f0c1a2b-0000-4000-8000-000000000002");
            Assert.Contains("Fabrikam Test", page);
            Assert.Contains("missing out on additional information", page);
            // Without a tenantid in the query, the page shows its missing-tenant message.
            Assert.Contains("Missing Tenant ID", site.Get(Admin, "Software/OrganizationOffice365.aspx"));
        }

        [Fact]
        public void WidgetsShowTheirData()
        {
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Widget test report', 'web50widgettest')");
            Assert.Contains("Widget test report", site.Get(Admin, "Widgets/AllReports.aspx?TabControlID=501"));

            site.Sql("INSERT INTO tsysOS (OScode, OSname, Image) VALUES ('10.0.99', 'Widget OS 99', 'win.png')");
            site.Sql("INSERT INTO tblAssets (AssetName, OScode) VALUES ('os pc 1', '10.0.99'), ('os pc 2', '10.0.99')");
            try
            {
                string os = site.Get(Admin, "Widgets/OSOverview.aspx?TabControlID=503");
                Assert.Contains("Widget OS 99", os);
                // After the OS name, within 400 characters, a tag's text must be exactly 2, the
                // count of the two assets added above.
                Assert.Matches(@"Widget OS 99[\s\S]{0,400}>\s*2\s*<", os);
            }
            finally
            {
                // The OS rows are deleted in finally, so they are removed even when an assertion
                // fails.
                site.Sql("DELETE FROM tblAssets WHERE OScode = '10.0.99'");
            }

            // Adds one ticket with ticketstateid 2, resolvecalc 0 and an SLA start 20 minutes from
            // now; the unresolved widget must list it by subject.
            site.Sql("INSERT INTO htblticket (subject, ticketstateid, resolvecalc, slaname, slainitial) VALUES ('Printer on fire', 2, 0, 'Gold', datetime('now', '+20 minutes'))");
            Assert.Contains("Printer on fire", site.Get(Admin, "Widgets/Unresolved.aspx?TabControlID=504"));

            Assert.Contains("Chrome OS Scanning is disabled", site.Get(Admin, "Widgets/ChromeOsOUOverview.aspx?TabControlID=505"));
            Assert.Contains("Microsoft Cloud Service Scanning is disabled", site.Get(Admin, "Widgets/AwsOverview.aspx?TabControlID=506"));
        }
    }
}
