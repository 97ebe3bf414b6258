using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models
{
    public static class ChartHelper
    {
        /// <summary>The reports that every user shares (loginid 0) and that have a widget (ReportWidget, not disabled
        /// with 'X'), which the chart widget may draw; by title.</summary>
        public static List<ReportModel> GetReports()
        {
            var reports = new List<ReportModel>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT reportid, ReportTitle FROM report WHERE loginid = 0 AND reportid IN " +
                "(SELECT reportid FROM ReportWidget WHERE NOT Enabled = 'X') ORDER BY ReportTitle").Rows)
                reports.Add(new ReportModel { ReportId = Convert.ToString(row["reportid"]), Title = Convert.ToString(row["ReportTitle"]) });
            return reports;
        }
    }
}
