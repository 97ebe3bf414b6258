// The service's configuration, read from the console's database (tsysasservers, tsysconfig, TsysWaittime,
// tsysWarrantyApiKey), and the pieces of its business layer that part 082 calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrineMex.Domain;
using PrineMex.Utilities.Data;

namespace PrineMex.BL
{
    public interface IScanConfig
    {
        string ThisServer { get; }
        bool DisableScanQueue { get; }
        /// <summary>
        /// The settable one of these properties: ScanConfig.Reload never writes it, so it keeps
        /// whatever a caller last set and starts at 0.
        /// </summary>
        int DeploymentThreads { get; set; }
        int MaxDeploymentThreads { get; }
        TsysAsServersCache TsysAsServersCache { get; }
        TsysConfigCache TsysConfig { get; }
        TsysWaitTimeCache TsysWaitTime { get; }
        TsysWarrantyApiKeyCache TsysWarrantyApiKeyCache { get; }
        SqlRepository SqlRepository { get; }
        CredentialEncryption CredentialEncryption { get; }
    }

    /// <summary>This server's name: the appSetting ServerName, else the machine's name.</summary>
    public class ServerContext
    {
        /// <summary>
        /// One shared instance; ThisServer is computed again on each read, nothing is cached here.
        /// </summary>
        public static readonly ServerContext Instance = new ServerContext();

        /// <summary>
        /// An empty ServerName counts as unset, so ServerName="" gives Environment.MachineName, the
        /// same as a missing key.
        /// </summary>
        public string ThisServer => ConfigurationManager.AppSettings["ServerName"] is string name && name != "" ? name : Environment.MachineName;
    }

    /// <summary>This server's row of tsysasservers.</summary>
    public class AsServer
    {
        /// <summary>
        /// SqlRepository.ClearQueueForServer sets this column back to 0 in the database, but this
        /// copy keeps its old value until ScanConfig.Reload reads the row again.
        /// </summary>
        public bool ClearQueue;
        public bool enableWarrantyScanning;
        public bool EnableProxy;
        public string ProxyName;
        public int ProxyPort;
        public int ProxyTimeout;
        public bool EnableProxyAuth;
        public string ProxyDomain;
        public string ProxyLogin;
        public string ProxyPassword;
        /// <summary>
        /// Filled from the column ProxyKeyHash, not from a column of this field's name.
        /// </summary>
        public string ProxyPasswordEncryptionKeyHash;
        public int MaxDeploymentThreads;
    }

    public class TsysAsServersCache
    {
        /// <summary>
        /// Starts as an all-default AsServer, so readers never get null; Reload replaces it only
        /// when this server's row exists, so a missing row keeps the previous values.
        /// </summary>
        public AsServer ThisServer { get; internal set; } = new AsServer();
    }

    public class TsysConfigRow
    {
        /// <summary>
        /// Null when tsysconfig has no LSW row or its column is NULL; otherwise the column's value.
        /// </summary>
        public bool? MigrateToNetworkDiscovery;
    }

    public class TsysConfigCache
    {
        public TsysConfigRow Config { get; internal set; } = new TsysConfigRow();
    }

    public class TsysWaitTimeCache
    {
        /// <summary>
        /// Reload assigns a new list here instead of changing this one, so a reader holding the old
        /// list keeps the old rows.
        /// </summary>
        internal List<WaitTime> Rows = new List<WaitTime>();

        /// <summary>
        /// The first row with that code, or the type's default when none matches.
        /// </summary>
        public WaitTime GetData(int cfgCode) => Rows.FirstOrDefault(r => r.CFGCode == cfgCode);

        /// <summary>
        /// The name is compared ignoring case, so "waitdays" finds a row named "WaitDays".
        /// </summary>
        public WaitTime GetData(string cfgName) => Rows.FirstOrDefault(r => string.Equals(r.CFGname, cfgName, StringComparison.OrdinalIgnoreCase));
    }

    public class WarrantyApiKey
    {
        public string Type;
        public string Key;
        public string KeyHash;
        public string Secret;
        public string SecretHash;
    }

    public class TsysWarrantyApiKeyCache
    {
        internal List<WarrantyApiKey> Rows = new List<WarrantyApiKey>();

        /// <summary>
        /// Hands out the current list itself, not a copy; after a Reload it is a different list.
        /// </summary>
        public List<WarrantyApiKey> GetData() => Rows;
    }

