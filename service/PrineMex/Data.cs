// The service's data access (IDB) and the comparison of a fresh scan with the stored rows, written back through an
// adapter. IDB opens connections through DbProviderFactories with the providerName of the connection string
// "WebConsole": System.Data.SqlClient against a real server, the SQLite stand-in (stubs/SqlStandIn) here.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using PrineMex.Domain.Scanning;

namespace PrineMex.Utilities.Data
{
    /// <summary>
    /// In DB, each overload without a connection opens its own and disposes it after the one
    /// statement, while an overload taking a connection runs on that connection and leaves it open,
    /// so several statements can share one connection or transaction.
    /// </summary>
    public interface IDB
    {
        IDbConnection NewDbConnection();
        void OpenConn(IDbConnection connection);
        void CloseConn(IDbConnection connection);
        IDbDataParameter NewDBParameter(string name, object value);
        DbDataAdapter NewDbDataAdapter();
        DbCommand NewDbCommand(string sql, IDbConnection connection);
        void AddParameterWithValue(IDbCommand command, string name, object value);
        int ExecuteNonQuery(string sql, params IDbDataParameter[] parameters);
        int ExecuteNonQuery(IDbConnection connection, string sql, params IDbDataParameter[] parameters);
        DataTable ExecuteDataset(string sql, params IDbDataParameter[] parameters);
        DataTable ExecuteDataset(IDbConnection connection, string sql, params IDbDataParameter[] parameters);
        object ExecuteScalar(string sql, params IDbDataParameter[] parameters);
        object ExecuteScalar(IDbConnection connection, string sql, params IDbDataParameter[] parameters);
        void ExecuteInsert(IDbConnection connection, string sql, ref long id, params IDbDataParameter[] parameters);
        void ExecuteInsert(string sql, out int id, params IDbDataParameter[] parameters);
    }

    /// <summary>What a scan section compares: the stored rows, the fresh scan (same columns) and the key columns.</summary>
    public class CompareDataSetsModel
    {
        public string Section;
        public string Table;
        public DataTable RstOriginal;
        public DataTable RstNewScan;
        public IScanningAsset MyScanningAsset;
        public IDbConnection SqlCon;
        /// <summary>
        /// Null matches rows on every column the scanned row fills; otherwise only these columns
        /// decide which stored row a scanned row is.
        /// </summary>
        public string[] KeyColumns;
    }

    public class CompareDatasetsResult
    {
        public int Added;
        public int Updated;
        public int Deleted;

        /// <summary>
        /// For example "tblSoftware: 2 added, 1 updated, 0 deleted".
        /// </summary>
        public string ToDebugString(string table) => $"{table}: {Added} added, {Updated} updated, {Deleted} deleted";
    }

    /// <summary>Brings the stored rows in line with a fresh scan: a scanned row that matches no stored row is added, a
    /// stored row that matches none is deleted, a matching row takes the scanned values. Rows match on the key columns,
    /// or without keys on every column the scanned row fills. A column the scan leaves empty (DBNull), such as the row
    /// id, is neither compared nor copied.</summary>
    public static class DatasetComparer
    {
        public static CompareDatasetsResult CompareDatasets(CompareDataSetsModel model) =>
            MergeTables(model.RstOriginal, model.RstNewScan, model.Table, model.KeyColumns);

        public static CompareDatasetsResult MergeTables(DataTable original, DataTable scanned, string table, string[] keyColumns)
        {
            var result = new CompareDatasetsResult();
            // Holds each stored row already paired with a scanned row, and each row added here, so
            // that no stored row pairs twice and the final pass deletes only rows no scanned row
            // claimed.
            var matched = new HashSet<DataRow>();
            foreach (DataRow row in scanned.Rows)
            {
                // The columns this scanned row fills; a DBNull column is left out of both matching
                // and copying, so a stored value such as the row id stays.
                var filled = scanned.Columns.Cast<DataColumn>().Where(c => !(row[c] is DBNull)).Select(c => c.ColumnName).ToList();
                var keys = keyColumns ?? filled.ToArray();
                // A row marked Deleted is skipped because reading its values throws; the first
                // unclaimed stored row whose keys are all Same wins.
                DataRow stored = original.Rows.Cast<DataRow>().FirstOrDefault(o => o.RowState != DataRowState.Deleted && !matched.Contains(o) &&
                    keys.All(k => Same(o[k], row[k])));
                if (stored == null)
                {
                    // Only the filled columns are copied; the others keep the column's default.
                    DataRow added = original.NewRow();
                    foreach (string c in filled) added[c] = row[c];
                    original.Rows.Add(added);
                    matched.Add(added);
                    result.Added++;
                    continue;
                }
                matched.Add(stored);
                // With key Name, stored {Name "App", Version "1.0"} and scanned {Name "app",
                // Version "1.1"} match case-insensitively; only Version differs, so the stored
                // Name keeps its case and Updated rises by one however many columns change.
                var changed = filled.Where(c => !Same(stored[c], row[c])).ToList();
                foreach (string c in changed) stored[c] = row[c];
                if (changed.Count > 0) result.Updated++;
            }
            // The rows are gathered into a list before any Delete, because deleting a row that was
            // only added removes it from the collection being walked.
            foreach (DataRow stored in original.Rows.Cast<DataRow>().Where(o => o.RowState != DataRowState.Deleted && !matched.Contains(o)).ToList())
            {
                stored.Delete();
                result.Deleted++;
            }
            return result;
        }

