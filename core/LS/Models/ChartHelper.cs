using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models
{
    public static class ChartHelper
    {
        /// <summary>The reports that every user shares (loginid 0), which the chart widget may draw.</summary>
        public static List<ReportModel> GetReports()
        {
            var reports = new List<ReportModel>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT reportid FROM report WHERE loginid = 0 ORDER BY reportid").Rows)
                reports.Add(new ReportModel { ReportId = Convert.ToString(row["reportid"]) });
            return reports;
        }
    }
}