    /// <summary>Decodes the credentials that the database holds encrypted (proxy password, warranty API keys). The
    /// encryption stands nowhere in the first commit, so nothing can be decoded: every call refuses, and the callers'
    /// own error paths take over (the HP API keys may come plain from the appSettings HpApiKey and HpApiSecret).</summary>
    public class CredentialEncryption
    {
        public string DecodePassword(string encoded, string keyHash) =>
            throw new NotSupportedException("No decryption key for hash '" + keyHash + "'.");
    }

    public class SqlRepository
    {
        /// <summary>Removes this server's rows from tsysCurrentScans and takes its clear request back.</summary>
        public void ClearQueueForServer(IDB db, IDbConnection connection, string server)
        {
            // Both statements run on the caller's connection, one after the other: first the
            // current scans go, then the ClearQueue flag is reset.
            db.ExecuteNonQuery(connection, "DELETE FROM tsysCurrentScans WHERE scanserver = @server", db.NewDBParameter("@server", server));
            db.ExecuteNonQuery(connection, "UPDATE tsysasservers SET ClearQueue = 0 WHERE servername = @server", db.NewDBParameter("@server", server));
        }

        /// <summary>Marks tsysasservers as changed (tsysUpdate.asservers), so that the servers' caches reload it.</summary>
        public void UpdateAsServersUpdateDate(IDB db, IDbConnection connection) =>
            db.ExecuteNonQuery(connection, "UPDATE tsysUpdate SET asservers = GETDATE()");

        /// <summary>The first asset waiting in TsysWarrantyQueue, or null.</summary>
        public object GetFirstTsysWarranty(IDB db, IDbConnection connection) =>
            db.ExecuteScalar(connection, "SELECT TOP 1 AssetId FROM TsysWarrantyQueue ORDER BY AssetId");
    }

    /// <summary>The scan configuration from the database; Reload reads it again.</summary>
    public class ScanConfig : IScanConfig
    {
        private readonly IDB db;

        /// <summary>
        /// The constructor loads at once, so a new ScanConfig is filled before its first use, and a
        /// database error in Reload comes out of the constructor.
        /// </summary>
        public ScanConfig(IDB db)
        {
            this.db = db;
            Reload();
        }

        public string ThisServer => ServerContext.Instance.ThisServer;
        public bool DisableScanQueue => ConfigurationManager.AppSettings["DisableScanQueue"] == "true";
        public int DeploymentThreads { get; set; }
        /// <summary>
        /// Read through the cached row on each access, so it follows every Reload.
        /// </summary>
        public int MaxDeploymentThreads => TsysAsServersCache.ThisServer.MaxDeploymentThreads;
        /// <summary>
        /// The cache objects are made once per ScanConfig; Reload swaps their contents, so code
        /// holding a cache sees the new data.
        /// </summary>
        public TsysAsServersCache TsysAsServersCache { get; } = new TsysAsServersCache();
        public TsysConfigCache TsysConfig { get; } = new TsysConfigCache();
        public TsysWaitTimeCache TsysWaitTime { get; } = new TsysWaitTimeCache();
        public TsysWarrantyApiKeyCache TsysWarrantyApiKeyCache { get; } = new TsysWarrantyApiKeyCache();
        public SqlRepository SqlRepository { get; } = new SqlRepository();
        public CredentialEncryption CredentialEncryption { get; } = new CredentialEncryption();

