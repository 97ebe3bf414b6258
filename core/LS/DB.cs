// The program's own data access, SQL Server-style. Connections come from the provider that the web.config
// connection string "WebConsole" names (providerName): System.Data.SqlClient against a real server, SqlStandIn here.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace LS
{
    /// <summary>
    /// The program's single path to the database: each query builds a fresh connection and command
    /// from the "WebConsole" settings and disposes both when done, so calls share no open state;
    /// ExecuteDataAdapter instead hands its connection to the returned adapter.
    /// </summary>
    public static class DB
    {
        /// <summary>
        /// Read again on every access; without a "WebConsole" entry this is null and the first
        /// query fails on Settings.ProviderName.
        /// </summary>
        static ConnectionStringSettings Settings => ConfigurationManager.ConnectionStrings["WebConsole"];
        static DbProviderFactory Factory => DbProviderFactories.GetFactory(Settings.ProviderName);

        static DbConnection NewConnection()
        {
            // Left closed: adapter.Fill opens and closes it on its own, while Run opens it
            // explicitly.
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = Settings.ConnectionString;
            return connection;
        }

        static DbCommand NewCommand(DbConnection connection, string sql, CommandType type, IDbDataParameter[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.CommandType = type;
            // A null array runs the SQL with no parameters; parameters are added in the order
            // given.
            if (parameters != null)
                foreach (IDbDataParameter p in parameters) command.Parameters.Add(p);
            return command;
        }

        // After each call the parameters leave the command: SqlClient lets a parameter belong to one command only.
        static DataTable Fill(string sql, CommandType type, IDbDataParameter[] parameters)
        {
            using (DbConnection connection = NewConnection())
            using (DbCommand command = NewCommand(connection, sql, type, parameters))
            using (DbDataAdapter adapter = Factory.CreateDataAdapter())
            {
                adapter.SelectCommand = command;
                var table = new DataTable();
                // Fill opens the closed connection for the read and closes it again afterwards.
                adapter.Fill(table);
                command.Parameters.Clear();
                return table;
            }
        }

        public static IDbDataParameter NewDBParameter(string name, object value)
        {
            DbParameter p = Factory.CreateParameter();
            p.ParameterName = name;
            // A C# null becomes DBNull.Value, so passing null sends SQL NULL.
            p.Value = value ?? DBNull.Value;
            return p;
        }

        public static DataTable ExecuteDataset(string sql, params IDbDataParameter[] parameters) => Fill(sql, CommandType.Text, parameters);

        // AssetComments.aspx passes a flag whose meaning no caller shows; the rows are the same.
        public static DataTable ExecuteDataset(string sql, bool flag, params IDbDataParameter[] parameters) => Fill(sql, CommandType.Text, parameters);

        /// <summary>
        /// With isStoredProcedure false, name runs as plain SQL text, exactly as ExecuteDataset
        /// does.
        /// </summary>
        public static DataTable ExecuteObject(string name, bool isStoredProcedure, params IDbDataParameter[] parameters) =>
            Fill(name, isStoredProcedure ? CommandType.StoredProcedure : CommandType.Text, parameters);

        public static int ExecuteSQL(string sql, params IDbDataParameter[] parameters) => Run(sql, parameters, c => c.ExecuteNonQuery());

        /// <summary>
        /// Yields the first column of the first row; Data.SqlStringValue turns a null result into
        /// "".
        /// </summary>
        public static object ExecuteScalar(string sql, params IDbDataParameter[] parameters) => Run(sql, parameters, c => c.ExecuteScalar());

        static T Run<T>(string sql, IDbDataParameter[] parameters, Func<DbCommand, T> run)
        {
            using (DbConnection connection = NewConnection())
            using (DbCommand command = NewCommand(connection, sql, CommandType.Text, parameters))
            {
                // Needed here, because ExecuteNonQuery and ExecuteScalar do not open a closed
                // connection the way adapter.Fill does.
                connection.Open();
                T result = run(command);
                command.Parameters.Clear();
                return result;
            }
        }

        // The caller fills it (adapter.Fill(dataSet)); Fill opens and closes the connection.
        public static DbDataAdapter ExecuteDataAdapter(string sql, params IDbDataParameter[] parameters)
        {
            DbDataAdapter adapter = Factory.CreateDataAdapter();
            // This connection is not disposed here; it belongs to the returned adapter's
            // SelectCommand.
            adapter.SelectCommand = NewCommand(NewConnection(), sql, CommandType.Text, parameters);
            return adapter;
        }

        /// <summary>
        /// Both helpers only forward to ExecuteDataset; GetDataTableCache stores nothing between
        /// calls.
        /// </summary>
        public static DataTable GetDataTable(string sql, params IDbDataParameter[] parameters) => ExecuteDataset(sql, parameters);

        public static DataTable GetDataTableCache(string sql, params IDbDataParameter[] parameters) => ExecuteDataset(sql, parameters);

        // Every result set of the SQL, one table each.
        public static DataSet GetDataSetCache(string sql, params IDbDataParameter[] parameters)
        {
            var data = new DataSet();
            // The adapter opens and closes the connection that ExecuteDataAdapter created for it.
            ExecuteDataAdapter(sql, parameters).Fill(data);
            return data;
        }

        public static DataRow GetFirstDataRow(string sql, params IDbDataParameter[] parameters)
        {
            DataTable table = ExecuteDataset(sql, parameters);
            // An empty result gives null, which FindUser and AutoUpdateRepository.GetConfig test
            // for.
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        // The first field of the first row as text; "" when there is no row.
        public static string GetFirstFieldValueString(string sql, params IDbDataParameter[] parameters)
        {
            DataRow row = GetFirstDataRow(sql, parameters);
            // A NULL first field also yields "", because DBNull's ToString is empty.
            return row == null ? "" : row[0].ToString();
        }

        public static string GetDataSource()
        {
            // Reads the server name from a connection that is never opened.
            using (DbConnection connection = NewConnection()) return connection.DataSource;
        }
    }
}
