// Stand-in for SQL Server, which these machines lack: creates the SQLite database from db/schema.sql.
// schema.sql is written for SQL Server too: batches split by lines holding only GO. A CREATE PROC[EDURE] batch is
// stored in standin_procedures (name, declared parameters one a line, body) for StandInCommand to run; every other
// batch is rewritten (TSql.Rewrite with the DDL rules) and executed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlStandIn
{
    public static class StandInDatabase
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        /// <summary>
        /// Only a bare GO splits batches; sqlcmd also takes GO followed by a count, which here
        /// stays inside the batch text.
        /// </summary>
        static readonly Regex Go = new Regex(@"^[ \t]*GO[ \t]*\r?$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        static readonly Regex Comments = new Regex(@"^(\s*--[^\n]*)*\s*");
        static readonly Regex Procedure = new Regex(@"^CREATE\s+PROC(?:EDURE)?\s+([^\s(]+)(.*?)\bAS\b(.*)$", I);

        public static void Create(string schemaPath, string dbPath)
        {
            if (File.Exists(dbPath)) File.Delete(dbPath);
            using (var connection = new StandInConnection("Data Source=" + dbPath))
            {
                connection.Open();
                using (var tx = connection.BeginTransaction())
                {
                    Run(connection, "CREATE TABLE standin_procedures(name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT)");
                    foreach (string batch in Go.Split(File.ReadAllText(schemaPath)))
                    {
                        string text = Comments.Replace(batch, "");
                        if (text.Trim() == "") continue;
                        Match m = Procedure.Match(text);
                        if (m.Success) Store(connection, m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value);
                        else Run(connection, TSql.Rewrite(text, ddl: true));
                    }
                    tx.Commit();
                }
            }
        }

        static void Store(StandInConnection connection, string name, string declared, string body)
        {
            name = Regex.Replace(name, @"[\[\]""]", "");
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
            declared = declared.Trim();
            if (declared.StartsWith("(") && declared.EndsWith(")")) declared = declared.Substring(1, declared.Length - 2);
            using (var c = connection.Inner.CreateCommand())
            {
                c.CommandText = "INSERT INTO standin_procedures(name, params, body) VALUES (@name, @params, @body)";
                c.Parameters.Add(new SqliteParameter("@name", name));
                c.Parameters.Add(new SqliteParameter("@params", string.Join("\n", TSql.Split(declared, ','))));
                c.Parameters.Add(new SqliteParameter("@body", body.Trim()));
                c.ExecuteNonQuery();
            }
        }

        static void Run(StandInConnection connection, string sql)
        {
            using (var c = connection.Inner.CreateCommand())
            {
                c.CommandText = sql;
                try { c.ExecuteNonQuery(); }
                catch (SqliteException e) { throw new StandInException(e.Message + " in schema batch:\n" + sql); }
            }
        }
    }
}
