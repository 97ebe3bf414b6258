using System.Data;
using System.Web;
using System.Web.UI;
using LS;
using LS.Models.Sql;
using Newtonsoft.Json;

/// <summary>~/configuration/Emailalerts/ServerMailOptions.aspx?servername=: a scan server's e-mail server options, as the
/// e-mail alerts page runs it in-process: the SMTP server and sender fields that the page's script reads (SMTPserver,
/// SMTPFROM, SMTPFROMDISPLAY), saved on change, and the server's name (uscanserver) that its setting calls post.
/// Posted, it saves and answers JSON {Error, Emsg}: action=savereportsetting / savealertsetting (&amp;state=1|0, form
/// scanserver) switch the server's report mailing / event log alerts, action=savemailserver stores the SMTP fields, and
/// mailnow=true queues every report of ?servername= to be sent now (the scanning service sends a report whose SendNow is
/// set).</summary>
public class Configuration_Emailalerts_ServerMailOptions : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        string servername = Request["servername"];
        string action = Request.QueryString["mailnow"] == "true" ? "mailnow" : Request.QueryString["action"];
        if (Request.HttpMethod == "POST" && action != null)
        {
            writer.Write(Save(action, action == "mailnow" ? servername : Request.Form["scanserver"]));
            return;
        }
        DataTable settings = SqlData.GetMailSettings(servername);
        if (settings.Rows.Count == 0) return;
        DataRow row = settings.Rows[0];
        writer.Write("<input type=\"hidden\" id=\"uscanserver\" value=\"" + HttpUtility.HtmlAttributeEncode(servername) + "\"/>");
        writer.Write("<table>");
        WriteField(writer, "SMTPserver", "SMTP server", row["SMTPServer"]);
        WriteField(writer, "SMTPFROM", "From e-mail address", row["SMTPFrom"]);
        WriteField(writer, "SMTPFROMDISPLAY", "From display name", row["SMTPFromDisplay"]);
        writer.Write("</table>");
        writer.Write("<script type=\"text/javascript\">$(document).on('change', '#SMTPserver, #SMTPFROM, #SMTPFROMDISPLAY', function () {" +
            " $.post('ServerMailOptions.aspx?action=savemailserver', { scanserver: $('#uscanserver').val(), SMTPserver: $('#SMTPserver').val()," +
            " SMTPFROM: $('#SMTPFROM').val(), SMTPFROMDISPLAY: $('#SMTPFROMDISPLAY').val() }, function (data) { data = JSON.parse(data);" +
            " if (data.Error) CustomAlert(data.Emsg, 'Error', 'error'); else checkSendRequirementsForAll(); }); });</script>");
    }

    string Save(string action, string servername)
    {
        var server = DB.NewDBParameter("@server", servername ?? "");
        if (DB.GetFirstDataRow("SELECT servername FROM tsysasservers WHERE servername = @server", server) == null)
            return Answer(true, "The scan server no longer exists.");
        var state = DB.NewDBParameter("@state", Request.QueryString["state"] == "1");
        switch (action)
        {
            case "mailnow":
                DB.ExecuteSQL("UPDATE tsysreports SET SendNow = 1 WHERE Servername = @server", server);
                break;
            case "savereportsetting":
                DB.ExecuteSQL("UPDATE tsysasservers SET SendAlertReports = @state WHERE servername = @server", state, server);
                break;
            case "savealertsetting":
                DB.ExecuteSQL("UPDATE tsysasservers SET SendEventAlerts = @state WHERE servername = @server", state, server);
                break;
            case "savemailserver":
                DB.ExecuteSQL("UPDATE tsysasservers SET SMTPServer = @smtp, SMTPFrom = @from, SMTPFromDisplay = @display WHERE servername = @server",
                    DB.NewDBParameter("@smtp", (Request.Form["SMTPserver"] ?? "").Trim()), DB.NewDBParameter("@from", (Request.Form["SMTPFROM"] ?? "").Trim()),
                    DB.NewDBParameter("@display", (Request.Form["SMTPFROMDISPLAY"] ?? "").Trim()), server);
                break;
            default:
                return Answer(true, "Unknown action.");
        }
        return Answer(false, "");
    }

    static string Answer(bool error, string message)
    {
        return JsonConvert.SerializeObject(new { Error = error, Emsg = message });
    }

    static void WriteField(HtmlTextWriter writer, string id, string label, object value)
    {
        writer.Write("<tr><td><label for=\"" + id + "\">" + label + "</label></td><td><input type=\"text\" id=\"" + id + "\" value=\"" +
            HttpUtility.HtmlAttributeEncode(value.ToString()) + "\"/></td></tr>");
    }
}