        private static bool Same(object a, object b)
        {
            // Two DBNulls count as the same, and DBNull against any value as different.
            if (a is DBNull || b is DBNull) return a is DBNull && b is DBNull;
            // With a string on either side both are compared as text ignoring case, so "ABC" and
            // "abc" match.
            if (a is string || b is string) return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
            // Otherwise a is converted to b's type first, so an int 5 and a long 5 match.
            return Equals(Convert.ChangeType(a, b.GetType()), b);
        }
    }

    /// <summary>Writes a table's changes back to the table that the adapter's SELECT reads. The first column is the
    /// row's key (the identity): updates and deletes find the row by it, inserts leave it to the database.</summary>
    public static class ScanResultStore
    {
        public static int SaveChanges(DbDataAdapter adapter, string section, DataTable table, IDbConnection connection, bool continueOnError, IDbTransaction transaction) =>
            Update(adapter, section, table, connection, continueOnError, transaction);

        public static int Update(DbDataAdapter adapter, string section, DataTable table, IDbConnection connection, bool continueOnError, IDbTransaction transaction)
        {
            // The table name is the first word after FROM in the adapter's SELECT, e.g.
            // tblSoftware from "SELECT * FROM tblSoftware WHERE AssetID = @id".
            string name = Regex.Match(adapter.SelectCommand.CommandText, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            var columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // The key is left out of the INSERT column list so the database assigns it, and it
            // appears in UPDATE and DELETE only in the WHERE clause.
            string key = columns[0];
            var rest = columns.Skip(1).ToList();
            adapter.InsertCommand = Command(connection, transaction, $"INSERT INTO {name} ({string.Join(", ", rest)}) VALUES ({string.Join(", ", rest.Select(c => "@" + c))})", rest);
            // The UPDATE's parameters start with the key, so Command binds that one to the row's
            // original value and the others to the current ones.
            adapter.UpdateCommand = Command(connection, transaction, $"UPDATE {name} SET {string.Join(", ", rest.Select(c => c + " = @" + c))} WHERE {key} = @{key}", columns);
            adapter.DeleteCommand = Command(connection, transaction, $"DELETE FROM {name} WHERE {key} = @{key}", new List<string> { key });
            // When true, a row whose command fails gets a RowError and the adapter goes on with
            // the next row; when false, the first failure stops Update with an exception.
            adapter.ContinueUpdateOnError = continueOnError;
            // Runs the INSERT, UPDATE or DELETE for each row by its RowState and returns how many
            // rows it wrote.
            return adapter.Update(table);
        }

        private static DbCommand Command(IDbConnection connection, IDbTransaction transaction, string sql, List<string> columns)
        {
            var command = (DbCommand)connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = (DbTransaction)transaction;
            foreach (string c in columns)
            {
                DbParameter p = command.CreateParameter();
                p.ParameterName = "@" + c;
                p.SourceColumn = c;
                // Only the first listed column of an UPDATE or DELETE, the key, reads the Original
                // version, so a row is found by the key it had when loaded; for a deleted row only
                // the original values are readable.
                p.SourceVersion = c == columns[0] && !sql.StartsWith("INSERT") ? DataRowVersion.Original : DataRowVersion.Current;
                command.Parameters.Add(p);
            }
            return command;
        }
    }
}

namespace PrineMex.BL
{
    using PrineMex.Utilities.Data;

    /// <summary>The service's database, as IDB. Parameters leave each command after it ran, so that one parameter may
    /// serve several commands (SqlClient lets a parameter belong to one command at a time).</summary>
    public class DB : IDB
    {
        /// <summary>
        /// The default instance has neither provider nor connection string, so it reads both from
        /// the "WebConsole" entry each time they are needed; the setter is internal so other code
        /// in the assembly can swap in another instance.
        /// </summary>
        public static DB Instance { get; internal set; } = new DB(null, null);

