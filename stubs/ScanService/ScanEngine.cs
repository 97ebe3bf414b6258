// Stand-in for the scanning engine, which the first commit does not hold (its active, workgroup, directory and
// performance-counter scanners, wait queues and process table): just enough of it for part 082's classes to run.
// Each pass (appSetting ScanIntervalSeconds, default 60) scans the assets of tblAssets that have an IP address, as a
// scan of the engine would: its progress in tsysCurrentScans, the firewall rules of a Windows computer (section
// Firewall), a printer's SNMP data (section Printer: appSettings SnmpPort, default 161, and SnmpCommunity, default
// public; stored in tblPrinters and tblPrinterToners; a printer that does not answer stays due), and the asset's place
// in the warranty queue. Built into the scanning service (service/ScanService.csproj).
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PrineMex;
using PrineMex.BL;
using PrineMex.Domain;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.Interfaces;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.BaseClasses;
using PrineMex.Utilities.Data;

namespace ScanStandIns
{
    public sealed class AssetFactory : IAssetFactory
    {
        private readonly IDB db;
        private readonly IScanConfig scanConfig;

        public AssetFactory(IDB db, IScanConfig scanConfig)
        {
            this.db = db;
            this.scanConfig = scanConfig;
        }

        public ScanningAsset Create() => new ScanningAsset(db, scanConfig);
    }

    public sealed class WaitQueue : IComputerWaitQueue, IIpWaitQueue
    {
        public ConcurrentQueue<string> Targets { get; } = new ConcurrentQueue<string>();
        public object LockObject { get; } = new object();

        public void Clear()
        {
            while (Targets.TryDequeue(out _)) { }
        }
    }

    /// <summary>A scanner that its owner pauses and resumes.</summary>
    public class Pausable : IAdsiScheduleScanning, IPerformanceCounterScanning
    {
        private int pauses;

        public bool Paused => Volatile.Read(ref pauses) > 0;
        public void Interrupt() => Interlocked.Increment(ref pauses);
        public void Continue() => Interlocked.Decrement(ref pauses);
    }

    public sealed class ProcessTableManager : IProcessTableManager
    {
        public ConcurrentDictionary<string, Tuple<string, string>> ProcessTable { get; } = new ConcurrentDictionary<string, Tuple<string, string>>();
    }

    /// <summary>A failed scan section is logged against its asset.</summary>
    public sealed class ScanningBase : IScanningBase
    {
        public void HandleConnectionError(Exception exception, IScanningAsset asset, string section, IDbConnection connection) =>
            Logger.LogSection(LogSection.scScanning, LogLevel.Error, asset, exception, $"Section {section} failed.");
    }

    /// <summary>The IP-range and asset-group scan: the engine's part is not in the first commit; a run is logged.</summary>
    public sealed class WorkgroupScanning : IWorkgroupScanning
    {
        public Task WorkgroupScan()
        {
            Logger.LogSection(LogSection.scScanning, LogLevel.Detail, "Workgroup scan (IP ranges & asset groups) ran.");
            return Task.FromResult(0);
        }
    }

    public sealed class ActiveScanning : Pausable, IActiveScanning
    {
        private readonly IDB db;
        private readonly IAssetFactory assets;
        private readonly IFirewallScanning firewall;
        private readonly IWarrantyScanning warranty;
        private readonly WaitQueue queue;
        private readonly ProcessTableManager processTable;

        public ActiveScanning(IDB db, IAssetFactory assets, IFirewallScanning firewall, IWarrantyScanning warranty, WaitQueue queue, ProcessTableManager processTable)
        {
            this.db = db;
            this.assets = assets;
            this.firewall = firewall;
            this.warranty = warranty;
            this.queue = queue;
            this.processTable = processTable;
        }

        /// <summary>The scan progress, which in turn pauses this scanner.</summary>
        public IScanProgress Progress { get; set; }

        /// <summary>One pass: queues every asset with an IP address, then scans the queue.</summary>
        public void ScanPass()
        {
            foreach (DataRow row in db.ExecuteDataset("SELECT AssetID FROM tblAssets WHERE IPAddress IS NOT NULL AND IPAddress <> '' ORDER BY AssetID").Rows)
            {
                queue.Targets.Enqueue(row["AssetID"].ToString());
            }
            while (!Paused && ScanStateGuard.IsObserving && queue.Targets.TryDequeue(out string assetId))
            {
                ScanAsset(assetId);
            }
        }

