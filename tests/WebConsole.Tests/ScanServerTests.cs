/*
 * Exercises the scan-server admin actions. It inserts tsysasservers rows, calls
 * ServerOptionsActions.aspx, PrerequisitesCheck.aspx and ScanningServerActions.aspx as the admin
 * login, and checks both the returned HTML or JSON text and the rows each action changes. A GET of
 * an action returns its dialog, and a POST with the same query string carries the change out, so
 * several tests read the dialog first and then post. Post sends form fields to
 * ServerOptionsActions.aspx under an action name that may carry extra query parameters. Each test
 * uses its own server-name prefix, because all of them share one database.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The scan server that the schema seeds, and the server options' actions (parts 033, 099).</summary>
    [Collection("site")]
    public class ScanServerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ScanServerTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void FreshDatabaseHoldsThisMachinesScanServerSoTheEmailAlertsPageAnswers()
        {
            // The first server row by rowid must carry the name of the machine the site runs on.
            Assert.Equal(Environment.MachineName, site.Sql("SELECT servername FROM tsysasservers ORDER BY rowid LIMIT 1"));
            string page = site.Get(Admin, "configuration/Emailalerts/default.aspx?server=" + Uri.EscapeDataString(Environment.MachineName));
            // For that server the page answers with the prompt to configure mail, which shows it
            // found the row.
            Assert.Contains("Please configure the E-mail server for this scanserver first.", page);
        }
            /// <summary>
            /// The action may include "&amp;name=value" parameters, which are appended to the query
            /// string as given. The response body is returned as text whatever the status code.
            /// </summary>
            private string Post(string action, Dictionary<string, string> form)
        {
            using (var client = site.As(Admin))
                return client.PostAsync("configuration/ServerOptions/ServerOptionsActions.aspx?action=" + action, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void WarrantyTrackingMovesToTheConfirmedServerAndStops()
        {
            // WARSRV1 does warranty scanning at first. Both servers have a current poll time, so
            // either can take the task.
            site.Sql("INSERT INTO tsysasservers (servername, enableWarrantyScanning, Servicelastpolled) VALUES ('WARSRV1', 1, datetime('now', 'localtime')), ('WARSRV2', 0, datetime('now', 'localtime'))");
            // The GET shows the confirmation, which names the current server. The POST with the
            // same query string then moves the task.
            string dialog = site.Get(Admin, "configuration/ServerOptions/ServerOptionsActions.aspx?action=checkwarrantyprerequisites&servername=WARSRV2");
            Assert.Contains("(currently done by <b>WARSRV1</b>)", dialog);
            Assert.Contains("{\"Error\":false", Post("checkwarrantyprerequisites&servername=WARSRV2", new Dictionary<string, string>()));
            // group_concat over the enabled servers must be exactly WARSRV2, so the flag has moved
            // off WARSRV1 rather than being added.
            Assert.Equal("WARSRV2", site.Sql("SELECT group_concat(servername) FROM tsysasservers WHERE enableWarrantyScanning = 1"));

            Post("startwarrantyprerequisitechecks", new Dictionary<string, string> { ["servername"] = "WARSRV2" });
            // Starting the checks sets CheckWarrantyPrerequisitesNow, which reads back as true.
            Assert.Equal(true, site.Sql("SELECT CheckWarrantyPrerequisitesNow FROM tsysasservers WHERE servername = 'WARSRV2'"));
            // While no result is stored, ReturnValue is empty. Once 0 is written, the action
            // reports "0".
            Assert.Contains("\"ReturnValue\":\"\"", Post("checkwarrantyprerequisiteresults", new Dictionary<string, string> { ["servername"] = "WARSRV2" }));
            site.Sql("UPDATE tsysasservers SET WarrantyPrerequisitesResult = 0 WHERE servername = 'WARSRV2'");
            Assert.Contains("\"ReturnValue\":\"0\"", Post("checkwarrantyprerequisiteresults", new Dictionary<string, string> { ["servername"] = "WARSRV2" }));

            Post("disablewarrantyscanning", new Dictionary<string, string> { ["servername"] = "WARSRV2" });
            // After disabling, no server has warranty scanning. SQLite counts come back as long,
            // hence 0L.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysasservers WHERE enableWarrantyScanning = 1"));
        }

        [Fact]
        public void WarrantyKeysAreEditedAndClearedAndTheProxyHashIsChecked()
        {
            // The HP key row must already exist, because the test inserts no key rows.
            object id = site.Sql("SELECT WarrantyApiKeyId FROM tsysWarrantyApiKey WHERE Type = 'HP'");
            Assert.Contains("Editing warranty API key for <b>HP</b>", site.Get(Admin, "configuration/ServerOptions/ServerOptionsActions.aspx?action=editwarrantykeys&id=" + id));
            Post("editwarrantykeys&id=" + id, new Dictionary<string, string> { ["Key"] = "new-key", ["Secret"] = "new-secret" });
            // [Key] brackets the column name Key.
            Assert.Equal("new-key|new-secret", site.Sql("SELECT [Key] || '|' || Secret FROM tsysWarrantyApiKey WHERE WarrantyApiKeyId = " + id));
            Post("clearwarrantykeys&id=" + id, new Dictionary<string, string>());
            // COUNT of a column counts only non-null values, so 0 means that both Key and Secret
            // are now NULL.
            Assert.Equal(0L, site.Sql("SELECT COUNT([Key]) + COUNT(Secret) FROM tsysWarrantyApiKey WHERE WarrantyApiKeyId = " + id));

            // PROXYSRV1 has a password and a hash, while PROXYSRV2 has neither. The action must
            // answer Emsg 0 for the first and 1 for the second.
            site.Sql("INSERT INTO tsysasservers (servername, ProxyPassword, ProxyKeyHash) VALUES ('PROXYSRV1', 'encrypted', 'otherkeyhash'), ('PROXYSRV2', NULL, NULL)");
            Assert.Contains("\"Emsg\":\"0\"", Post("testproxypasshash&servername=PROXYSRV1", new Dictionary<string, string>()));
            Assert.Contains("\"Emsg\":\"1\"", Post("testproxypasshash&servername=PROXYSRV2", new Dictionary<string, string>()));
        }
            [Fact]
        public void DeviceRecognitionMovesToARunningServerAndIsDisabled()
        {
            // RECDOWN has never polled, since its Servicelastpolled is NULL.
            site.Sql("INSERT INTO tsysasservers (servername, EnableAssetRecognition, Servicelastpolled) VALUES ('RECSRV1', 1, datetime('now', 'localtime')), ('RECSRV2', 0, datetime('now', 'localtime')), ('RECDOWN', 0, NULL)");
            string dialog = site.Get(Admin, "Prerequisites/PrerequisitesCheck.aspx?action=checkprerequisites&servername=RECSRV2&type=1");
            Assert.Contains("currently done by <b>RECSRV1</b>", dialog);
            using (var client = site.As(Admin))
            {
                // Moving recognition to the server that has never polled is refused with Error
                // true.
                string refused = client.PostAsync("Prerequisites/PrerequisitesCheck.aspx?action=checkprerequisites&servername=RECDOWN&type=1", new FormUrlEncodedContent(new Dictionary<string, string>())).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("\"Error\":true", refused);
                // Posting for RECSRV2 moves the flag off RECSRV1, as the next assertion checks.
                client.PostAsync("Prerequisites/PrerequisitesCheck.aspx?action=checkprerequisites&servername=RECSRV2&type=1", new FormUrlEncodedContent(new Dictionary<string, string>())).Wait();
                Assert.Equal("RECSRV2", site.Sql("SELECT group_concat(servername) FROM tsysasservers WHERE EnableAssetRecognition = 1"));
                // The disable action is sent as form fields, not as query parameters.
                client.PostAsync("Prerequisites/PrerequisitesCheck.aspx", new FormUrlEncodedContent(new Dictionary<string, string> { ["type"] = "1", ["servername"] = "RECSRV2", ["action"] = "disable" })).Wait();
                Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysasservers WHERE EnableAssetRecognition = 1"));
            }
        }
            [Fact]
        public void AwsScanTargetFormShowsTheTargetsCredentialTheStoredOnesAndItsCloud()
        {
            // The free-tool credential must be left out of the stored-credentials list.
            site.Sql("INSERT INTO tsysAwsCredentials (Name, IsFreeTool) VALUES ('aws-prod', 0), ('aws-free-tool', 1)");
            // The target uses aws-prod with discovery on and Cloud 2, which the form must show
            // selected as China.
            site.Sql("INSERT INTO tsysScanTargetAws (AwsCredentialId, UseDiscovery, Cloud) SELECT MIN(AwsCredentialId), 1, 2 FROM tsysAwsCredentials WHERE Name = 'aws-prod'");
            object id = site.Sql("SELECT MAX(ScanTargetAwsId) FROM tsysScanTargetAws");
            string form = site.Get(Admin, "Scanning/ScanningMethods/ScanningServerActions.aspx?id=" + id);
            // Each option carries its credential's discovery flag in data-usediscovery.
            Assert.Matches("<select name=\"ddlStoredAwsCredentials\"[^>]*>\\s*<option value=\"\\d+\" data-usediscovery=\"1\">aws-prod</option>", form);
            Assert.DoesNotContain("aws-free-tool", form);
            Assert.Contains("<option selected=\"selected\" value=\"2\">China</option>", form);
            Assert.Matches("id=\"editExistingAwsCredential\"[^>]*checked", form);
            // Without an id, the form opens with the new-credential choice checked.
            Assert.Matches("id=\"editNewAwsCredential\"[^>]*checked", site.Get(Admin, "Scanning/ScanningMethods/ScanningServerActions.aspx"));
        }

        [Fact]
        public void ScanServerIsDeletedAndWarrantiesAreQueuedForRescan()
        {
            site.Sql("INSERT INTO tsysasservers (servername) VALUES ('DELSRV9')");
            // The queue is emptied first, so the later group_concat and count see only entries
            // this test causes.
            site.Sql("DELETE FROM TsysWarrantyQueue");
            site.Sql("INSERT INTO tblAssets (AssetName) VALUES ('warranty ok'), ('warranty failed')");
            try
            {
                // CASE gives the 'timeout' error only to 'warranty failed'. The other row gets a
                // NULL error, which rescanfailedwarranties must skip.
                site.Sql("INSERT INTO tblWarranty (AssetId, Error) SELECT AssetID, CASE AssetName WHEN 'warranty failed' THEN 'timeout' END FROM tblAssets WHERE AssetName LIKE 'warranty %'");
                using (var client = site.As(Admin))
                {
                    var empty = new FormUrlEncodedContent(new Dictionary<string, string>());
                    Assert.Contains("\"Error\":false", client.PostAsync("Scanning/ScanningMethods/ScanningServerActions.aspx?action=delserver&server=DELSRV9", empty).Result.Content.ReadAsStringAsync().Result);
                    Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM tsysasservers WHERE servername = 'DELSRV9'"));
                    client.PostAsync("Scanning/ScanningMethods/ScanningServerActions.aspx?action=rescanfailedwarranties", empty).Wait();
                    Assert.Equal("warranty failed", site.Sql("SELECT group_concat(a.AssetName) FROM TsysWarrantyQueue q JOIN tblAssets a ON a.AssetID = q.AssetId"));
                    client.PostAsync("Scanning/ScanningMethods/ScanningServerActions.aspx?action=rescanallwarranties", empty).Wait();
                    // Rescanning all warranties must queue one entry for each asset in tblAssets.
                    Assert.Equal(site.Sql("SELECT COUNT(*) FROM tblAssets"), site.Sql("SELECT COUNT(*) FROM TsysWarrantyQueue"));
                }
            }
            finally
            {
                // The asset limit test counts every asset.
                site.Sql("DELETE FROM tblAssets WHERE AssetName LIKE 'warranty %'");
            }
        }
    }
}
