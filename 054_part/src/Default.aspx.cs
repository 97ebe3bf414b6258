/*
 * Loads the email-alert configuration page for the scan server named in the "server" query value.
 * If that value is missing or unknown, it redirects to the first listed server. It then fills page
 * properties with mail settings, groups, reports, schedules and event alerts, derives the alert
 * protocol from the mail settings and checks whether export is allowed.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using LS;
using LS.Models.Sql;
using LS.Models;
using LS.Models.InfoBlocks;

public partial class Configuration_Emailalerts_Default : System.Web.UI.Page
{
   

    protected void Page_Load(object sender, EventArgs e)
    {
        

        //Loading servers
        var servers = SqlData.GetEmailAlertsServers();

        var scanserver = Request["server"];

        if (servers.AsEnumerable().Any())
        {
            // For example, ?server=X with no server row named X redirects to the first row's
            // server. Passing true to Redirect ends the request, so nothing below runs in that
            // case.
            if (string.IsNullOrWhiteSpace(scanserver) || (servers.AsEnumerable().All(x => !x.Field<string>("Servername").Equals(scanserver))))
            {
                scanserver = servers.Rows[0]["Servername"].ToString();
                Response.Redirect(General.PathPrefix() + "configuration/Emailalerts/default.aspx?server=" + Uri.EscapeDataString(scanserver), true);
            }

            this.Servers = servers;
            this.Scanserver = scanserver;
            MailConfig = SqlData.GetMailSettings(scanserver);  
            this.Mailgroups = SqlData.GetEmailGroups(scanserver);
            using (ServerDb db = ServerDb.Select(scanserver))
            {
                this.Reports = SqlData.GetMailReports(scanserver);
                this.ReportSchedules = SqlData.GetMailReportSchedules(scanserver);
                this.TsysEventAlerts = SqlData.Getts_sysEventAlerts(scanserver);
                GetExportYesNo();
            }

            
        }

        if (Servers.Rows.Count > 0 && MailConfig.Rows.Count > 0)
        {
            // Checking mail protocol
            if (MailConfig.Rows[0]["protocol"].ToString() == "DisableAlerts" || MailConfig.Rows[0]["SendAlertReports"].ToString().ToLower()=="false")
            {
                
                // SendAlertReports of "false" wins and yields DisableAlerts. Protocol
                // "DisableAlerts" with reports still enabled yields ODBCLocal.
                if (MailConfig.Rows[0]["SendAlertReports"].ToString().ToLower()=="false")
                {
                    this.EmailAlertProtocol = AlertMailing.AlertMailingProtocol.DisableAlerts;
                }
                else
                {
                    this.EmailAlertProtocol = AlertMailing.AlertMailingProtocol.ODBCLocal;
                }
            }
            else
            {
                // A DBNull Alertprotocol falls back to ODBC; otherwise the stored integer is cast
                // to the enum.
                this.EmailAlertProtocol = (AlertMailing.AlertMailingProtocol)Utils.FixDbNull<int>(MailConfig.Rows[0]["Alertprotocol"], (int)AlertMailing.AlertMailingProtocol.ODBC);
            }

            IsExportAllowed = ResultMessage.GetExportResult(Scanserver);
        }
    }
}
