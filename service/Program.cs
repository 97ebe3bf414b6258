// The scanning service's start: creates part 082's classes over the console's database (the connection string
// "WebConsole" in ScanService.exe.config) and the scanning engine's stand-ins, sets them going, and ends cleanly on
// request: a line "stop" on standard input, Ctrl-C or SIGTERM.
// Run: mono out/service/ScanService.exe   (database: $WEBCONSOLE_DATA/webconsole.db, else out/data/webconsole.db)
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;
using PrineMex;
using PrineMex.BL;
using PrineMex.Helper;
using PrineMex.Jobs;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.Jobs;
using PrineMex.WarrantyScanning.Helper;
using ScanStandIns;

public static class Program
{
    /// <summary>The hosts that the warranty scraper and the HP warranty API client call. When the appSetting
    /// WarrantySitesUrl is set, their requests go to the web server there (the stand-in, stubs/WebStandIn).</summary>
    private static readonly string[] WarrantyHosts =
    {
        "support.hp.com", "support.hpe.com", "pcsupport.lenovo.com", "csp.lenovo.com", "www-947.ibm.com",
        "support.ts.fujitsu.com", "support.dynabook.com", "warranty.api.hp.com"
    };

    private static readonly ManualResetEvent Stop = new ManualResetEvent(false);

    public static int Main(string[] args)
    {
        if (AppDomain.CurrentDomain.GetData("DataDirectory") == null)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "data")));
        }
        string sites = ConfigurationReader.GetStringSetting("WarrantySitesUrl", "");
        if (sites != "")
        {
            WebStandIn.Redirect.Register(sites, WarrantyHosts);
        }

        DB db = DB.Instance;
        string server = ServerContext.Instance.ThisServer;
        db.ExecuteNonQuery("INSERT INTO tsysasservers (servername) SELECT @server WHERE NOT EXISTS (SELECT 1 FROM tsysasservers WHERE servername = @server)", db.NewDBParameter("@server", server));
        db.ExecuteNonQuery("UPDATE tsysasservers SET Servicestarted = GETDATE() WHERE servername = @server", db.NewDBParameter("@server", server));

        var config = new ScanConfig(db);
        var dateTime = new DateTimeService(db);
        var assets = new AssetFactory(db, config);
        var waitQueue = new WaitQueue();
        var processTable = new ProcessTableManager();
        var warranty = new WarrantyScanner(config, db, new RegistryManager(), dateTime, assets, new WarrantyScannerFactory());
        var firewall = new FirewallScanning(db, new ScanningBase(), dateTime, new FirewallManager());
        var active = new ActiveScanning(db, assets, firewall, warranty, waitQueue, processTable);
        var progress = new ScanProgress(db, config, waitQueue, waitQueue, active, new Pausable(), new Pausable(), processTable);
        active.Progress = progress;

        Logger.Info($"Scanning service started as {server}.");
        var threads = new List<Thread>
        {
            Loop("ScanQueue", 0, () => progress.ProcessScanQueue(out _)),
            Loop("Configuration", Seconds("ConfigReloadSeconds", 10), () => { if (ScanCacheControl.IsObserving) config.Reload(); }),
            Loop("ActiveScanning", Seconds("ScanIntervalSeconds", 60), active.ScanPass),
            // A pass takes up changed proxy settings (tsysUpdate.proxy stamped) from the configuration: read it afresh first.
            Loop("Warranty", Seconds("WarrantyIntervalSeconds", 60), () => { if (ScanCacheControl.IsObserving) config.Reload(); warranty.StartScanning(); }),
            Loop("Poll", Seconds("ConfigReloadSeconds", 10), () => Poll(db, server))
        };
        using (var scheduler = new JobScheduler())
        {
            scheduler.Start(new WorkgroupScanningJob(config, new WorkgroupScanning()));
            new Thread(() => { string line; while ((line = Console.In.ReadLine()) != null) if (line.Trim() == "stop") Stop.Set(); }) { IsBackground = true }.Start();
            new Thread(() => { UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) }); Stop.Set(); }) { IsBackground = true }.Start();
            Stop.WaitOne();
        }
        foreach (Thread thread in threads)
        {
            thread.Join(TimeSpan.FromSeconds(30));
        }
        Logger.Info("Scanning service stopped.");
        return 0;
    }

    /// <summary>Stamps the server's last poll (tsysasservers.Servicelastpolled), by which the console sees the service
    /// running, and answers the server options page's warranty check (CheckWarrantyPrerequisitesNow): whether every
    /// warranty site answers, in WarrantyPrerequisitesResult (0 they do, 1 not).</summary>
    private static void Poll(DB db, string server)
    {
        db.ExecuteNonQuery("UPDATE tsysasservers SET Servicelastpolled = GETDATE() WHERE servername = @server", db.NewDBParameter("@server", server));
        object check = db.ExecuteScalar("SELECT CheckWarrantyPrerequisitesNow FROM tsysasservers WHERE servername = @server", db.NewDBParameter("@server", server));
        if (check == null || check is DBNull || !Convert.ToBoolean(check))
        {
            return;
        }
        int result = WarrantyHosts.All(Answers) ? 0 : 1;
        Logger.Info($"Warranty prerequisites checked: {(result == 0 ? "the warranty sites answer" : "a warranty site does not answer")}.");
        db.ExecuteNonQuery("UPDATE tsysasservers SET WarrantyPrerequisitesResult = @result, CheckWarrantyPrerequisitesNow = 0 WHERE servername = @server",
            db.NewDBParameter("@result", result), db.NewDBParameter("@server", server));
    }

    /// <summary>Whether the site answers at all: an error page is an answer too.</summary>
    private static bool Answers(string host)
    {
        try
        {
            WebRequest request = WebRequest.Create("https://" + host + "/");
            request.Timeout = 10000;
            request.GetResponse().Dispose();
            return true;
        }
        catch (WebException ex)
        {
            ex.Response?.Dispose();
            return ex.Response != null;
        }
    }

    private static int Seconds(string setting, int defaultValue) =>
        int.Parse(ConfigurationReader.GetStringSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);

    /// <summary>Runs the work, then waits the interval, until the service stops; a failed run is logged.</summary>
    private static Thread Loop(string name, int seconds, Action work)
    {
        var thread = new Thread(() =>
        {
            do
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    Logger.Info(ex, $"{name} failed.");
                }
            }
            while (!Stop.WaitOne(TimeSpan.FromSeconds(seconds)));
        }) { IsBackground = true, Name = name };
        thread.Start();
        return thread;
    }
}
