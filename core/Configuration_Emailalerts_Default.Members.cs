using System.Data;
using LS.Models;

/// <summary>The other half of ~/configuration/Emailalerts/default.aspx (part 054): what Page_Load fills and the markup
/// reads. The server list and the mail settings start empty, so a site without scan servers renders its notice.</summary>
public partial class Configuration_Emailalerts_Default
{
    protected DataTable Servers = new DataTable();
    protected string Scanserver;
    protected DataTable MailConfig = new DataTable();
    protected DataTable Mailgroups;
    protected DataTable Reports;
    protected DataTable ReportSchedules;
    protected DataTable TsysEventAlerts;
    protected AlertMailing.AlertMailingProtocol EmailAlertProtocol;
    protected ResultMessage IsExportAllowed;

    /// <summary>Called after the report mailings are read; nothing the page renders depends on it, so it does nothing.</summary>
    protected void GetExportYesNo()
    {
    }

    /// <summary>A bit column's text ("True"/"False") as the checked attribute of a checkbox.</summary>
    protected string ConvertChecked(string value)
    {
        return value.ToLower() == "true" ? "checked=\"checked\"" : "";
    }
}