        private readonly DbProviderFactory factory;
        private readonly string connectionString;

        /// <summary>The given provider and connection string; null: those of the connection string "WebConsole".</summary>
        internal DB(DbProviderFactory factory, string connectionString)
        {
            this.factory = factory;
            this.connectionString = connectionString;
        }

        private static ConnectionStringSettings Settings => ConfigurationManager.ConnectionStrings["WebConsole"];
        /// <summary>
        /// A provider given to the constructor wins; otherwise DbProviderFactories looks one up by
        /// the entry's providerName on each use.
        /// </summary>
        private DbProviderFactory Factory => factory ?? DbProviderFactories.GetFactory(Settings.ProviderName);

        public IDbConnection NewDbConnection()
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = connectionString ?? Settings.ConnectionString;
            return connection;
        }

        public void OpenConn(IDbConnection connection)
        {
            // ADO.NET throws when Open is called on a connection that is already open, so an open
            // connection is left as it is.
            if (connection.State != ConnectionState.Open) connection.Open();
        }

        public void CloseConn(IDbConnection connection) => connection.Close();

        public IDbDataParameter NewDBParameter(string name, object value)
        {
            DbParameter p = Factory.CreateParameter();
            p.ParameterName = name;
            // A null value becomes DBNull.Value, which providers send as SQL NULL;
            // AddParameterWithValue goes through here and converts null the same way.
            p.Value = value ?? DBNull.Value;
            return p;
        }

        public DbDataAdapter NewDbDataAdapter() => Factory.CreateDataAdapter();

        public DbCommand NewDbCommand(string sql, IDbConnection connection)
        {
            var command = (DbCommand)connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        public void AddParameterWithValue(IDbCommand command, string name, object value) => command.Parameters.Add(NewDBParameter(name, value));

        public int ExecuteNonQuery(string sql, params IDbDataParameter[] parameters) => WithConnection(c => ExecuteNonQuery(c, sql, parameters));

        public int ExecuteNonQuery(IDbConnection connection, string sql, params IDbDataParameter[] parameters) => Run(connection, sql, parameters, c => c.ExecuteNonQuery());

        public DataTable ExecuteDataset(string sql, params IDbDataParameter[] parameters) => WithConnection(c => ExecuteDataset(c, sql, parameters));

        public DataTable ExecuteDataset(IDbConnection connection, string sql, params IDbDataParameter[] parameters) => Run(connection, sql, parameters, c =>
        {
            var table = new DataTable();
            using (DbDataAdapter adapter = Factory.CreateDataAdapter())
            {
                adapter.SelectCommand = (DbCommand)c;
                // Fill runs the command on the open connection that Run provides and leaves that
                // connection open.
                adapter.Fill(table);
            }
            return table;
        });

        public object ExecuteScalar(string sql, params IDbDataParameter[] parameters) => WithConnection(c => ExecuteScalar(c, sql, parameters));

        public object ExecuteScalar(IDbConnection connection, string sql, params IDbDataParameter[] parameters) => Run(connection, sql, parameters, c => c.ExecuteScalar());

        /// <summary>Runs the INSERT and gives the identity it made.</summary>
        public void ExecuteInsert(IDbConnection connection, string sql, ref long id, params IDbDataParameter[] parameters)
        {
            // Both statements run on the one connection passed in.
            ExecuteNonQuery(connection, sql, parameters);
            id = Convert.ToInt64(ExecuteScalar(connection, "SELECT scope_identity()"));
        }

        public void ExecuteInsert(string sql, out int id, params IDbDataParameter[] parameters)
        {
            long made = 0;
            // The lambda returns a dummy 0 only so WithConnection's generic result type has a
            // value; the identity comes back through made.
            WithConnection(c => { ExecuteInsert(c, sql, ref made, parameters); return 0; });
            id = (int)made;
        }

        private T WithConnection<T>(Func<IDbConnection, T> run)
        {
            // The connection is disposed, and so closed, when run returns or throws, so results
            // must be fully read inside run.
            using (IDbConnection connection = NewDbConnection())
            {
                OpenConn(connection);
                return run(connection);
            }
        }

        private static T Run<T>(IDbConnection connection, string sql, IDbDataParameter[] parameters, Func<IDbCommand, T> run)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                // A null parameter array is treated as none.
                foreach (IDbDataParameter p in parameters ?? new IDbDataParameter[0]) command.Parameters.Add(p);
                try
                {
                    return run(command);
                }
                finally
                {
                    // Clearing in finally detaches the parameters even when the command throws, so
                    // the caller can pass the same parameter objects to the next command.
                    command.Parameters.Clear();
                }
            }
        }
    }
}
