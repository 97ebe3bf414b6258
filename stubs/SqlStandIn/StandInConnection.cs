// Stand-in for SQL Server, which these machines lack: a connection to the SQLite file that holds the program's data.
// Connection string: Data Source=|DataDirectory|webconsole.db, where |DataDirectory| is the environment variable
// WEBCONSOLE_DATA when set, else the application domain's DataDirectory.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace SqlStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        static StandInConnection() { StandInFunctions.Register(); }

        readonly SqliteConnection inner = new SqliteConnection();
        string connectionString = "";

        public StandInConnection() { }
        public StandInConnection(string connectionString) { ConnectionString = connectionString; }

        internal SqliteConnection Inner => inner;

        public override string ConnectionString
        {
            get => connectionString;
            set { connectionString = value ?? ""; inner.ConnectionString = "Data Source=" + FilePath(connectionString); }
        }

        static string FilePath(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string path = builder.TryGetValue("Data Source", out object value) ? value.ToString() : "";
            const string marker = "|DataDirectory|";
            if (path.StartsWith(marker, StringComparison.OrdinalIgnoreCase))
            {
                string dir = Environment.GetEnvironmentVariable("WEBCONSOLE_DATA");
                if (string.IsNullOrEmpty(dir)) dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? "";
                path = Path.Combine(dir, path.Substring(marker.Length).TrimStart('/', '\\'));
            }
            return path;
        }

        // The console prints this (DB.GetDataSource()): the database file.
        public override string DataSource => FilePath(connectionString);
        public override string Database => Path.GetFileNameWithoutExtension(DataSource);
        public override string ServerVersion => "SQLite " + inner.ServerVersion;
        public override ConnectionState State => inner.State;

        public override void Open() => inner.Open();
        public override void Close() => inner.Close();
        /// <summary>
        /// Unlike SqlConnection, which switches to the named database on the same server, this stub
        /// always throws NotSupportedException.
        /// </summary>
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException("The SQLite stand-in has one database.");
        /// <summary>
        /// The isolation level is ignored here, unlike SqlConnection, which starts the transaction
        /// at the level it is given.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => inner.BeginTransaction();
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
        protected override DbProviderFactory DbProviderFactory => StandInFactory.Instance;

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
