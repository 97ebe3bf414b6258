// Stand-in for SQL Server, which these machines lack: rewrites the T-SQL that the program sends into SQLite.
// Only what the program's SQL uses is rewritten; each rule names who needs it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlStandIn
{
    static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase;

        static readonly (Regex, string)[] Rules =
        {
            // [name] -> "name": bracketed identifiers in the pages' SQL ([language], [name] ...).
            (new Regex(@"\[([^\]]*)\]"), "\"$1\""),
            // Table hints WITH (NOLOCK), WITH(NOLOCK, ROWLOCK), (NOLOCK), UPDLOCK: asset pages, scanning service.
            (new Regex(@"(?:\bWITH\s*)?\(\s*(?:NOLOCK|ROWLOCK|UPDLOCK)(?:\s*,\s*(?:NOLOCK|ROWLOCK|UPDLOCK))*\s*\)", I), " "),
            // scope_identity() / @@IDENTITY after an insert: user and agent creation in the helpdesk user pages.
            (new Regex(@"\bscope_identity\s*\(\s*\)|@@IDENTITY\b", I), "last_insert_rowid()"),
            // INSERT tbl (...) without INTO: helpdesk team pages (INSERT htblagentteam ...).
            (new Regex(@"\bINSERT\s+(?!\s|INTO\b)", I), "INSERT INTO "),
            // ISNULL(a, b) and LEN(s): page queries; SQLite spells them IFNULL and LENGTH.
            (new Regex(@"\bISNULL\s*\(", I), "IFNULL("),
            (new Regex(@"\bLEN\s*\(", I), "LENGTH("),
            // N'...' unicode literals: page queries (N'ls_readwrite' ...).
            (new Regex("\\bN(?=\u0001)", I), ""),
            // DATEDIFF(day, a, b) / DATEADD(day, n, d): the date part goes to the registered function as a string.
            (new Regex(@"\b(DATEDIFF|DATEADD)\s*\(\s*(\w+)\s*,", I), "$1('$2',"),
        };

        // Only for db/schema.sql (StandInDatabase.Create).
        static readonly (Regex, string)[] DdlRules =
        {
            // int/bigint IDENTITY(1,1) [NOT NULL] PRIMARY KEY: the tables' id columns.
            (new Regex(@"\[?\b(?:big)?int\]?\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s*(?:NOT\s+NULL\s+)?PRIMARY\s+KEY\b", I), "INTEGER PRIMARY KEY AUTOINCREMENT"),
            // nvarchar(max)/varchar(max) -> TEXT, varbinary(max) -> BLOB: SQLite takes no "max" size.
            (new Regex(@"\[?\bn?varchar\]?\s*\(\s*max\s*\)", I), "TEXT"),
            (new Regex(@"\[?\bvarbinary\]?\s*\(\s*max\s*\)", I), "BLOB"),
        };

        // SELECT [DISTINCT] TOP n / TOP (n): list pages; moved to LIMIT n at the end of that SELECT.
        static readonly Regex Top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(?:\(([^()]+)\)|(\d+))", I);

        // Quoted literals are set aside while the rules run, so no rule touches their text; comments are dropped.
        static readonly Regex Quoted = new Regex(@"'(?:[^']|'')*'|--[^\n]*|/\*.*?\*/", RegexOptions.Singleline);

        static string Mask(string sql, List<string> saved) => Quoted.Replace(sql, m =>
        {
            if (m.Value[0] != '\'') return " ";
            saved.Add(m.Value);
            return "\u0001" + (saved.Count - 1) + "\u0002";
        });

        static string Unmask(string sql, List<string> saved) =>
            Regex.Replace(sql, "\u0001(\\d+)\u0002", m => saved[int.Parse(m.Groups[1].Value)]);

        public static string Rewrite(string sql, bool ddl = false)
        {
            var saved = new List<string>();
            string s = Mask(sql, saved);
            foreach (var (regex, replacement) in ddl ? DdlRules.Concat(Rules) : Rules)
                s = regex.Replace(s, replacement);
            return Unmask(MoveTop(s), saved);
        }

        static string MoveTop(string s)
        {
            for (Match m = Top.Match(s); m.Success; m = Top.Match(s))
            {
                string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                int start = m.Index + m.Length, end = start, depth = 0;
                for (; end < s.Length; end++)
                {
                    if (s[end] == '(') depth++;
                    else if (s[end] == ')' && depth-- == 0) break;
                    else if (s[end] == ';' && depth == 0) break;
                }
                s = s.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + s.Substring(start, end - start).TrimEnd()
                    + " LIMIT " + n.Trim() + s.Substring(end);
            }
            return s;
        }

        // Splits on a separator (';' between statements, ',' between arguments) outside literals and parentheses.
        public static List<string> Split(string sql, char separator)
        {
            var saved = new List<string>();
            string s = Mask(sql, saved);
            var parts = new List<string>();
            int depth = 0, from = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i < s.Length && s[i] == '(') depth++;
                else if (i < s.Length && s[i] == ')') depth--;
                else if (i == s.Length || (s[i] == separator && depth == 0))
                {
                    string part = Unmask(s.Substring(from, i - from), saved).Trim();
                    if (part != "") parts.Add(part);
                    from = i + 1;
                }
            }
            return parts;
        }

        // A literal in a parameter default or an EXEC argument: NULL, 'text', N'text', a number.
        public static object Literal(string s)
        {
            s = s.Trim();
            if (s.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
            if (s.StartsWith("N'", StringComparison.OrdinalIgnoreCase)) s = s.Substring(1);
            if (s.Length > 1 && s[0] == '\'' && s[s.Length - 1] == '\'') return s.Substring(1, s.Length - 2).Replace("''", "'");
            if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l)) return l;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
            return s;
        }
    }
}
