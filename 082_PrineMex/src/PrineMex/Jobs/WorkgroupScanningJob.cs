using System;
using Ralvorix.FeatureToggles;
using PrineMex.BL;
using PrineMex.Logging;
using PrineMex.Utilities.Jobs;
using PrineMex.Interfaces;

namespace PrineMex.Jobs;

public class WorkgroupScanningJob : JobDefinition
{
    private readonly IWorkgroupScanning _workgroupScanning;
    private readonly IScanConfig _scanConfiguration;

    public WorkgroupScanningJob(IScanConfig scanConfiguration, IWorkgroupScanning workgroupScanning)
        : base(TimeSpan.FromSeconds(30), null, true)
    {
        // Runs once at startup as well as on the 30-second interval.
        TriggerOnStartup = true;
        _scanConfiguration = scanConfiguration ?? throw new ArgumentNullException(nameof(scanConfiguration));
        _workgroupScanning = workgroupScanning ?? throw new ArgumentNullException(nameof(workgroupScanning));
    }

    public override void Execute(JobExecutionResultEventArgs e)
    {
        if (FeatureTogglesProvider.IsMigrateToCloudEnabled)
        {
            // The scan is skipped while the migration is on; with the toggle off, the scan always runs.
            if (_scanConfiguration.TsysConfig.Config.MigrateToNetworkDiscovery == true)
            {
                Logger.LogSection(LogSection.MigrateToCloud, LogLevel.Detail, string.Format("Skipping {0} scanning due to migrating to Network Discovery.", "IP ranges & asset group"), LoggingType.File);
                return;
            }
        }
        // Blocks until the async scan finishes, because Execute is synchronous; an exception from
        // the scan is rethrown here directly.
        _workgroupScanning.WorkgroupScan().GetAwaiter().GetResult();
    }
}
