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
            // column - GETDATE(): SQL Server's datetime difference, a datetime counted from 1900-01-01 (the ticket edit
            // dialog's SLA time left, part 044).
            (new Regex(@"\b(\w+(?:\.\w+)?)\s*-\s*GETDATE\s*\(\s*\)", I), "STANDIN_DATEMINUS($1, GETDATE())"),
            // DATEDIFF(day, a, b) / DATEADD(day, n, d): the date part goes to the registered function as a string.
            (new Regex(@"\b(DATEDIFF|DATEADD)\s*\(\s*(\w+)\s*,", I), "$1('$2',"),
            // The database information page (part 074, configuration/DatabaseServer):
            // CONVERT(nvarchar(n), x) -> CAST(x AS TEXT) (x without nested calls: CONVERT(nvarchar(128), @@servername)).
            (new Regex(@"\bCONVERT\s*\(\s*n?varchar\s*(?:\(\s*(?:\d+|max)\s*\))?\s*,\s*([^()]*?)\s*\)", I), "CAST($1 AS TEXT)"),
            // @@SERVERNAME: this machine's name (registered SERVERNAME()); @@VERSION: the engine that answers, SQLite.
            (new Regex(@"@@SERVERNAME\b", I), "SERVERNAME()"),
            (new Regex(@"@@VERSION\b", I), "('SQLite ' || sqlite_version())"),
            // sp_spaceused alone: its first result set (database_name, database_size, unallocated space) from SQLite's
            // file name, page count and free pages, in MB as SQL Server writes them.
            (new Regex(@"\A\s*sp_spaceused\s*;?\s*\z", I), "SELECT STANDIN_FILENAME(d.file) AS database_name, " +
                "printf('%.2f MB', c.page_count * s.page_size / 1048576.0) AS database_size, " +
                "printf('%.2f MB', f.freelist_count * s.page_size / 1048576.0) AS \"unallocated space\" " +
                "FROM pragma_database_list AS d, pragma_page_count AS c, pragma_page_size AS s, pragma_freelist_count AS f WHERE d.name = 'main'"),
            // sys.database_principals / sys.database_role_members (the default-password check): SQLite has no database
            // users or roles, so they stand as empty tables with the columns the check reads.
            (new Regex(@"(?:""sys""|\bsys)\s*\.\s*(?:""database_principals""|database_principals\b)", I),
                "(SELECT 0 AS principal_id, '' AS name, 0 AS is_fixed_role WHERE 0)"),
            (new Regex(@"(?:""sys""|\bsys)\s*\.\s*(?:""database_role_members""|database_role_members\b)", I),
                "(SELECT 0 AS role_principal_id, 0 AS member_principal_id WHERE 0)"),
            // INFORMATION_SCHEMA.ROUTINES (the report page tells a report that is a stored procedure from a view): the
            // procedures that standin_procedures holds.
            (new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*ROUTINES\b", I),
                "(SELECT name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE FROM standin_procedures)"),
            // 023's teams dialog counts the active agents (HelpdeskUsersActions.aspx) with "active" unqualified beside
            // htblusers.Active, which 023's user saves write: a name that both joined tables hold is refused, so the count
            // takes the agents' column it means.
            (new Regex(@"(\bFROM\s+htblagents\s+INNER\s+JOIN\s+htblusers\b[^;]*?\bAND\s*\(\s*)active(\s*=)", I), "$1htblagents.active$2"),
        };

        // The database information page's table sizes (part 074): DECLARE @t AS TABLE(columns) INSERT @t EXEC
        // sp_MsForEachTable 'sp_spaceused ''?''' ... FROM @t, i.e. sp_spaceused of every table, becomes a CTE named t
        // over SQLite's dbstat: each table's rows (cells of its leaf pages) and, in KB, reserved = data + index + unused.
        // It runs before the literals are set aside, as it reads one.
        static readonly Regex ForEachTableSpaceUsed = new Regex(@"\bDECLARE\s+@(\w+)\s+AS\s+TABLE\s*\(((?:[^()]|\([^()]*\))*)\)\s*" +
            @"INSERT\s+(?:INTO\s+)?@\1\s+EXEC(?:UTE)?\s+sp_MsForEachTable\s+'sp_spaceused\s+''\?'''\s*(.*?)\bFROM\s+@\1\b", I | RegexOptions.Singleline);

        const string SpaceUsedOfTables = "SELECT m.tbl_name, CAST(SUM(CASE WHEN d.name = m.tbl_name AND d.pagetype = 'leaf' THEN d.ncell ELSE 0 END) AS TEXT), " +
            "printf('%d KB', SUM(d.pgsize) / 1024), printf('%d KB', SUM(CASE WHEN d.name = m.tbl_name THEN d.pgsize - d.unused ELSE 0 END) / 1024), " +
            "printf('%d KB', SUM(CASE WHEN d.name <> m.tbl_name THEN d.pgsize - d.unused ELSE 0 END) / 1024), printf('%d KB', SUM(d.unused) / 1024) " +
            "FROM sqlite_master AS m JOIN dbstat AS d ON d.name = m.name " +
            "WHERE m.type IN ('table', 'index') AND m.tbl_name NOT LIKE 'sqlite%' AND m.tbl_name <> 'standin_procedures' GROUP BY m.tbl_name";

        static string SpaceUsedCte(Match m) =>
            "WITH " + m.Groups[1].Value + "(" + string.Join(", ", Split(m.Groups[2].Value, ',').Select(c => c.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[0])) + ") AS (" +
            SpaceUsedOfTables + ") " + m.Groups[3].Value + "FROM " + m.Groups[1].Value;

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
            string s = Mask(ForEachTableSpaceUsed.Replace(sql, SpaceUsedCte), saved);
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
