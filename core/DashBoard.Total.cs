using System;
using System.Data;
using LS;

/// <summary>The counts that DashBoard.aspx shows beside its alert reports: Total, the number of rows of each report
/// (the report table's row whose Reportquery the home row names), -1 when the report cannot be opened; showcolor as
/// the markup reads it, whether the report is marked ok (no rows) or not.</summary>
public partial class DashBoard
{
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (dsreports.Rows.Count == 0) return;
        DataTable reports = dsreports.Clone();
        reports.Columns["showcolor"].DataType = typeof(bool);
        reports.Columns.Add("Total", typeof(int));
        foreach (DataRow row in dsreports.Rows)
        {
            DataRow report = reports.Rows.Add(row["homeid"], row["homepagequery"], row["homepagetitle"],
                Convert.ToString(row["showcolor"]).Trim() == "1", row["priority"]);
            report["Total"] = Count(Convert.ToString(row["homepagequery"]));
        }
        dsreports = reports;
    }

    private static int Count(string query)
    {
        try
        {
            object reportId = DB.ExecuteScalar("SELECT reportid FROM report WHERE Reportquery = @query", DB.NewDBParameter("@query", query));
            return reportId == null ? -1 : Convert.ToInt32(DB.ExecuteScalar(Report.GetReportSQL(true, Convert.ToString(reportId), "", true)));
        }
        catch (Exception)
        {
            return -1;
        }
    }
}
