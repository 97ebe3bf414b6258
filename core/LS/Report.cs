using System;

namespace LS
{
    /// <summary>The SQL of a saved report (a row of the report table): a select of its query, a view whose name the
    /// table holds (Reportquery).</summary>
    public static class Report
    {
        /// <summary>count: the number of rows instead of the rows; filter and where: conditions (" AND ...") on the
        /// report's columns; top: at most so many rows when limited. The order is left to the caller (unordered), who
        /// appends an ORDER BY; a saved report has no order of its own. The chart passes further settings (options)
        /// that change nothing in the select of a report whose query is a view.</summary>
        public static string GetReportSQL(bool count, string reportId, string filter, bool unordered, int top = 0, bool limited = false,
            string where = "", params object[] options)
        {
            string query = Convert.ToString(DB.ExecuteScalar("SELECT Reportquery FROM report WHERE reportid = @reportid",
                DB.NewDBParameter("@reportid", reportId)));
            string columns = count ? "COUNT(*)" : (limited && top > 0 ? "TOP " + top + " *" : "*");
            return "SELECT " + columns + " FROM [" + query.Replace("]", "]]") + "] WHERE 1 = 1" + filter + where;
        }
    }
}
