/*
 * Tests the scanning service in two ways: by launching a copy of its build as a mono process on a
 * fresh SQLite database, and by calling its jobs, scanners and lookup tables directly with small
 * counting fakes. ServiceRun owns each run. It copies the build into a temporary folder, creates
 * the database, and points the static DB.Instance at it. Its settings are written into the copied
 * exe.config only when Start is called, so every Setting call has to come before Start. Tests wait
 * on the service's log with WaitFor, end it through Stop (which sends "stop" on standard input),
 * and then read tables with Scalar. Because DB.Instance and the domain map are static, the tests
 * share the "service" collection, which keeps xUnit from running them in parallel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Mono.Data.Sqlite;
using PrineMex.BL;
using PrineMex.Deployment;
using PrineMex.Domain.Enums;
using PrineMex.Helper;
using PrineMex.Interfaces;
using PrineMex.Jobs;
using PrineMex.Utilities.BaseClasses;
using PrineMex.Utilities.Jobs;
using ScanStandIns;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The scanning service (part 082): its jobs run from its start (out/service/ScanService.exe) on a fresh
    /// database with the stand-ins, and the rules they rest on, called directly.</summary>
    [Collection("service")]
    public class ScanServiceTests
    {
        [Fact]
        public void StartRunsTheWorkgroupJobAtOnceAndStopsOnRequest()
        {
            // Each ServiceRun has its own temporary folder, copied service and database, so rows
            // from one test never reach another.
            using (var run = new ServiceRun())
            {
                run.Start();
                // The default ScanIntervalSeconds of 2 and WaitFor's 60-second limit leave the
                // service many cycles to reach this log line.
                run.WaitFor(() => run.Log.Contains("Workgroup scan (IP ranges & asset groups) ran."));
                // Stop returns the process exit code, so 0 here means the service shut down
                // cleanly after reading "stop".
                Assert.Equal(0, run.Stop());
                Assert.Contains("Scanning service stopped.", run.Log);
                // 'SCANTEST' is the ServerName from ServiceRun's default settings, so the service
                // records its start under the configured name.
                Assert.NotNull(run.Scalar("SELECT Servicestarted FROM tsysasservers WHERE servername = 'SCANTEST'"));
            }
        }

        /// <summary>
        /// Only an explicit 1 makes the job stand aside; NULL and 0 both leave it scanning.
        /// </summary>
        [Theory]
        [InlineData(null, true)]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void WorkgroupJobStandsAsideOnlyWhileMigratingToNetworkDiscovery(bool? migrating, bool scans)
        {
            using (var run = new ServiceRun())
            {
                // Turns the nullable flag into a SQL literal: null gives NULL, true gives 1 and
                // false gives 0.
                run.Sql("UPDATE tsysconfig SET MigrateToNetworkDiscovery = " + (migrating == null ? "NULL" : migrating.Value ? "1" : "0"));
                var workgroup = new CountingWorkgroupScanning();
                // The job is run directly with no service process, and the counting fake records
                // whether it reached WorkgroupScan; the flag is updated before the ScanConfig is
                // built.
                new WorkgroupScanningJob(new ScanConfig(run.Db), workgroup).Execute(new JobExecutionResultEventArgs());
                Assert.Equal(scans ? 1 : 0, workgroup.Runs);
            }
        }

        /// <summary>
        /// Worked case: the stored rules for PC1 are {r1} named "Old name" and {gone}, while the
        /// file lists {r1} "Remote Desktop" and a disabled {r2}. After the scan, {r1} is renamed,
        /// {r2} is added and {gone} is removed. The row for PC2 has no matching asset and never
        /// reaches tblFirewallRule.
        /// </summary>
        [Fact]
        public void FirewallScanBringsTheStoredRulesInLineWithTheComputersRules()
        {
            using (var run = new ServiceRun())
            {
                // A tab-separated file with a header row, one rule per line and keyed by asset
                // name and KeyName.
                File.WriteAllText(run.File("rules.tsv"), "AssetName\tKeyName\tName\tDirection\tAction\tEnabled\tProtocol\tLocalPorts\n" +
                    "PC1\t{r1}\tRemote Desktop\t1\t1\tTrue\t6\t3389\nPC1\t{r2}\tFile sharing\t1\t1\tFalse\t6\t445\nPC2\t{r9}\tOther computer\t1\t1\tTrue\t6\t80\n");
                run.Setting("FirewallRulesFile", run.File("rules.tsv"));
                run.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, IPAddress, AssetUnique) VALUES (1, 'PC1', -1, '10.0.0.5', 'PC1')");
                // Two rules are stored before the scan: one the file renames and one the file no
                // longer lists.
                run.Sql("INSERT INTO tblFirewallRule (AssetID, KeyName, Name, Direction, Action, Enabled, Protocol, LocalPorts) VALUES " +
                    "(1, '{r1}', 'Old name', 1, 1, 1, 6, '3389'), (1, '{gone}', 'Removed rule', 1, 1, 1, 6, '21')");
                run.Start();
                run.WaitFor(() => run.Log.Contains("Firewall scanning has completed"));
                run.Stop();
                // Sorting by KeyName puts {gone} before {r1}, so the exact two-name result also
                // proves the removed rule was deleted.
                Assert.Equal("Remote Desktop,File sharing", run.Scalar("SELECT group_concat(Name) FROM (SELECT Name FROM tblFirewallRule WHERE AssetID = 1 ORDER BY KeyName)"));
                // The file's "False" in the Enabled column is stored so that the column reads back
                // as false.
                Assert.Equal(false, run.Scalar("SELECT Enabled FROM tblFirewallRule WHERE KeyName = '{r2}'"));
                // One TsysLastscan row with CFGcode 93 is expected for the scanned asset.
                Assert.Equal(1L, run.Scalar("SELECT COUNT(*) FROM TsysLastscan WHERE AssetID = 1 AND CFGcode = 93"));
            }
        }

        [Fact]
        public void PrinterScanReadsStatusPagesSerialAndTonersOverSnmp()
        {
            using (var run = new ServiceRun())
            using (var agent = new SnmpSharpNet.SnmpAgent(0, WriteOidTable(run, "1.3.6.1.4.1.11.2.3.9.1")))
            {
                run.Setting("SnmpPort", agent.Port.ToString());
                // Assettype 16 is the type given to the printer rows in these tests, with an IP
                // address the scanner can reach.
                run.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, IPAddress, AssetUnique) VALUES (2, 'PRN1', 16, '127.0.0.1', 'PRN1')");
                run.Sql("INSERT INTO tblAssetCustom (AssetID, Manufacturer, Model) VALUES (2, 'HP', 'LaserJet')");
                run.Start();
                // The cyan toner line is waited for because it is the last of the printer's log
                // lines that the test checks.
                run.WaitFor(() => run.Log.Contains("Found toner. Name: Cyan Cartridge"));
                run.Stop();
                Assert.Contains("Serial: CNB1234567, Status: Ready, Pages: 12345", run.Log);
                Assert.Contains("Found toner. Name: Black Cartridge, number: 1, toner: 4500/9000, color: black, color nr:1", run.Log);
                Assert.Contains("toner: 100/5000, color: cyan, color nr:3", run.Log);
                // A successful printer scan leaves one TsysLastscan row with CFGcode 94.
                Assert.Equal(1L, run.Scalar("SELECT COUNT(*) FROM TsysLastscan WHERE AssetID = 2 AND CFGcode = 94"));
                // What the printer section (~/Asset/Summary/Printer.aspx) reads.
                Assert.Equal("Ready 12345 500", run.Scalar("SELECT Printerstatus || ' ' || TotalPrinted || ' ' || ColorPrinted FROM tblPrinters WHERE AssetID = 2"));
                // Sorting by Tonername fixes the order, Black before Cyan, so the joined string
                // can be compared exactly.
                Assert.Equal("Black Cartridge 4500/9000 1,Cyan Cartridge 100/5000 3", run.Scalar("SELECT group_concat(t, ',') FROM (SELECT Tonername || ' ' || Tonerremaining || '/' || Tonermaximum || ' ' || Tonercolornr AS t FROM tblPrinterToners WHERE AssetID = 2 ORDER BY Tonername)"));
            }
        }

        /// <summary>
        /// FreePort gives a port that nothing listens on, so SNMP gets no reply. With no
        /// TsysLastscan row written, the printer is still due for its next scan, and no printer
        /// data is stored.
        /// </summary>
        [Fact]
        public void PrinterThatDoesNotAnswerStaysDue()
        {
            using (var run = new ServiceRun())
            {
                run.Setting("SnmpPort", FreePort().ToString());
                run.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, IPAddress, AssetUnique) VALUES (2, 'PRN1', 16, '127.0.0.1', 'PRN1')");
                run.Start();
                run.WaitFor(() => run.Log.Contains("The printer did not answer."));
                run.Stop();
                Assert.Equal(0L, run.Scalar("SELECT COUNT(*) FROM TsysLastscan WHERE AssetID = 2"));
                Assert.Equal(0L, run.Scalar("SELECT COUNT(*) FROM tblPrinters"));
            }
        }

        /// <summary>
        /// The colour page count depends on the object id as a whole enterprise, not as a text
        /// prefix. "…11.2.3.9.1" picks the 500 under its own enterprise, and "…367.1.1" picks the
        /// 700. "…3670.1" starts with the same characters as "…367" but gets null.
        /// </summary>
        [Theory]
        [InlineData("1.3.6.1.4.1.11.2.3.9.1", "500")]
        [InlineData("1.3.6.1.4.1.367.1.1", "700")]
        [InlineData("1.3.6.1.4.1.3670.1", null)]
        public void PrinterColourPagesComeOnlyFromTheirOwnEnterprise(string objectId, string colourPages)
        {
            using (var run = new ServiceRun())
            using (var agent = new SnmpSharpNet.SnmpAgent(0, WriteOidTable(run, objectId)))
            {
                // The asset exists only in memory and ScanPrinter is called directly, so no
                // service process or asset row is needed.
                var asset = new AssetFactory(run.Db, new ScanConfig(run.Db)).Create();
                asset.AssetName = "PRN";
                asset.Manufacturer = "Some vendor";
                asset.ObjectID = objectId;
                // The "public" community string is passed straight to the agent run by this test.
                PrinterScanner.ScanPrinter(new SnmpProvider("127.0.0.1", agent.Port, "public"), asset);
                Assert.Equal(colourPages, asset.MyPrinterInfo.PrintedColorPages);
                // The serial number is read in all three cases, whatever the enterprise.
                Assert.Equal("CNB1234567", asset.MyPrinterInfo.Serialnumber);
            }
        }

        /// <summary>
        /// Works a ScanProgress through new, updated and deleted scans, then through a queue clear.
        /// The clear must interrupt active scanning once and resume it once. It drops this server's
        /// rows, keeps another server's row, and resets ClearQueue. After that, the scans still in
        /// the process table are written back.
        /// </summary>
        [Fact]
        public void ScanProgressWritesNewUpdatedAndDeletedScansAndClearsThisServersQueue()
        {
            using (var run = new ServiceRun())
            {
                // Objects built directly in the test process look up their server row under the
                // machine's name, not the service's SCANTEST.
                run.Sql("UPDATE tsysasservers SET ClearQueue = 0 WHERE servername = '" + Environment.MachineName + "'");
                // A queued scan belonging to another server, which clearing this server's queue
                // must not touch.
                run.Sql("INSERT INTO tsysCurrentScans (target, scanserver, scantype) VALUES ('other-pc', 'OTHERSRV', 1)");
                var config = new ScanConfig(run.Db);
                var active = new CountingActiveScanning();
                var processTable = new ProcessTableManager();
                var progress = new ScanProgress(run.Db, config, new WaitQueue(), new WaitQueue(), active, new Pausable(), new Pausable(), processTable);

                // Passing true writes the row at once and returns its ScanID, which the following
                // queries use as the reference.
                string reference = progress.NewScan("pc-1", true, ScanProgressType.Service, "10.0.0.1");
                Assert.Equal(1, run.Scalar("SELECT scantype FROM tsysCurrentScans WHERE ScanID = " + reference + " AND target = 'pc-1' AND IPAddress = '10.0.0.1'"));
                // Passing false returns no reference.
                Assert.Null(progress.NewScan("pc-2", false, ScanProgressType.Service, "10.0.0.1"));

                // The update to ActiveScanning is shown as scantype 2 once the queue has been
                // processed.
                progress.UpdateScan("pc-1", reference, ScanProgressType.ActiveScanning);
                progress.ProcessScanQueue(out bool interrupted);
                Assert.False(interrupted);
                Assert.Equal(2, run.Scalar("SELECT scantype FROM tsysCurrentScans WHERE ScanID = " + reference));

                progress.DeleteScan(reference, "pc-1");
                progress.ProcessScanQueue(out _);
                Assert.Equal(0L, run.Scalar("SELECT COUNT(*) FROM tsysCurrentScans WHERE target = 'pc-1'"));

                progress.NewScan("pc-3", false, ScanProgressType.Service, "10.0.0.3");
                // Registers a scan as still running under key "77"; after the clear it must come
                // back into tsysCurrentScans.
                processTable.ProcessTable["77"] = Tuple.Create("pc-busy", "10.0.0.7");
                run.Sql("UPDATE tsysasservers SET ClearQueue = 1");
                // Reload is needed so the already-built ScanConfig sees the ClearQueue flag that
                // was just set in SQL.
                config.Reload();
                progress.ProcessScanQueue(out interrupted);
                Assert.True(interrupted);
                Assert.Equal(1, active.Interrupts);
                // The fake raises both counters on Interrupt and lowers Paused on Continue, so 0
                // means each interrupt was followed by a continue.
                Assert.Equal(0, active.Paused);
                Assert.Equal(0L, run.Scalar("SELECT COUNT(*) FROM tsysCurrentScans WHERE target = 'pc-3'"));
                Assert.Equal(1L, run.Scalar("SELECT COUNT(*) FROM tsysCurrentScans WHERE target = 'other-pc'"));
                Assert.Equal(false, run.Scalar("SELECT ClearQueue FROM tsysasservers"));
                // The second pass writes pc-busy back from the process table with scantype 1 and
                // does not interrupt again, since ClearQueue is now false.
                progress.ProcessScanQueue(out interrupted);
                Assert.False(interrupted);
                Assert.Equal(1L, run.Scalar("SELECT COUNT(*) FROM tsysCurrentScans WHERE target = 'pc-busy' AND scantype = 1"));
            }
        }

        /// <summary>
        /// Six unstarted tasks, each holding a slot for 200 ms, are handed to a TaskHandler capped
        /// at two. The highest number seen running at one time must be exactly 2, which shows the
        /// cap is both used and kept.
        /// </summary>
        [Fact]
        public void DeploymentTasksRunAtMostMaxDeploymentThreadsAtOnce()
        {
            using (var run = new ServiceRun())
            {
                run.Sql("UPDATE tsysasservers SET MaxDeploymentThreads = 2 WHERE servername = '" + Environment.MachineName + "'");
                var config = new ScanConfig(run.Db);
                var handler = new TaskHandler(config);
                int running = 0, most = 0;
                // The tasks are created without being started, so their running depends on the
                // handler.
                var tasks = Enumerable.Range(0, 6).Select(_ => new Task(() =>
                {
                    int now = Interlocked.Increment(ref running);
                    // The lock makes reading and raising the maximum one step; config is used only
                    // as the lock object.
                    lock (config) most = Math.Max(most, now);
                    Thread.Sleep(200);
                    Interlocked.Decrement(ref running);
                })).ToList();
                tasks.ForEach(handler.AddTask);
                // Waits up to 20 seconds for every task to finish and for the handler's
                // DeploymentThreads count to return to 0.
                Assert.True(SpinWait.SpinUntil(() => tasks.All(t => t.IsCompleted) && config.DeploymentThreads == 0, 20000));
                Assert.Equal(2, most);
            }
        }

        /// <summary>
        /// WebStandIn.WebServer answers each warranty request from the file written by WriteSites,
        /// and WarrantySitesUrl sends the service's requests to it. Four queued assets are worked
        /// through. Three get dates, and the one whose serial has no answer in the file gets
        /// "Parsing error". The queue still ends empty.
        /// </summary>
        [Fact]
        public void WarrantyQueueFillsWarrantiesFromTheHpApiAndTheManufacturersSites()
        {
            using (var run = new ServiceRun())
            using (var sites = new WebStandIn.WebServer(FreePort(), WriteSites(run)))
            {
                run.Setting("WarrantySitesUrl", "http://127.0.0.1:" + sites.Port + "/");
                run.Setting("HpApiKey", "key");
                run.Setting("HpApiSecret", "secret");
                // A one-second poll keeps the wait on the API's job status short.
                run.Setting("HpApiPollSeconds", "1");
                // The warranty job needs a server row with enableWarrantyScanning set for the
                // configured ServerName.
                run.Sql("INSERT INTO tsysasservers (servername, enableWarrantyScanning) VALUES ('SCANTEST', 1)");
                run.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, AssetUnique) VALUES (3, 'HPNB', -1, 'HPNB'), (4, 'FJPC', -1, 'FJPC'), (5, 'TSNB', -1, 'TSNB'), (6, 'FJNEW', -1, 'FJNEW')");
                run.Sql("INSERT INTO tblAssetCustom (AssetID, Manufacturer, Model, Serialnumber, SystemSKU) VALUES (3, 'Hewlett-Packard', 'EliteBook', 'HPSER1', 'ABC123#ABA'), " +
                    "(4, 'Fujitsu', 'Esprimo', 'FJSER1', ''), (5, 'Toshiba', 'Tecra', 'TSSER1', ''), (6, 'Fujitsu', 'Esprimo', 'FJSER2', '')");
                run.Sql("INSERT INTO TsysWarrantyQueue (AssetId) VALUES (3), (4), (5), (6)");
                run.Start();
                // COUNT returns a 64-bit integer, hence the cast. Four CFGcode 91 rows mean every
                // queued asset was handled, including the failed one.
                run.WaitFor(() => (long)run.Scalar("SELECT COUNT(*) FROM TsysLastscan WHERE CFGcode = 91") == 4);
                run.Stop();
                // Scalar returns the first row, so ordering by end date descending picks the offer
                // that ends last.
                Assert.Equal("HP Care Pack 2025-01-09 00:00:00.000", run.Scalar("SELECT ServiceType || ' ' || WarrantyEndDate FROM tblWarrantyDetails d JOIN tblWarranty w ON w.WarrantyId = d.WarrantyId WHERE w.AssetId = 3 ORDER BY WarrantyEndDate DESC"));
                // The purchase date comes from the offers' start date and the warranty date from
                // the latest end date.
                Assert.Equal("2022-01-10 00:00:00.000 2025-01-09 00:00:00.000", run.Scalar("SELECT PurchaseDate || ' ' || Warrantydate FROM tblAssetCustom WHERE AssetID = 3"));
                Assert.Equal("2021-03-01 00:00:00.000 2024-03-01 00:00:00.000", run.Scalar("SELECT PurchaseDate || ' ' || Warrantydate FROM tblAssetCustom WHERE AssetID = 4"));
                // Toshiba forces the purchase date to the warranty start; with only a ship date known, the ship date is taken.
                Assert.Equal("2020-05-01 00:00:00.000 2023-05-01 00:00:00.000", run.Scalar("SELECT PurchaseDate || ' ' || Warrantydate FROM tblAssetCustom WHERE AssetID = 5"));
                Assert.Equal("NL", run.Scalar("SELECT PurchaseCountry FROM tblWarranty WHERE AssetId = 5"));
                // Asset 6's serial has no matching request in the sites file, and this is recorded
                // as an error rather than left queued.
                Assert.Equal("Parsing error", run.Scalar("SELECT Error FROM tblWarranty WHERE AssetId = 6"));
                Assert.Equal(0L, run.Scalar("SELECT COUNT(*) FROM TsysWarrantyQueue"));
            }
        }

        /// <summary>
        /// Each case gives tblWarranty values as ForceUpdate, LastWarrantySuccess and
        /// LastWarrantyTry, with the two dates counted in days from now, or no tblWarranty row at
        /// all. With no row, or with ForceUpdate set, the asset is queued. A success a day old
        /// holds it back, while one 31 days old does not. With no success, a try 2 days old holds
        /// it back, while one 8 days old does not. The last serial is never queued.
        /// </summary>
        [Theory]
        [InlineData("HPSER7", null, true)]
        [InlineData("HPSER7", "1, 0, NULL", true)]
        [InlineData("HPSER7", "0, -1, -1", false)]
        [InlineData("HPSER7", "0, -31, -31", true)]
        [InlineData("HPSER7", "0, NULL, -8", true)]
        [InlineData("HPSER7", "0, NULL, -2", false)]
        [InlineData("VMware-42 1a", null, false)]
        public void AssetIsQueuedForWarrantyWhenItsWaitOrRetryHasPassed(string serial, string forceSuccessTryDays, bool queued)
        {
            using (var run = new ServiceRun())
            {
                run.Sql("INSERT INTO tblAssets (AssetID, AssetName, Assettype, AssetUnique) VALUES (7, 'NB7', -1, 'NB7')");
                run.Sql("INSERT INTO tblAssetCustom (AssetID, Manufacturer, Serialnumber) VALUES (7, 'HP', '" + serial + "')");
                if (forceSuccessTryDays != null)
                {
                    string[] v = forceSuccessTryDays.Split(',').Select(x => x.Trim()).ToArray();
                    // Builds a SQLite expression for local now shifted by the given days, in the
                    // same text format as the service's dates; "NULL" is left unchanged.
                    string Day(string days) => days == "NULL" ? "NULL" : "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime', '" + days + " days')";
                    run.Sql($"INSERT INTO tblWarranty (AssetId, ForceUpdate, LastWarrantySuccess, LastWarrantyTry) VALUES (7, {v[0]}, {Day(v[1])}, {Day(v[2])})");
                }
                var config = new ScanConfig(run.Db);
                var assets = new AssetFactory(run.Db, config);
                var scanner = new WarrantyScanner(config, run.Db, new PrineMex.Utilities.RegistryManager(), new PrineMex.Utilities.DateTimeService(run.Db), assets, new PrineMex.WarrantyScanning.Helper.WarrantyScannerFactory());
                var asset = assets.Create();
                asset.AssetID = "7";
                // AddAssetIfNeeded works on a connection that the caller opens and disposes.
                using (var connection = run.Db.NewDbConnection())
                {
                    run.Db.OpenConn(connection);
                    scanner.AddAssetIfNeeded(asset, connection);
                }
                Assert.Equal(queued ? 1L : 0L, run.Scalar("SELECT COUNT(*) FROM TsysWarrantyQueue WHERE AssetId = 7"));
            }
        }

        [Fact]
        public void MacVendorsAreFoundByTheirSixCharacterPrefix()
        {
            // The lookup key is six characters with no separators.
            Assert.True(MacVendors.TryGetValue("00000C", out string vendor));
            Assert.Equal("Cisco Systems, Inc", vendor);
            // A prefix written with separators is not matched.
            Assert.False(MacVendors.TryGetValue("00-00-", out _));
            Assert.False(MacVendors.TryGetValue("123456", out _));
        }

        /// <summary>
        /// SetDomainAdsiToNetbios replaces the whole static map. After the second call the first
        /// entry is gone, lookups ignore case, and a blank name finds nothing.
        /// </summary>
        [Fact]
        public void DomainMapIsReplacedWholeAndMatchedIgnoringCase()
        {
            DomainAdsiToNetbios.SetDomainAdsiToNetbios(new Dictionary<string, string> { { "DC=corp,DC=example", "CORP" } });
            Assert.Equal("CORP", DomainAdsiToNetbios.GetDomainNetBios("dc=CORP,dc=example"));
            DomainAdsiToNetbios.SetDomainAdsiToNetbios(new Dictionary<string, string> { { "DC=lab", "LAB" } });
            Assert.Null(DomainAdsiToNetbios.GetDomainNetBios("DC=corp,DC=example"));
            Assert.Null(DomainAdsiToNetbios.GetDomainNetBios(" "));
        }

        /// <summary>
        /// Writes one line per object id, each with a type letter and a value. The first line
        /// carries the given system object id, and the table holds colour counters for two
        /// enterprises, so only the scanner's choice of enterprise decides which one is read.
        /// </summary>
        private static string WriteOidTable(ServiceRun run, string objectId)
        {
            string file = run.File("printer.oids");
            File.WriteAllText(file, "1.3.6.1.2.1.1.2.0 o " + objectId + "\n" +
                "1.3.6.1.2.1.43.16.5.1.2.1.1 s Ready\n1.3.6.1.2.1.43.10.2.1.4.1.1 c 12345\n1.3.6.1.2.1.43.5.1.1.17.1 s CNB1234567\n" +
                "1.3.6.1.4.1.11.2.3.9.4.2.1.4.1.2.7.0 i 500\n1.3.6.1.4.1.367.3.2.1.2.19.5.1.9.13 i 700\n" +
                "1.3.6.1.2.1.43.11.1.1.6.1.1 s Black Cartridge\n1.3.6.1.2.1.43.11.1.1.6.1.2 s Cyan Cartridge\n" +
                "1.3.6.1.2.1.43.11.1.1.3.1.1 i 1\n1.3.6.1.2.1.43.11.1.1.3.1.2 i 2\n1.3.6.1.2.1.43.11.1.1.8.1.1 i 9000\n1.3.6.1.2.1.43.11.1.1.8.1.2 i 5000\n" +
                "1.3.6.1.2.1.43.11.1.1.9.1.1 i 4500\n1.3.6.1.2.1.43.11.1.1.9.1.2 i 100\n1.3.6.1.2.1.43.12.1.1.4.1.1 s black\n1.3.6.1.2.1.43.12.1.1.4.1.2 s cyan\n");
            return file;
        }

        /// <summary>
        /// Each "== METHOD host/path [body]" line opens a canned answer, and the lines after it
        /// make up the reply body; the whole file is joined with newlines.
        /// </summary>
        private static string WriteSites(ServiceRun run)
        {
            string file = run.File("sites.txt");
            File.WriteAllText(file, string.Join("\n",
                "== POST warranty.api.hp.com/oauth/v1/token", "{\"access_token\":\"tok1\"}",
                "== POST warranty.api.hp.com/productwarranty/v2/jobs", "{\"jobId\":\"job1\"}",
                "== GET warranty.api.hp.com/productwarranty/v2/jobs/job1/results",
                "[{\"product\":{\"serialNumber\":\"HPSER1\"},\"offers\":[{\"offerDescription\":\"HP Care Pack\",\"serviceObligationLineItemStartDate\":\"2022-01-10\",\"serviceObligationLineItemEndDate\":\"2025-01-09\"}," +
                "{\"offerDescription\":\"Base Warranty\",\"serviceObligationLineItemStartDate\":\"2022-01-10\",\"serviceObligationLineItemEndDate\":\"2023-01-09\"}]}]",
                "== GET warranty.api.hp.com/productwarranty/v2/jobs/job1", "{\"status\":\"completed\"}",
                "== GET support.ts.fujitsu.com/IndexWarranty.asp", "<html><script>", "\tToken: 'tk42',", "</script></html>",
                "== GET support.ts.fujitsu.com/ProductCheck/Default.aspx?Lng=com&GotoDiv=Warranty/WarrantyStatus&DivID=indexwarranty&GotoUrl=IndexWarranty&Ident=FJSER1&Token=tk42",
                "<html><body><input id=\"Firstuse\" Value=\"2021-03-01\"><input id=\"WarrantyEndDate\" Value=\"2024-03-01\"><input id=\"STyp\" Value=\"Onsite Service\"></body></html>",
                "== POST support.dynabook.com/support/warrantyResults sno=TSSER1",
                "{\"countryPurchased\":\"NL\",\"warranty\":\"Standard Warranty\",\"shipDate\":\"2020-05-01 00:00:00\",\"customerPurchaseDate\":\"\",\"warOnsiteDate\":\"\",\"warrantyExpiryDate\":\"2023-05-01 00:00:00\"}"));
            return file;
        }

        /// <summary>
        /// Asks the system for a free loopback port by binding to port 0, reads the port it got,
        /// and releases it again.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Counts calls to WorkgroupScan and returns an already completed task.
        /// </summary>
        private sealed class CountingWorkgroupScanning : IWorkgroupScanning
        {
            public int Runs;

            public Task WorkgroupScan()
            {
                Runs++;
                return Task.FromResult(0);
            }
        }

        /// <summary>
        /// Interrupt raises both counters and Continue lowers only Paused, so Paused shows
        /// interrupts that were not yet followed by a continue.
        /// </summary>
        private sealed class CountingActiveScanning : IActiveScanning
        {
            public int Interrupts, Paused;
            public void Interrupt() { Interrupts++; Paused++; }
            public void Continue() => Paused--;
        }
    }

    /// <summary>A copy of the built scanning service (out/service) with its own settings and a fresh database made by
    /// the database stand-in's tool.</summary>
    internal sealed class ServiceRun : IDisposable
    {
        /// <summary>
        /// The unique folder holds the service copy in "app" and, for a fresh run, the database.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scanservice-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Two-second intervals let the scan, warranty and config-reload jobs come around many
        /// times within one WaitFor.
        /// </summary>
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>
        {
            { "ServerName", "SCANTEST" }, { "ScanIntervalSeconds", "2" }, { "WarrantyIntervalSeconds", "2" }, { "ConfigReloadSeconds", "2" }
        };
        /// <summary>
        /// Stays null until Start, which Dispose checks before killing anything.
        /// </summary>
        private Process process;

        /// <summary>
        /// The folder holding webconsole.db: the run's own folder, or the one passed to the
        /// constructor.
        /// </summary>
        private readonly string data;

        /// <summary>A fresh database, or the database in the folder data (the started site's).</summary>
        public ServiceRun(string data = null)
        {
            this.data = data ?? dir;
            string built = Path.Combine(SiteFixture.Root, "out", "service");
            Directory.CreateDirectory(Path.Combine(dir, "app"));
            foreach (string file in Directory.GetFiles(built))
                System.IO.File.Copy(file, Path.Combine(dir, "app", Path.GetFileName(file)));
            // Only a fresh run builds a database. It runs Stubs.exe under mono with the schema and
            // the target file, and waits for it to finish before DB opens the file.
            if (data == null)
                Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(built, "Stubs.exe")}\" \"{Path.Combine(SiteFixture.Root, "db", "schema.sql")}\" \"{File("webconsole.db")}\"") { UseShellExecute = false }).WaitForExit();
            Db = new DB(SqlStandIn.StandInFactory.Instance, "Data Source=" + Path.Combine(this.data, "webconsole.db"));
            // DB.Instance is static, so the most recently built ServiceRun decides which database
            // code in this process uses.
            DB.Instance = Db;
        }

        public DB Db { get; }

        /// <summary>
        /// Paths made here sit beside the "app" folder, not inside it.
        /// </summary>
        public string File(string name) => Path.Combine(dir, name);

        /// <summary>
        /// The service writes its log inside its app folder. An empty string is returned until the
        /// file exists, so polling can start before the service does.
        /// </summary>
        public string Log => System.IO.File.Exists(Path.Combine(dir, "app", "ScanService.log")) ? System.IO.File.ReadAllText(Path.Combine(dir, "app", "ScanService.log")) : "";

        public void Setting(string key, string value) => settings[key] = value;

        /// <summary>
        /// Goes through Scalar and throws the returned value away.
        /// </summary>
        public void Sql(string sql) => Scalar(sql);

        /// <summary>
        /// A new connection is opened for each statement, so reads see whatever the service has
        /// committed by then.
        /// </summary>
        public object Scalar(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(data, "webconsole.db")))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        public void Start()
        {
            string config = Path.Combine(dir, "app", "ScanService.exe.config");
            // Values are HTML-encoded so characters such as & or quotes keep the config file valid
            // XML.
            string adds = string.Concat(settings.Select(s => $"<add key=\"{s.Key}\" value=\"{WebUtility.HtmlEncode(s.Value)}\" />"));
            // Fills the copied config's empty appSettings element with the collected settings.
            System.IO.File.WriteAllText(config, System.IO.File.ReadAllText(config).Replace("<appSettings></appSettings>", "<appSettings>" + adds + "</appSettings>"));
            // Standard input is redirected so Stop can send "stop". Standard output is read in the
            // background so the child process never blocks on a full pipe.
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(dir, "app", "ScanService.exe")}\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            // WEBCONSOLE_DATA tells the service which folder holds its database.
            start.EnvironmentVariables["WEBCONSOLE_DATA"] = data;
            process = Process.Start(start);
            process.BeginOutputReadLine();
        }

        public void WaitFor(Func<bool> condition, int seconds = 60)
        {
            // Checks four times a second for up to the given number of seconds. The final assert
            // checks once more and attaches the log on failure.
            for (int i = 0; i < seconds * 4 && !condition(); i++) Thread.Sleep(250);
            Assert.True(condition(), "the service did not get there; its log:\n" + Log);
        }

        public int Stop()
        {
            // The service reads "stop" from standard input and shuts down; the wait allows up to
            // 60 seconds.
            process.StandardInput.WriteLine("stop");
            Assert.True(process.WaitForExit(60000), "the service did not stop");
            return process.ExitCode;
        }

        public void Dispose()
        {
            // Kills the process only if a test left it running. Deleting the folder also removes
            // the database when it was created here.
            if (process != null && !process.HasExited) process.Kill();
            Directory.Delete(dir, true);
        }
    }
}
