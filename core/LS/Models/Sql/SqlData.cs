using System.Data;

namespace LS.Models.Sql
{
    /// <summary>The data of ~/configuration/Emailalerts/default.aspx (part 054), one scan server at a time: the servers,
    /// a server's mail settings (columns of tsysasservers), its e-mail groups, its report mailings/exports (tsysreports,
    /// with the report's title from report) and their time schedules, and its event log alerts.</summary>
    public static class SqlData
    {
        public static DataTable GetEmailAlertsServers()
        {
            return DB.ExecuteDataset("SELECT Servername FROM tsysasservers ORDER BY Servername");
        }

        public static DataTable GetMailSettings(string servername)
        {
            return DB.ExecuteDataset("SELECT Servername, SMTPServer, SMTPFrom, SMTPFromDisplay, Protocol, Alertprotocol, SendAlertReports, SendEventAlerts, MailError AS Error FROM tsysasservers WHERE Servername = @servername",
                DB.NewDBParameter("@servername", servername));
        }

        public static DataTable GetEmailGroups(string servername)
        {
            return DB.ExecuteDataset("SELECT MailgroupID, Mailgroup, Members FROM tsysmailgroups WHERE Servername = @servername ORDER BY Mailgroup",
                DB.NewDBParameter("@servername", servername));
        }

        public static DataTable GetMailReports(string servername)
        {
            return DB.ExecuteDataset("SELECT r.Reportquery, rep.ReportTitle AS Reporttitle, r.AlertType, r.Mailgroup, r.ExportType, r.Overwrite, r.DateFormat, r.LastAlert, r.ExportError, r.ErrorDate FROM tsysreports r INNER JOIN report rep ON rep.Reportquery = r.Reportquery WHERE r.Servername = @servername ORDER BY rep.ReportTitle",
                DB.NewDBParameter("@servername", servername));
        }

        /// <summary>Each report mailing's time schedules: AlertId is the report's Reportquery.</summary>
        public static DataTable GetMailReportSchedules(string servername)
        {
            return DB.ExecuteDataset("SELECT s.Reportquery AS AlertId, t.ScheduleName FROM tsysreporttimeschedules s INNER JOIN tsystimeschedules t ON t.TimeScheduleID = s.TimeScheduleID WHERE s.Servername = @servername ORDER BY t.ScheduleName",
                DB.NewDBParameter("@servername", servername));
        }

        public static DataTable Getts_sysEventAlerts(string servername)
        {
            return DB.ExecuteDataset("SELECT AlertID, Alertname, Mailgroup FROM tsyseventalerts WHERE Servername = @servername ORDER BY Alertname",
                DB.NewDBParameter("@servername", servername));
        }
    }
}
