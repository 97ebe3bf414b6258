/*
 * Refreshes the stored firewall rules of one asset for one scan section. LsFirewallRules loads the
 * asset's rows from tblFirewallRule, gives an empty copy of that table to the firewall manager to
 * fill with freshly read rules, and hands both tables to DatasetComparer keyed on AssetId and
 * KeyName. ScanResultStore.SaveChanges then receives the original table together with the adapter
 * that filled it. Any exception goes to the scanning core's connection-error handler, and the
 * section's last-scan time is recorded afterwards either way.
 */
using System;
using System.Security.Principal;
using Ralvorix.Scanning.Extensions;
using PrineMex.Domain;
using PrineMex.Domain.Database;
using PrineMex.Domain.Scanning;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Data;
using PrineMex.Utilities.Unopinionated;
using PrineMex.Database;
using PrineMex.Interfaces;
using IScanningAsset = PrineMex.Domain.Scanning.IScanningAsset;
using Ralvorix.IScanning.Windows.FirewallScanning;

namespace PrineMex;

public sealed class FirewallScanning : IFirewallScanning
{
    private readonly IDB _db;
    private readonly IScanningBase _scanningCore;
    private readonly IDateTimeService _dateTimeService;
    private readonly IFirewallManager _firewallManager;

    public FirewallScanning(IDB db, IScanningBase scanningCore, IDateTimeService dateTimeService, IFirewallManager firewallManager)
    {
        _db = db;
        _scanningCore = scanningCore;
        _dateTimeService = dateTimeService;
        _firewallManager = firewallManager;
    }

    public void LsFirewallRules(ScanningAsset myScanningAsset, string section, System.Data.IDbConnection sqlcon)
    {
        // Returns before the timestamp is taken, so a skipped section is neither scanned nor has
        // its last-scan time changed.
        if (!myScanningAsset.OkToScan(section))
        {
            return;
        }
        // Read from the database clock before any work starts; the same value is stored as the
        // last-scan time and is the start point of the elapsed-time log line.
        System.DateTime now = _dateTimeService.GetDatabaseDateTime();
        try
        {
            using var rstFirewallRuleOrg = new System.Data.DataTable();
            using var da = _db.NewDbDataAdapter();
            da.SelectCommand = _db.NewDbCommand(
                "SELECT * FROM tblFirewallRule WHERE AssetID = @AssetId",
                sqlcon);
            _db.AddParameterWithValue(da.SelectCommand, "@AssetId", myScanningAsset.AssetID);
            da.Fill(rstFirewallRuleOrg);
            // Clone copies only the columns and constraints, so the new table starts empty with
            // the same shape for the firewall manager to fill.
            using var rstFirewallRuleNew = rstFirewallRuleOrg.Clone();

                _firewallManager.GetFirewallRules(myScanningAsset, rstFirewallRuleNew);
                Logger.LogSection(LogSection.scFirewall, LogLevel.trace, myScanningAsset, "Comparing firewall rules to data in db");
                var parms = new CompareDataSetsModel
                {
                    Section = section,
                    RstOriginal = rstFirewallRuleOrg,
                    RstNewScan = rstFirewallRuleNew,
                    Table = "tblFirewallRule",
                    MyScanningAsset = myScanningAsset,
                    SqlCon = sqlcon,
                    KeyColumns = ["AssetId", "KeyName"]
                };
                CompareDatasetsResult added = DatasetComparer.CompareDatasets(parms);
                Logger.LogSection(LogSection.scFirewall, LogLevel.trace, added.ToDebugString("tblFirewallRule"));
                Logger.LogSection(LogSection.scFirewall, LogLevel.trace, "Saving firewall rules changes");
                ScanResultStore.SaveChanges(da, section, rstFirewallRuleOrg, sqlcon, false, null);

        }
        catch (System.Exception ex)
        {
            _scanningCore.HandleConnectionError(ex, myScanningAsset, section, sqlcon);
        }
        // Sits outside the try, so the last-scan time is updated even when the scan threw and the
        // error was handled above.
        myScanningAsset.UpdateLastScan(section, now, sqlcon, _db);
        Logger.LogSection(LogSection.scFirewall, LogLevel.trace, myScanningAsset, $"Firewall scanning has completed in {(System.DateTime.Now).Subtract(now).TotalSeconds} seconds");
    }
}
