/*
 * Drives the e-mail alert handlers and the custom OID scanning handlers over HTTP as the admin,
 * and checks both their JSON answers and the database rows they leave behind. Each test sets up
 * rows with site.Sql and calls a handler through Post. It then reads the result with Error and
 * FirstRow, or with more SQL. Post can send a Referer, from which a handler takes the server of
 * the calling page. All the mail rows hang on the scanning server MAILSRV, which the constructor
 * makes sure of. The OID tests create targets through AddTarget and expect every change to them to
 * be refused.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The server halves of the e-mail alerts page (part 054: Emailactions.aspx, Mailreports.aspx) and of the
    /// custom OID scanning pages (part 038: CustomOidScanningActions.aspx).</summary>
    [Collection("site")]
    public class AlertAndOidHandlerTests
    {
        /// <summary>
        /// Every request of this class runs as this account, through site.As in Post and site.Get
        /// elsewhere.
        /// </summary>
        private const string Admin = @"CONSOLE\admin";
        /// <summary>
        /// Path prefix of the alert pages, relative to the site's base address.
        /// </summary>
        private const string Alerts = "configuration/Emailalerts/";
        private readonly SiteFixture site;

        public AlertAndOidHandlerTests(SiteFixture site)
        {
            this.site = site;
            // xUnit builds a new instance for each test, so the NOT EXISTS guard keeps MAILSRV to
            // a single row however many tests run; without it the count checks on tsysmailgroups
            // would still work, but the server table would grow with every test.
            site.Sql("INSERT INTO tsysasservers (servername) SELECT 'MAILSRV' WHERE NOT EXISTS (SELECT 1 FROM tsysasservers WHERE servername = 'MAILSRV')");
        }

        /// <summary>
        /// Sends the form URL-encoded as the admin and blocks on .Result for the body text. A
        /// referrer, if given, is made absolute against the base address and sent as the Referer
        /// header; the handlers that name no server read it to learn which server the calling page
        /// shows.
        /// </summary>
        private string Post(string path, Dictionary<string, string> form, string referrer = null)
        {
            using (var client = site.As(Admin))
            {
                if (referrer != null) client.DefaultRequestHeaders.Referrer = new Uri(site.BaseAddress, referrer);
                return client.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
            }
        }

        /// <summary>
        /// Asserting the flag's presence first makes an HTML error page or a broken answer fail
        /// here instead of passing as "no error"; only then is true or false returned.
        /// </summary>
        private static bool Error(string answer)
        {
            Assert.Matches("\"Error\":(true|false)", answer);
            return answer.Contains("\"Error\":true");
        }

        // The answer's first added row, its values as text (the tests' values hold no comma or quote).
        private static string[] FirstRow(string answer)
        {
            // Captures everything between "AddedRows":[[ and the first ]. For example,
            // {"AddedRows":[[12,"Night shift","x"]]} gives 12,"Night shift","x", which the next
            // line turns into ["12","Night shift","x"]. An answer without added rows yields a
            // single empty string.
            string row = Regex.Match(answer, "\"AddedRows\":\\[\\[([^\\]]*)\\]").Groups[1].Value;
            return row.Split(',').Select(value => value.Trim('"')).ToArray();
        }

        [Fact]
        public void MailgroupsAreAddedRenamedAndDeletedAndANamelessOneIsRefused()
        {
            string added = Post(Alerts + "Emailactions.aspx?action=addmailgroup",
                new Dictionary<string, string> { { "Mailgroup", "Night shift" }, { "Members", "a@b.test" }, { "servername", "MAILSRV" } });
            Assert.False(Error(added));
            // The first cell is the new group's id, which the rename and the delete below use.
            string id = FirstRow(added)[0];
            Assert.Equal("Night shift", FirstRow(added)[1]);
            Assert.Contains("Night shift", site.Get(Admin, Alerts + "default.aspx?server=MAILSRV"));

            // A name made only of a space is treated as empty. The count that follows, still 1,
            // shows that the refused add stored nothing.
            string refused = Post(Alerts + "Emailactions.aspx?action=addmailgroup", new Dictionary<string, string> { { "Mailgroup", " " }, { "servername", "MAILSRV" } });
            Assert.True(Error(refused));
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM tsysmailgroups WHERE Servername = 'MAILSRV'"));

            // A cell edit posts the row's other cells: here the members, so the name is what changed.
            site.Sql("INSERT INTO tsyseventalerts (Servername, Alertname, Mailgroup) VALUES ('MAILSRV', 'Disk full', 'Night shift')");
            // Besides renaming the group, the edit has to carry the new name into the event alert
            // inserted just above, which refers to the group by its text; the second assertion
            // checks this.
            string renamed = Post(Alerts + "Emailactions.aspx?action=edittsysmailgroups",
                new Dictionary<string, string> { { "MailgroupID", id }, { "Members", "a@b.test" }, { "value", "Day shift" } });
            Assert.Equal("Day shift", FirstRow(renamed)[0]);
            Assert.Equal("Day shift", site.Sql("SELECT Mailgroup FROM tsyseventalerts WHERE Alertname = 'Disk full'"));

            // The delete's answer echoes the action and the deleted group's current name, so the
            // rename must already be stored.
            string deleted = Post(Alerts + "Emailactions.aspx?action=deltsysMailgroups", new Dictionary<string, string> { { "MailgroupID", id } });
            Assert.Equal("deltsysMailgroups", Regex.Match(deleted, "\"action\":\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal("Day shift", Regex.Match(deleted, "\"Mailgroup\":\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysmailgroups WHERE Servername = 'MAILSRV'"));
        }

        [Fact]
        public void AddedReportIsShownScheduledAndQueuedToBeSent()
        {
            // The report and the schedule are inserted directly; the schedule's id is read back
            // because the link call names it in its query.
            site.Sql("INSERT INTO report (ReportTitle, Reportquery) VALUES ('Low disk space', 'web50lowdisk')");
            site.Sql("INSERT INTO tsystimeschedules (ScheduleName) VALUES ('Every monday')");
            object schedule = site.Sql("SELECT TimeScheduleID FROM tsystimeschedules WHERE ScheduleName = 'Every monday'");
            // The isLoad GET draws the picker of reports that can be added, so the new report has
            // to be listed there.
            Assert.Contains("Low disk space", site.Get(Admin, Alerts + "Mailreports.aspx?servername=MAILSRV&isLoad=true"));

            string added = Post(Alerts + "Mailreports.aspx?servername=MAILSRV", new Dictionary<string, string> { { "reportquery", "web50lowdisk" } });
            Assert.False(Error(added));
            Assert.Equal("Low disk space", FirstRow(added)[1]);
            // A second add of the same report for the same server is refused.
            string again = Post(Alerts + "Mailreports.aspx?servername=MAILSRV", new Dictionary<string, string> { { "reportquery", "web50lowdisk" } });
            Assert.True(Error(again));

            string page = Alerts + "default.aspx?server=MAILSRV";
            // Links the schedule to the report. The page passed as referrer supplies the server
            // MAILSRV.
            Post(Alerts + "Emailactions.aspx?action=addalerttimeschedules&selectedtimeschedules=" + schedule + "&reportquery=web50lowdisk",
                new Dictionary<string, string>(), page);
            // The call names no server: it is the one the calling page shows, so another server's mailing stays.
            site.Sql("INSERT INTO tsysreports (Reportquery, Servername) VALUES ('web50lowdisk', 'OTHERSRV')");
            // The id names the report query. The OTHERSRV row inserted just before must keep
            // SendNow false, which the next two assertions compare.
            Post(Alerts + "Emailactions.aspx?action=setsendnow&id=web50lowdisk", new Dictionary<string, string>(), page);
            Assert.True((bool)site.Sql("SELECT SendNow FROM tsysreports WHERE Reportquery = 'web50lowdisk' AND Servername = 'MAILSRV'"));
            Assert.False((bool)site.Sql("SELECT SendNow FROM tsysreports WHERE Reportquery = 'web50lowdisk' AND Servername = 'OTHERSRV'"));
            // A select's change posts its option's value; the row's other cells come as text, which sets nothing.
            Post(Alerts + "Emailactions.aspx?action=edittsysreports", new Dictionary<string, string>
                { { "Reportquery", "web50lowdisk" }, { "AlertType", "false" }, { "DateFormat", "5" }, { "ExportType", "Excel CSV" } }, page);
            // Both columns are joined with the SQL concatenation operator, so one assertion checks
            // them together; the posted option 5 must come back as the format text dd/MM/yyyy.
            Assert.Equal("dd/MM/yyyy|1", site.Sql("SELECT DateFormat || '|' || ExportType FROM tsysreports WHERE Reportquery = 'web50lowdisk' AND Servername = 'MAILSRV'"));
            string shown = site.Get(Admin, page);
            Assert.Contains("Export now", shown);
            Assert.Contains("Low disk space", shown);
            Assert.Contains("Every monday", shown);
            // The time schedules dialog for this report has to draw the linked schedule's row with
            // its checkbox already checked.
            Assert.Contains("timeschedule_" + schedule + "\"><td><input type=\"checkbox\" class=\"timeschedulechk\" checked",
                site.Get(Admin, Alerts + "Emailactions.aspx?action=addtimeschedules&reportquery=web50lowdisk"));
        }

        [Fact]
        public void EventAlertIsAddedAndRemovedFromItsRowsLink()
        {
            // The id in the answer's first cell is the one the row's remove link must carry.
            string added = Post(Alerts + "Emailactions.aspx?action=addeventalert", new Dictionary<string, string> { { "Alertname", "Service stopped" }, { "servername", "MAILSRV" } });
            Assert.False(Error(added));
            string id = FirstRow(added)[0];
            string page = site.Get(Admin, Alerts + "default.aspx?server=MAILSRV");
            Assert.Contains("Service stopped", page);
            Assert.Contains("Emailactions.aspx?action=removeeventalert&id=" + id, page);
            // An empty alert name, sent with no server either, is refused.
            Assert.True(Error(Post(Alerts + "Emailactions.aspx?action=addeventalert", new Dictionary<string, string> { { "Alertname", "" } })));

            // The id is sent both in the query and as the AlertID form field.
            Post(Alerts + "Emailactions.aspx?action=removeeventalert&id=" + id, new Dictionary<string, string> { { "AlertID", id } });
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsyseventalerts WHERE Alertname = 'Service stopped'"));
        }

        private const string Oid = "Scanning/CustomOidScanning/";

        /// <summary>
        /// Inserts an enabled target with fixed fields and returns MAX(TargetID) as its id, so it
        /// assumes the new row has the highest id. The target text is spliced into the SQL and must
        /// contain no quote.
        /// </summary>
        private object AddTarget(string target)
        {
            site.Sql("INSERT INTO tsysCustomOidScanningTargets (TargetTypeID, Target, Manufacturer, Model, Enabled, DeleteOnRescan, Description) VALUES (1, '" + target + "', 'Acme', 'M1', 1, 0, '')");
            return site.Sql("SELECT MAX(TargetID) FROM tsysCustomOidScanningTargets");
        }

        [Fact]
        public void OpenMappingsAreListedInTheTargetsTable()
        {
            object target = AddTarget("10.77.0.1");
            site.Sql("INSERT INTO tsysCustomOidScanningMappings (TargetID, Oid) VALUES (" + target + ", '1.3.6.1.4.1.77.5')");
            // The mapping inserted straight into the table has to show on the target's mappings
            // view.
            Assert.Contains("1.3.6.1.4.1.77.5", site.Get(Admin, Oid + "CustomOidScanningActions.aspx?action=showmappings&tid=" + target));
            // Posting the target's id as mappingsopen makes the targets table draw that target
            // with its mappings expanded, hence the Hide mappings link and the OID label.
            string table = Post(Oid + "OidTargets.aspx", new Dictionary<string, string> { { "targetfilter", "10.77.0.1" }, { "mappingsopen", target.ToString() } });
            Assert.Contains("Hide mappings", table);
            Assert.Contains("<label>1.3.6.1.4.1.77.5</label>", table);
        }

        // The pages let these run only with a licence that gives the paid features; without a key there is none.
        [Theory]
        [InlineData("AddTarget")]
        [InlineData("DeleteTarget&tid={0}")]
        [InlineData("TargetEnabled&tid={0}&enabled=0")]
        public void TargetChangesAreRefusedWithoutTheLicence(string action)
        {
            // string.Format puts the target's id into the {0} of each action; AddTarget ignores
            // it. The form also offers a new target 10.78.0.9.
            object target = AddTarget("10.78.0.1");
            string answer = Post(Oid + "CustomOidScanningActions.aspx?action=" + string.Format(action, target),
                new Dictionary<string, string> { { "target", "10.78.0.9" }, { "oids", "1.3.6.1.2.1.1.5" } });
            Assert.True(Error(answer));
            Assert.Contains("disabled for your license type", answer);
            // The existing target must still exist and still be enabled, which shows that neither
            // the delete nor the disable took effect.
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM tsysCustomOidScanningTargets WHERE Target LIKE '10.78.0.%' AND Enabled = 1 AND TargetID = " + target));
            // The target that the form offered must not have been created.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysCustomOidScanningTargets WHERE Target = '10.78.0.9'"));
        }
    }
}