        public void Reload()
        {
            // Selects by ThisServer, the appSetting ServerName or else the machine name.
            DataTable servers = db.ExecuteDataset("SELECT * FROM tsysasservers WHERE servername = @server", db.NewDBParameter("@server", ThisServer));
            if (servers.Rows.Count > 0)
            {
                DataRow r = servers.Rows[0];
                TsysAsServersCache.ThisServer = new AsServer
                {
                    ClearQueue = Bool(r, "ClearQueue"),
                    enableWarrantyScanning = Bool(r, "enableWarrantyScanning"),
                    EnableProxy = Bool(r, "EnableProxy"),
                    ProxyName = Text(r, "ProxyName"),
                    ProxyPort = Int(r, "ProxyPort"),
                    ProxyTimeout = Int(r, "ProxyTimeout"),
                    EnableProxyAuth = Bool(r, "EnableProxyAuth"),
                    ProxyDomain = Text(r, "ProxyDomain"),
                    ProxyLogin = Text(r, "ProxyLogin"),
                    ProxyPassword = Text(r, "ProxyPassword"),
                    ProxyPasswordEncryptionKeyHash = Text(r, "ProxyKeyHash"),
                    MaxDeploymentThreads = Int(r, "MaxDeploymentThreads")
                };
            }
            // ExecuteScalar gives null when no LSW row exists and DBNull when the column is NULL;
            // both end as a null MigrateToNetworkDiscovery.
            object migrate = db.ExecuteScalar("SELECT MigrateToNetworkDiscovery FROM tsysconfig WHERE Config = 'LSW'");
            TsysConfig.Config = new TsysConfigRow { MigrateToNetworkDiscovery = migrate == null || migrate is DBNull ? (bool?)null : Convert.ToBoolean(migrate) };
            TsysWaitTime.Rows = db.ExecuteDataset("SELECT CFGCode, CFGname, Waitdays, Mode FROM TsysWaittime").Rows.Cast<DataRow>()
                .Select(r => new WaitTime { CFGCode = Int(r, "CFGCode"), CFGname = Text(r, "CFGname"), WaitDays = Int(r, "Waitdays"), Mode = Int(r, "Mode") }).ToList();
            TsysWarrantyApiKeyCache.Rows = db.ExecuteDataset("SELECT Type, [Key], KeyHash, Secret, SecretHash FROM tsysWarrantyApiKey").Rows.Cast<DataRow>()
                .Select(r => new WarrantyApiKey { Type = Text(r, "Type"), Key = Text(r, "Key"), KeyHash = Text(r, "KeyHash"), Secret = Text(r, "Secret"), SecretHash = Text(r, "SecretHash") }).ToList();
        }

        /// <summary>
        /// A column that is absent from the result or NULL reads as false, 0 or null, so SELECT *
        /// works whatever columns tsysasservers has; for example, a NULL ProxyPort becomes 0.
        /// </summary>
        private static bool Bool(DataRow r, string c) => r.Table.Columns.Contains(c) && !(r[c] is DBNull) && Convert.ToBoolean(r[c]);
        private static int Int(DataRow r, string c) => r.Table.Columns.Contains(c) && !(r[c] is DBNull) ? Convert.ToInt32(r[c]) : 0;
        private static string Text(DataRow r, string c) => r.Table.Columns.Contains(c) && !(r[c] is DBNull) ? r[c].ToString() : null;
    }

    /// <summary>Runs deployment tasks.</summary>
    public interface ITaskHandler
    {
        void AddTask(Task task);
    }

    /// <summary>While stopped, the scanning engine starts no new asset scan (its running ones go on).</summary>
    public static class ScanStateGuard
    {
        /// <summary>
        /// A counter, not a flag, so stops can nest: after two StopObservingChanges and one
        /// ContinueObservingChanges, IsObserving is still false.
        /// </summary>
        private static int stops;

        /// <summary>
        /// Volatile.Read makes the count that other threads changed through Interlocked visible
        /// here.
        /// </summary>
        public static bool IsObserving => Volatile.Read(ref stops) == 0;

        public static void StopObservingChanges() => Interlocked.Increment(ref stops);

        public static void ContinueObservingChanges() => Interlocked.Decrement(ref stops);
    }

    /// <summary>While stopped, the configuration is not reloaded; going on reloads it at once.</summary>
    public static class ScanCacheControl
    {
        private static int stops;
        private static ScanConfig stoppedConfig;

        public static bool IsObserving => Volatile.Read(ref stops) == 0;

        public static void StopObservingChanges(IScanConfig scanConfig, IDB db)
        {
            // Keeps the config of the latest call; a configuration that is not a ScanConfig leaves
            // null, and then nothing is reloaded when observing goes on.
            stoppedConfig = scanConfig as ScanConfig;
            Interlocked.Increment(ref stops);
        }

        public static void ContinueObservingChanges()
        {
            // Only the call that brings the count to zero reloads: going from 2 to 1 does nothing,
            // and going from 1 to 0 calls Reload.
            if (Interlocked.Decrement(ref stops) == 0)
            {
                stoppedConfig?.Reload();
            }
        }
    }
}

namespace PrineMex.BL.SNMP
{
    using SnmpSharpNet;

    /// <summary>
    /// Turns SNMP values into text and folds the protocol's "no value" answers into null, so a
    /// caller has one case to test.
    /// </summary>
    public static class SnmpMethods
    {
        /// <summary>The value as text; null when the agent gave none (no such object or instance, end of the MIB, null).</summary>
        public static string GetSnmpString(AsnType value) =>
            value == null || value is Null || value is NoSuchObject || value is NoSuchInstance || value is EndOfMibView ? null : value.ToString();
    }
}
