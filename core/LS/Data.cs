using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace LS
{
    /// <summary>Queries with named values, the signed-in user's own settings (table setting), and the shaping of a
    /// report's rows for the chart widget (~/Widgets/Chart.aspx).</summary>
    public static class Data
    {
        static IDbDataParameter[] Parameters(Dictionary<string, object> values)
        {
            return values.Select(v => DB.NewDBParameter(v.Key, v.Value)).ToArray();
        }

        public static int SqlExecute(string sql, Dictionary<string, object> parameters)
        {
            return DB.ExecuteSQL(sql, Parameters(parameters));
        }

        public static DataTable SqlSelect(string sql, Dictionary<string, object> parameters)
        {
            return DB.ExecuteDataset(sql, Parameters(parameters));
        }

        /// <summary>The first value of the query as text; "" when there is none.</summary>
        public static string SqlStringValue(string sql, Dictionary<string, object> parameters)
        {
            return Convert.ToString(DB.ExecuteScalar(sql, Parameters(parameters)));
        }

        /// <summary>Runs a query that only reads: one SELECT statement, anything else is refused.</summary>
        public static DataTable SQLNoWrite(string sql)
        {
            if (!Regex.IsMatch(sql, @"^\s*SELECT\b", RegexOptions.IgnoreCase) || sql.Contains(";"))
                throw new InvalidOperationException("Only a single SELECT statement may run here.");
            return DB.ExecuteDataset(sql);
        }

        /// <summary>The signed-in user's setting of that name; the default when the user has saved none.</summary>
        public static string GetSetting(string name, string defaultValue)
        {
            DataTable value = DB.ExecuteDataset("SELECT value FROM setting WHERE loginid = @loginid AND name = @name",
                DB.NewDBParameter("@loginid", User.Current().LoginId), DB.NewDBParameter("@name", name));
            return value.Rows.Count > 0 ? Convert.ToString(value.Rows[0]["value"]) : defaultValue;
        }

        public static void SetSetting(string name, object value)
        {
            DB.ExecuteSQL("DELETE FROM setting WHERE loginid = @loginid AND name = @name",
                DB.NewDBParameter("@loginid", User.Current().LoginId), DB.NewDBParameter("@name", name));
            DB.ExecuteSQL("INSERT INTO setting (loginid, name, value) VALUES (@loginid, @name, @value)",
                DB.NewDBParameter("@loginid", User.Current().LoginId), DB.NewDBParameter("@name", name),
                DB.NewDBParameter("@value", Convert.ToString(value, CultureInfo.InvariantCulture)));
        }

        public static bool IsNumeric(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>The first top rows of the table (the last ones when last is set); all of them when top is 0 or
        /// more than there are.</summary>
        public static DataTable Limit(DataTable table, int top, bool last)
        {
            if (top <= 0 || top >= table.Rows.Count) return table;
            DataTable limited = table.Clone();
            int start = last ? table.Rows.Count - top : 0;
            for (int i = start; i < start + top; i++) limited.ImportRow(table.Rows[i]);
            return limited;
        }

        /// <summary>The values of one column as a JavaScript array, in the rows' order; the chart takes the labels
        /// (labelColumn) apart, so the values line up with them.</summary>
        public static string GetDataTableAsJsonFromColumn(DataTable table, int labelColumn, int valueColumn)
        {
            return JsonConvert.SerializeObject(table.Rows.Cast<DataRow>().Select(r => r[valueColumn] == DBNull.Value ? null : r[valueColumn]));
        }

        public static string GetDataTableAsJsonFromList(List<double> values)
        {
            return JsonConvert.SerializeObject(values);
        }
    }
}
