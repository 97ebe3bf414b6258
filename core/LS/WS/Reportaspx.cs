using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Models.ViewModels;

namespace LS.WS
{
    /// <summary>Loads the report that a report page's ?det= names: the row of the report table whose Reportquery it is.
    /// A report is its query (a view); one that takes values (?@name=value, e.g. @tenantid) is a stored procedure run
    /// with them, and opened without values (the all-reports widget links it so) it has no rows.</summary>
    public static class Reportaspx
    {
        public static ReportLoadViewModel Report_Load(object sender, EventArgs e)
        {
            var request = HttpContext.Current.Request;
            var model = new ReportLoadViewModel();
            DataTable report = DB.ExecuteDataset("SELECT reportid, ReportTitle, Reportquery FROM report WHERE Reportquery = @det",
                DB.NewDBParameter("@det", request.QueryString["det"] ?? ""));
            if (report.Rows.Count == 0)
            {
                model.Error = Tr.Do("Report not found.");
                return model;
            }
            DataRow row = report.Rows[0];
            model.Title = Convert.ToString(row["ReportTitle"]);
            var parameters = new List<IDbDataParameter>();
            foreach (string key in request.QueryString.AllKeys)
                if (key != null && key.StartsWith("@")) parameters.Add(DB.NewDBParameter(key, request.QueryString[key]));
            if (parameters.Count > 0)
                model.Data = DB.ExecuteObject(Convert.ToString(row["Reportquery"]), true, parameters.ToArray());
            else if (Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_TYPE = 'PROCEDURE' AND ROUTINE_NAME = @name",
                DB.NewDBParameter("@name", row["Reportquery"]))) == 0)
                model.Data = DB.ExecuteDataset(Report.GetReportSQL(false, Convert.ToString(row["reportid"]), "", true));
            return model;
        }
    }
}