        private void ScanAsset(string assetId)
        {
            ScanningAsset asset = Load(assetId);
            string reference = Progress.NewScan(asset.AssetName, false, ScanProgressType.Service, asset.IPAddress);
            string key = string.IsNullOrEmpty(reference) ? assetId : reference;
            processTable.ProcessTable[key] = Tuple.Create(asset.AssetName, asset.IPAddress);
            Progress.UpdateScan(asset.AssetName, reference, ScanProgressType.ActiveScanning);
            using (IDbConnection connection = db.NewDbConnection())
            {
                db.OpenConn(connection);
                try
                {
                    if (asset.AssetType == AssetTypes.Windows)
                    {
                        firewall.LsFirewallRules(asset, "Firewall", connection);
                    }
                    else if (asset.AssetType == AssetTypes.Printer && asset.OkToScan("Printer"))
                    {
                        DateTime start = DateTime.Now;
                        int port = int.Parse(ConfigurationReader.GetStringSetting("SnmpPort", "161"), CultureInfo.InvariantCulture);
                        var snmp = new SnmpProvider(asset.IPAddress, port, ConfigurationReader.GetStringSetting("SnmpCommunity", "public"));
                        asset.ObjectID = snmp.Get("1.3.6.1.2.1.1.2.0")?.ToString();
                        if (asset.ObjectID == null)
                        {
                            Logger.LogSection(LogSection.SP_Printer, LogLevel.Low, asset, "The printer did not answer.");
                        }
                        else
                        {
                            PrinterScanner.ScanPrinter(snmp, asset);
                            StorePrinter(asset, connection);
                            asset.UpdateLastScan("Printer", start, connection, db);
                        }
                    }
                    warranty.AddAssetIfNeeded(asset, connection);
                }
                catch (Exception ex)
                {
                    Logger.LogSection(LogSection.scScanning, LogLevel.Error, asset, ex, "Scan failed.");
                }
            }
            processTable.ProcessTable.TryRemove(key, out _);
            Progress.DeleteScan(reference, asset.AssetName);
        }

        /// <summary>The printer's status, page counts and toners as the printer section reads them (tblPrinters,
        /// tblPrinterToners), in place of what an earlier scan stored.</summary>
        private void StorePrinter(ScanningAsset asset, IDbConnection connection)
        {
            Printer printer = asset.MyPrinterInfo;
            object Count(string value) => int.TryParse(value, out int count) ? (object)count : DBNull.Value;
            IDbDataParameter id() => db.NewDBParameter("@AssetID", int.Parse(asset.AssetID));
            db.ExecuteNonQuery(connection, "DELETE FROM tblPrinters WHERE AssetID = @AssetID", id());
            db.ExecuteNonQuery(connection, "INSERT INTO tblPrinters (AssetID, Printerstatus, TotalPrinted, MonoPrinted, ColorPrinted) VALUES (@AssetID, @status, @total, @mono, @color)",
                id(), db.NewDBParameter("@status", printer.PrinterStatus), db.NewDBParameter("@total", Count(printer.PrintedPages)),
                db.NewDBParameter("@mono", Count(printer.PrintedMonoPages)), db.NewDBParameter("@color", Count(printer.PrintedColorPages)));
            db.ExecuteNonQuery(connection, "DELETE FROM tblPrinterToners WHERE AssetID = @AssetID", id());
            foreach (Printer.Toner toner in printer.Toners)
            {
                db.ExecuteNonQuery(connection, "INSERT INTO tblPrinterToners (AssetID, Tonername, Tonerremaining, Tonermaximum, Tonercolornr) VALUES (@AssetID, @name, @remaining, @maximum, @color)",
                    id(), db.NewDBParameter("@name", toner.Name), db.NewDBParameter("@remaining", toner.RemainingTonerLevel),
                    db.NewDBParameter("@maximum", toner.MaximumTonerLevel), db.NewDBParameter("@color", toner.ColorNr));
            }
        }

        private ScanningAsset Load(string assetId)
        {
            DataRow row = db.ExecuteDataset("SELECT a.AssetID, a.AssetName, a.Assettype, a.IPAddress, a.AssetUnique, a.Description, c.Manufacturer, c.Model FROM tblAssets a " +
                "LEFT JOIN tblAssetCustom c ON c.AssetID = a.AssetID WHERE a.AssetID = @AssetID", db.NewDBParameter("@AssetID", int.Parse(assetId))).Rows[0];
            ScanningAsset asset = assets.Create();
            asset.AssetID = assetId;
            asset.AssetName = row["AssetName"].ToString();
            asset.AssetType = row["Assettype"] is DBNull ? 0 : (AssetTypes)Convert.ToInt32(row["Assettype"]);
            asset.IPAddress = row["IPAddress"].ToString();
            asset.AssetUnique = row["AssetUnique"].ToString();
            asset.Description = row["Description"].ToString();
            asset.Manufacturer = row["Manufacturer"].ToString();
            asset.Model = row["Model"].ToString();
            return asset;
        }
    }
}
