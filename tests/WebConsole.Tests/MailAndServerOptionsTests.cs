/*
 * Exercises the e-mail alert and server option handlers the way the pages do. Each test seeds
 * server, report and mail-group rows, posts the fields a page would post, then reads back both the
 * rendered page and the stored columns. The mail-now test follows the link taken from the rendered
 * page instead of building the URL itself. The server-options test rebuilds the whole form by
 * scraping every input the page renders, so both follow whatever markup the pages emit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The e-mail alerts page's own saves (ServerMailOptions.aspx, a report row's select) and the server options
    /// page (part 033) saved as the browser posts it on a fresh database.</summary>
    [Collection("site")]
    public class MailAndServerOptionsTests
    {
        private const string Admin = @"CONSOLE\admin";
        private const string Alerts = "configuration/Emailalerts/";
        private readonly SiteFixture site;

        public MailAndServerOptionsTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void SmtpSettingsAreSavedReportMailingIsSwitchedOnAndEveryReportIsSentNow()
        {
            // The scan server, the report and its tsysreports row tie the report to SMTPSRV, and
            // the mail-now link later sets SendNow on that row.
            site.Sql("INSERT INTO tsysasservers (servername) VALUES ('SMTPSRV')");
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Mailed now', 'web50mailednow')");
            site.Sql("INSERT INTO tsysreports (Reportquery, Servername, AlertType, ExportType, Overwrite) VALUES ('web50mailednow', 'SMTPSRV', 1, 1, 0)");
            // Saving the SMTP settings must answer exactly this JSON, with an empty Emsg.
            Assert.Equal("{\"Error\":false,\"Emsg\":\"\"}", site.Post(Admin, Alerts + "ServerMailOptions.aspx?action=savemailserver",
                "scanserver", "SMTPSRV", "SMTPserver", "smtp.mail.test", "SMTPFROM", "alerts@mail.test", "SMTPFROMDISPLAY", "Console"));
            // state=1 switches report mailing on, which shows as the checked SendAlertreports box
            // on the page.
            Assert.Contains("\"Error\":false", site.Post(Admin, Alerts + "ServerMailOptions.aspx?action=savereportsetting&state=1", "scanserver", "SMTPSRV"));
            string page = site.Get(Admin, Alerts + "default.aspx?server=SMTPSRV");
            Assert.Contains("id=\"SMTPserver\" value=\"smtp.mail.test\"", page);
            Assert.Contains("id=\"SendAlertreports\" type=\"checkbox\" checked", page);

            // The mail-now link is read from the page markup, HTML-decoded for entities in its
            // query and stripped of its leading slash. Without the slash it resolves below the
            // fixture's base address and not from the host root.
            string mailnow = Regex.Match(page, "href=\"([^\"]*)\" id=\"mailnow\"").Groups[1].Value;
            Assert.Contains("\"Error\":false", site.Post(Admin, WebUtility.HtmlDecode(mailnow).TrimStart('/')));
            Assert.Equal(true, site.Sql("SELECT SendNow FROM tsysreports WHERE Servername = 'SMTPSRV'"));
            // An alert setting for a server that has no row is refused with Error true.
            Assert.Contains("\"Error\":true", site.Post(Admin, Alerts + "ServerMailOptions.aspx?action=savealertsetting&state=1", "scanserver", "NOSUCHSRV"));
        }

        [Fact]
        public void AReportRowsMailGroupIsChangedAsItsSelectPostsTheRow()
        {
            site.Sql("INSERT INTO tsysasservers (servername) VALUES ('GROUPSRV')");
            site.Sql("INSERT INTO tsysmailgroups (Servername, Mailgroup, Members) VALUES ('GROUPSRV', 'Night', 'n@mail.test')");
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Grouped', 'web50grouped')");
            site.Sql("INSERT INTO tsysreports (Reportquery, Servername, AlertType, ExportType, Overwrite) VALUES ('web50grouped', 'GROUPSRV', 1, 1, 0)");
            using (var client = site.As(Admin))
            {
                // Neither the row's fields nor the query string name a server, so the Referer
                // header is the only part of this request that names GROUPSRV.
                client.DefaultRequestHeaders.Referrer = new Uri(site.BaseAddress, Alerts + "default.aspx?server=GROUPSRV");
                // The keys mirror the row's fields, with Mailgroup set to the group seeded above.
                var row = new Dictionary<string, string> { { "Reportquery", "web50grouped" }, { "Reporttitle", "Grouped" }, { "ExportType", "Excel CSV HTML" },
                    { "exporterror", "" }, { "row_id", "web50grouped" }, { "action", "edittsysreports" }, { "Mailgroup", "Night" } };
                Assert.Contains("\"Error\":false", client.PostAsync(Alerts + "Emailactions.aspx?action=edittsysreports", new FormUrlEncodedContent(row)).Result.Content.ReadAsStringAsync().Result);
            }
            Assert.Equal("Night", site.Sql("SELECT Mailgroup FROM tsysreports WHERE Servername = 'GROUPSRV'"));
            // The page then renders Night as the selected option for that row.
            Assert.Contains("<option value=\"Night\" selected>", site.Get(Admin, Alerts + "default.aspx?server=GROUPSRV"));
        }

        [Fact]
        public void TheSeededServersOptionsAreSavedAsTheBrowserPostsThemOnAFreshDatabase()
        {
            // The seeded server is named after this machine, so both the path and the final query
            // use Environment.MachineName.
            string path = "configuration/ServerOptions/Default.aspx?server=" + Uri.EscapeDataString(Environment.MachineName);
            string page = site.Get(Admin, path);
            var form = new List<KeyValuePair<string, string>>();
            // Each input becomes one form pair, as a browser would submit it.
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                // Returns an attribute's decoded value. The leading \s stops a name from matching
                // inside a longer attribute name, and a missing attribute yields "" because a
                // failed match's group value is empty.
                string Attribute(string name) => WebUtility.HtmlDecode(Regex.Match(input.Value, "\\s" + name + "=\"([^\"]*)\"").Groups[1].Value);
                string name = Attribute("name"), value = Attribute("value");
                // && binds before ||, so nameless inputs and unchecked checkboxes are skipped, as
                // a browser leaves them out of a post.
                if (name == "" || Attribute("type") == "checkbox" && !input.Value.Contains("checked")) continue;
                // The page requires a value in each such field; only the proxy's (disabled while the proxy is off) start empty.
                if (Attribute("class").Contains("required") && value == "")
                {
                    Assert.Matches("proxy(Name|Login|Password)$", name);
                    value = "typed";
                }
                // DELEVENTDAYS is matched by its suffix, since control names carry a $-separated
                // prefix, and is changed to 45 so the save is visible in the stored row; every
                // other field keeps its rendered value.
                form.Add(new KeyValuePair<string, string>(name, name.EndsWith("$DELEVENTDAYS") ? "45" : value));
            }
            // The scraped form must carry the listen port 9524, the same value the final query
            // expects back unchanged.
            Assert.Contains(form, x => x.Key.EndsWith("$Listenport") && x.Value == "9524");
            using (var client = site.As(Admin))
                Assert.Equal(HttpStatusCode.OK, client.PostAsync(path, new FormUrlEncodedContent(form)).Result.StatusCode);
            // 45 comes from the edited field, 9524 from the unchanged scrape and typed from the
            // filled proxy name.
            Assert.Equal("45|9524|typed", site.Sql("SELECT DELEVENTDAYS || '|' || Listenport || '|' || ProxyName FROM tsysasservers WHERE servername = '" + Environment.MachineName + "'"));
        }
    }
}
