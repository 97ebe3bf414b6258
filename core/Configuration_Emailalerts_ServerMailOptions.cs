using System.Data;
using System.Web;
using System.Web.UI;
using LS.Models.Sql;

/// <summary>~/configuration/Emailalerts/ServerMailOptions.aspx?servername=: a scan server's e-mail server options, as the
/// e-mail alerts page runs it in-process: the SMTP server and sender fields that the page's script reads (SMTPserver,
/// SMTPFROM, SMTPFROMDISPLAY) and the server's name (uscanserver) that its setting calls post.</summary>
public class Configuration_Emailalerts_ServerMailOptions : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        string servername = Request["servername"];
        DataTable settings = SqlData.GetMailSettings(servername);
        if (settings.Rows.Count == 0) return;
        DataRow row = settings.Rows[0];
        writer.Write("<input type=\"hidden\" id=\"uscanserver\" value=\"" + HttpUtility.HtmlAttributeEncode(servername) + "\"/>");
        writer.Write("<table>");
        WriteField(writer, "SMTPserver", "SMTP server", row["SMTPServer"]);
        WriteField(writer, "SMTPFROM", "From e-mail address", row["SMTPFrom"]);
        WriteField(writer, "SMTPFROMDISPLAY", "From display name", row["SMTPFromDisplay"]);
        writer.Write("</table>");
    }

    static void WriteField(HtmlTextWriter writer, string id, string label, object value)
    {
        writer.Write("<tr><td><label for=\"" + id + "\">" + label + "</label></td><td><input type=\"text\" id=\"" + id + "\" value=\"" +
            HttpUtility.HtmlAttributeEncode(value.ToString()) + "\"/></td></tr>");
    }
}
