// Stand-in for SQL Server, which these machines lack: a command that rewrites the program's T-SQL (TSql.Rewrite)
// and runs it in SQLite. Stored procedures (CommandType.StoredProcedure, or EXEC name ...) are looked up in the
// table standin_procedures, where StandInDatabase.Create put the bodies from db/schema.sql, and run with the
// call's parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex Exec = new Regex(@"^\s*EXEC(?:UTE)?\s+([^\s,;]+)(.*)$", I);

        readonly StandInParameterCollection parameters = new StandInParameterCollection();
        SqliteCommand running;

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        // An SQLite transaction belongs to the connection, so the commands need not be told of it.
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() => running?.Cancel();
        /// <summary>
        /// This does nothing, whereas SqlCommand.Prepare prepares the statement on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new StandInParameter();

        bool IsProcedure => CommandType == CommandType.StoredProcedure || Exec.IsMatch(CommandText);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            if (!IsProcedure)
                return new StandInDataReader(NewInner(TSql.Rewrite(CommandText), Given()).ExecuteReader(behavior));
            // A procedure runs to completion here, and only the rows of its last row-returning
            // statement come back, as one result set. A SqlCommand reader gives each result set in
            // turn through NextResult. With CloseConnection, the connection is closed here before
            // the reader is even returned, whereas SqlDataReader closes it only when the reader
            // itself is closed.
            DataTable result = RunProcedure(out _);
            if ((behavior & CommandBehavior.CloseConnection) != 0) Connection.Close();
            return result.CreateDataReader();
        }

        public override int ExecuteNonQuery()
        {
            if (IsProcedure) { RunProcedure(out int affected); return affected; }
            using (var c = NewInner(TSql.Rewrite(CommandText), Given())) return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteDbDataReader(CommandBehavior.Default))
                return r.FieldCount > 0 && r.Read() ? r.GetValue(0) : null;
        }

        SqliteCommand NewInner(string sql, IEnumerable<SqliteParameter> values)
        {
            var c = ((StandInConnection)Connection).Inner.CreateCommand();
            c.CommandText = sql;
            c.CommandTimeout = CommandTimeout;
            foreach (var p in values) c.Parameters.Add(p);
            return running = c;
        }

        /// <summary>
        /// ReturnValue parameters are left out of the call, and Output, InputOutput and ReturnValue
        /// parameters never get a value back. SqlCommand sets their Value once the command has run.
        /// </summary>
        IEnumerable<SqliteParameter> Given() =>
            parameters.Cast<DbParameter>().Where(p => p.Direction != ParameterDirection.ReturnValue)
                .Select(p => new SqliteParameter(Name(p.ParameterName), Bind(p.Value))).ToList();

        static string Name(string name) => name.StartsWith("@") ? name : "@" + name;

        // Values as SQLite takes them: NULL, bool as 1/0, dates as text in the format GETDATE() gives.
        static object Bind(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool b) return b ? 1L : 0L;
            if (v is DateTime d) return StandInFunctions.Text(d);
            if (v is Enum) return Convert.ToInt64(v);
            if (v is decimal m) return (double)m;
            if (v is Guid || v is char) return v.ToString();
            return v;
        }

        DataTable RunProcedure(out int affected)
        {
            // The call: a name and its arguments, from the parameters or from EXEC text (@p = value, or by position).
            string name = CommandText.Trim();
            var given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var positional = new List<object>();
            Match exec = Exec.Match(CommandText);
            if (CommandType != CommandType.StoredProcedure && exec.Success)
            {
                name = exec.Groups[1].Value;
                foreach (string arg in TSql.Split(exec.Groups[2].Value, ','))
                {
                    Match named = Regex.Match(arg, @"^(@\w+)\s*=\s*(.*)$", I);
                    string expr = Regex.Replace(named.Success ? named.Groups[2].Value : arg, @"\s+OUT(PUT)?\s*$", "", I).Trim();
                    object value = expr.StartsWith("@") ? Variable(expr) : TSql.Literal(expr);
                    if (named.Success) given[named.Groups[1].Value] = value; else positional.Add(value);
                }
            }
            else
                foreach (DbParameter p in parameters)
                    if (p.Direction != ParameterDirection.ReturnValue) given[Name(p.ParameterName)] = p.Value;

            string key = Regex.Replace(name, @"[\[\]""]", "");
            if (key.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) key = key.Substring(4);
            string declared, body;
            using (var q = NewInner("SELECT params, body FROM standin_procedures WHERE name = @name", new[] { new SqliteParameter("@name", key) }))
            using (var r = q.ExecuteReader())
            {
                // Failures here throw StandInException with SQL Server's wording, not
                // SqlException. A catch for SqlException, or a check of its error Number, does not
                // see them.
                if (!r.Read()) throw new StandInException("Could not find stored procedure '" + name + "'.");
                declared = r.IsDBNull(0) ? "" : r.GetString(0);
                body = r.GetString(1);
            }

            // Declared parameters (one "@name type [= default]" a line): the caller's value, else the default, else NULL.
            var values = new List<KeyValuePair<string, object>>();
            foreach (string d in declared.Split('\n').Select(x => x.Trim()).Where(x => x != ""))
            {
                string pname = Regex.Match(d, @"^@\w+").Value;
                int eq = d.IndexOf('=');
                object value = eq < 0 ? DBNull.Value : TSql.Literal(Regex.Replace(d.Substring(eq + 1), @"\s+(OUT|OUTPUT|READONLY)\s*$", "", I));
                if (values.Count < positional.Count) value = positional[values.Count];
                if (given.TryGetValue(pname, out object v)) { value = v; given.Remove(pname); }
                values.Add(new KeyValuePair<string, object>(pname, value));
            }
            if (positional.Count > values.Count) throw new StandInException("Procedure or function " + key + " has too many arguments specified.");
            foreach (string extra in given.Keys) throw new StandInException(extra + " is not a parameter for procedure " + key + ".");

            // The body, statement by statement; the result is that of the last statement that returns rows.
            DataTable result = null;
            affected = 0;
            foreach (string statement in TSql.Split(TSql.Rewrite(body), ';'))
            {
                var bound = values.Select(x => new SqliteParameter(x.Key, Bind(x.Value)));
                using (var c = NewInner(statement, bound))
                using (var r = new StandInDataReader(c.ExecuteReader()))
                {
                    if (r.FieldCount > 0) result = Load(r);
                    r.Close();
                    if (r.RecordsAffected > 0) affected += r.RecordsAffected;
                }
            }
            return result ?? new DataTable();
        }

        object Variable(string name)
        {
            int i = parameters.Cast<DbParameter>().ToList().FindIndex(p => Name(p.ParameterName).Equals(name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new StandInException("Must declare the scalar variable \"" + name + "\".");
            return parameters[i].Value;
        }

        static DataTable Load(DbDataReader r)
        {
            var types = new Type[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++) types[i] = r.GetFieldType(i) ?? typeof(object);
            var rows = new List<object[]>();
            while (r.Read()) { var values = new object[r.FieldCount]; r.GetValues(values); rows.Add(values); }
            // A column with no declared type (an expression) whose values are all dates as the stand-in writes them
            // (DATEADD's result) is a datetime, as SQL Server gives it: web50comphistory's byhour (hist.aspx casts it).
            for (int i = 0; i < types.Length; i++)
                if ((types[i] == typeof(string) || types[i] == typeof(object)) && rows.Any(x => x[i] is string)
                    && rows.All(x => x[i] is DBNull || x[i] is string s && DateTime.TryParseExact(s, StandInFunctions.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)))
                {
                    types[i] = typeof(DateTime);
                    foreach (object[] x in rows)
                        if (x[i] is string s) x[i] = DateTime.ParseExact(s, StandInFunctions.DateFormat, CultureInfo.InvariantCulture);
                }
            var table = new DataTable();
            for (int i = 0; i < types.Length; i++)
            {
                string name = r.GetName(i);
                table.Columns.Add(name == "" || table.Columns.Contains(name) ? null : name, types[i]);
            }
            foreach (object[] x in rows) table.Rows.Add(x);
            return table;
        }
    }
}
