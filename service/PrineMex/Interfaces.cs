// The interfaces through which part 082's classes reach one another and the scanning engine.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Resources;
using System.Threading.Tasks;
using PrineMex.BL;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.WarrantyScanning.Helper;
using Ralvorix.WarrantyScanning;

namespace PrineMex.Interfaces
{
    public interface IFirewallScanning
    {
        void LsFirewallRules(ScanningAsset myScanningAsset, string section, IDbConnection sqlcon);
    }

    /// <summary>What all scan sections share: a failed section is logged against its asset.</summary>
    public interface IScanningBase
    {
        void HandleConnectionError(Exception exception, IScanningAsset asset, string section, IDbConnection connection);
    }

    public interface IScanProgress
    {
        List<string> IpProcessList { get; }
        string NewScan(string target, bool priority, ScanProgressType scanType, string ipAddress);
        void UpdateScan(string target, string scanReference, ScanProgressType scanType);
        void DeleteScan(string scanReference, string target);
        void ProcessScanQueueDbOnly(ScanProgressType scanType, ScannedBy scanningType, string ipAddress, string scanReference, DbAction dbAction);
        void ProcessScanQueue(out bool interrupted);
    }

    /// <summary>A queue of targets waiting to be scanned, locked on LockObject.</summary>
    public interface IWaitQueue
    {
        object LockObject { get; }
        void Clear();
    }

    public interface IComputerWaitQueue : IWaitQueue { }

    public interface IIpWaitQueue : IWaitQueue { }

    /// <summary>A scanner that can be paused (Interrupt) and resumed (Continue).</summary>
    public interface IInterruptible
    {
        void Interrupt();
        void Continue();
    }

    public interface IActiveScanning : IInterruptible { }

    public interface IAdsiScheduleScanning : IInterruptible { }

    public interface IPerformanceCounterScanning : IInterruptible { }

    /// <summary>The assets being scanned now: scan reference to (target, IP address).</summary>
    public interface IProcessTableManager
    {
        ConcurrentDictionary<string, Tuple<string, string>> ProcessTable { get; }
    }

    public interface IWorkgroupScanning
    {
        Task WorkgroupScan();
    }

    public interface IWarrantyScanning
    {
        void StartScanning();
        void AddAssetIfNeeded(IScanningAsset asset, IDbConnection cn);
    }

    public interface IHasProxySettings
    {
        IWebProxy Proxy { get; }
        int TimeOut { get; }
    }

    public interface IWarrantyScraper
    {
        void SetProxy(string proxyAddress, int proxyPort, int proxyTimeout, string login = null, string password = null, string domain = null);
        List<Warranty> GetWarranty(NormalWarranty assetWarranty, IScanConfig scanConfig, bool forceManufacturer = false);
        Dictionary<string, AssetWarranty> GetWarrantyHp(List<IScanningAsset> assetList);
    }

    public interface IAssetFactory
    {
        ScanningAsset Create();
    }

    /// <summary>The new-style warranty scanner of a manufacturer, or null where the scraper's own code serves it.</summary>
    public interface IWarrantyScannerFactory
    {
        IWarrantyScanner GetWarrantyScanner(WarrantyManufacturer manufacturer);
    }
}

namespace PrineMex
{
    /// <summary>The service's embedded resources: each is a text file embedded in the program under its name
    /// (service/Resources/), read whole by GetObject.</summary>
    public static class ServiceLocator
    {
        public static ResourceManager GetResourceManager() => new EmbeddedTextResources();

        private sealed class EmbeddedTextResources : ResourceManager
        {
            public override object GetObject(string name)
            {
                using (var stream = typeof(ServiceLocator).Assembly.GetManifestResourceStream(name))
                {
                    return stream == null ? null : new System.IO.StreamReader(stream).ReadToEnd();
                }
            }
        }
    }
}

namespace Ralvorix.IScanning.Windows.FirewallScanning
{
    using PrineMex.Domain.Scanning;

    /// <summary>Reads a computer's firewall rules into a table with tblFirewallRule's columns.</summary>
    public interface IFirewallManager
    {
        void GetFirewallRules(ScanningAsset asset, DataTable rules);
    }
}

namespace PrineMex.Utilities.Jobs
{
    using System.Threading;
    using PrineMex.Logging;

    public class JobExecutionResultEventArgs : EventArgs
    {
    }

    /// <summary>A job that runs every Interval (and at start-up when TriggerOnStartup), one run at a time.</summary>
    public abstract class JobDefinition
    {
        protected JobDefinition(TimeSpan interval, string name, bool enabled)
        {
            Interval = interval;
            Name = name ?? GetType().Name;
            Enabled = enabled;
        }

        public TimeSpan Interval { get; }
        public string Name { get; }
        public bool Enabled { get; }
        public bool TriggerOnStartup { get; protected set; }

        public abstract void Execute(JobExecutionResultEventArgs e);
    }

    /// <summary>Runs the jobs on their intervals until stopped; a failed run is logged and the job goes on.</summary>
    public sealed class JobScheduler : IDisposable
    {
        private readonly List<Timer> timers = new List<Timer>();

        public void Start(JobDefinition job)
        {
            if (!job.Enabled)
            {
                return;
            }
            var running = new object();
            TimeSpan first = job.TriggerOnStartup ? TimeSpan.Zero : job.Interval;
            timers.Add(new Timer(_ =>
            {
                if (!Monitor.TryEnter(running))
                {
                    return;
                }
                try
                {
                    Logger.Info($"Job {job.Name} runs.");
                    job.Execute(new JobExecutionResultEventArgs());
                }
                catch (Exception ex)
                {
                    Logger.Info(ex, $"Job {job.Name} failed.");
                }
                finally
                {
                    Monitor.Exit(running);
                }
            }, null, first, job.Interval));
        }

        public void Dispose()
        {
            foreach (var timer in timers)
            {
                timer.Dispose();
            }
        }
    }
}
