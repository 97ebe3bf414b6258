// The scanning service's domain: the asset being scanned, what a printer scan finds, and the codes the scans use.
using System;
using System.Collections.Generic;
using System.Data;
using PrineMex.BL;
using PrineMex.Domain.Enums;
using PrineMex.Utilities.Data;

namespace PrineMex.Domain.Enums
{
    /// <summary>tblAssets.Assettype of the kinds the service treats apart.</summary>
    public enum AssetTypes
    {
        Windows = -1,
        Printer = 16,
        ComputerMonitor = 208
    }

    /// <summary>tsysCurrentScans.scantype: 1 a queued computer scan, 2 a running one, 3 a queued IP-range scan.</summary>
    public enum ScanProgressType
    {
        Service = 1,
        ActiveScanning = 2,
        Network = 3
    }

    /// <summary>What a queued scan-progress item does to its tsysCurrentScans row.</summary>
    public enum DbAction
    {
        Insert,
        Update,
        Delete
    }

    /// <summary>Who started a scan that is written straight to tsysCurrentScans.</summary>
    public enum ScannedBy
    {
    }

    /// <summary>TsysWaittime.CFGCode of the warranty scan and its retry.</summary>
    public enum ScanCFGCode
    {
        Warranty = 91,
        WarrantyRetry = 92
    }
}

namespace PrineMex.Domain
{
    /// <summary>A TsysWaittime row: how many days to wait between scans of an item, and its mode (1 or 3: scanned).</summary>
    public class WaitTime
    {
        public int CFGCode;
        public string CFGname;
        public int WaitDays;
        public int Mode;
    }

    /// <summary>What a printer scan reads over SNMP.</summary>
    public class Printer
    {
        public string PrinterStatus;
        public string PrintedPages;
        public string PrintedColorPages;
        public string PrintedMonoPages;
        public string Serialnumber;
        public List<Toner> Toners { get; } = new List<Toner>();

        public class Toner
        {
            public string Name;
            public int Number;
            public int MaximumTonerLevel;
            public int RemainingTonerLevel;
            public string Color;
            public int ColorNr;
        }
    }
}

namespace PrineMex.Domain.Scanning
{
    public enum ScanMethod
    {
        Query
    }

    public interface IScanningAsset
    {
        string AssetID { get; set; }
        int AssetIdNumeric { get; }
        string AssetName { get; set; }
        string AssetUnique { get; set; }
        AssetTypes AssetType { get; set; }
        string Manufacturer { get; set; }
        string Model { get; set; }
        string SerialNumber { get; set; }
        string SystemSKU { get; set; }
        Dictionary<string, WaitTime> TblWaitTime { get; }
    }

    /// <summary>An asset as a scan sees it. Which items are due comes from TsysWaittime (the item's CFGname is the scan
    /// section) and TsysLastscan.</summary>
    public class ScanningAsset : IScanningAsset
    {
        private readonly IDB db;
        private readonly IScanConfig scanConfig;

        public ScanningAsset(IDB db, IScanConfig scanConfig)
        {
            this.db = db;
            this.scanConfig = scanConfig;
        }

        public string AssetID { get; set; }
        public int AssetIdNumeric => int.TryParse(AssetID, out int id) ? id : 0;
        public string AssetName { get; set; }
        public string AssetUnique { get; set; }
        public AssetTypes AssetType { get; set; }
        public string Manufacturer { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public string SerialNumber { get; set; } = string.Empty;
        public string SystemSKU { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string IPAddress { get; set; }
        public string ObjectID { get; set; } = string.Empty;
        public ScanMethod ScanMethod { get; set; }
        public string ScanMethodDescription { get; set; }
        public Printer MyPrinterInfo { get; } = new Printer();
        public Dictionary<string, WaitTime> TblWaitTime { get; } = new Dictionary<string, WaitTime>(StringComparer.OrdinalIgnoreCase);

        /// <summary>True when the section is scanned (mode 1 or 3) and its wait has passed since the last scan.</summary>
        public bool OkToScan(string section)
        {
            WaitTime wait = scanConfig.TsysWaitTime.GetData(section);
            if (wait == null || (wait.Mode != 1 && wait.Mode != 3))
            {
                return false;
            }
            TblWaitTime[section] = wait;
            object last = db.ExecuteScalar("SELECT Lasttime FROM TsysLastscan WHERE AssetID = @AssetID AND CFGcode = @cfgcode",
                db.NewDBParameter("@AssetID", AssetIdNumeric), db.NewDBParameter("@cfgcode", wait.CFGCode));
            return last == null || last is DBNull || wait.WaitDays == 0 ||
                Convert.ToDateTime(last) <= DateTime.Now.AddDays(-wait.WaitDays);
        }

        /// <summary>Stamps the section's last scan (TsysLastscan) with the scan's start and its duration in seconds.</summary>
        public void UpdateLastScan(string section, DateTime start, IDbConnection connection, IDB database)
        {
            WaitTime wait = scanConfig.TsysWaitTime.GetData(section);
            if (wait == null)
            {
                return;
            }
            IDbDataParameter[] values()
            {
                return new[] { database.NewDBParameter("@AssetID", AssetIdNumeric), database.NewDBParameter("@cfgcode", wait.CFGCode),
                    database.NewDBParameter("@lasttime", start), database.NewDBParameter("@scantime", (DateTime.Now - start).TotalSeconds) };
            }
            if (database.ExecuteNonQuery(connection, "UPDATE TsysLastscan SET Lasttime = @lasttime, Scantime = @scantime WHERE AssetID = @AssetID AND CFGcode = @cfgcode", values()) == 0)
            {
                database.ExecuteNonQuery(connection, "INSERT INTO TsysLastscan (AssetID, CFGcode, Lasttime, Scantime) VALUES (@AssetID, @cfgcode, @lasttime, @scantime)", values());
            }
        }
    }
}
