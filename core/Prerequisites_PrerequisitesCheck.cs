using System;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/Prerequisites/PrerequisitesCheck.aspx, the server half of the server options page's credential-free device
/// recognition buttons (type=1, RemoteExecutionPrereqsPageType.EnableOrDisableAssetRecognitionPerformerServer): a GET
/// with action=checkprerequisites&amp;servername= shows the dialog (the server, whether its scanning service runs, the
/// server that performs the recognition now); its POST makes the server the one that performs it, refused while its
/// service is down; a POST with action=disable stops the server performing it. Posts answer with JSON {Error, Emsg}.</summary>
public class Prerequisites_PrerequisitesCheck : NoViewStatePage
{
    public Prerequisites_PrerequisitesCheck()
    {
        AppRelativeVirtualPath = "~/Prerequisites/PrerequisitesCheck.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["type"] != ((int)RemoteExecutionPrereqsPageType.EnableOrDisableAssetRecognitionPerformerServer).ToString()) return;
        // The disable post sends the name URL-encoded; the dialog's address carries it plain.
        string server = Request.HttpMethod == "POST" && Request["action"] == "disable" ? HttpUtility.UrlDecode(Request["servername"] ?? "") : Request["servername"] ?? "";
        bool down = General.ServiceDown(server);
        if (Request.HttpMethod == "GET" && Request["action"] == "checkprerequisites")
        {
            object performer = DB.ExecuteScalar("SELECT servername FROM tsysasservers WHERE EnableAssetRecognition = 1 AND servername <> @server",
                DB.NewDBParameter("@server", server));
            writer.Write("<form id=\"checkPrerequisitesForm\" class=\"frmConfigPopup\" style=\"width: 470px;\">\n<p>Scanserver <b>" + HttpUtility.HtmlEncode(server) +
                "</b>: scanning service " + (down ? "<span class=\"rred\">down</span>" : "running") + ".</p>\n");
            if (performer != null && performer != DBNull.Value)
                writer.Write("<p>Credential-free Device Recognition is currently done by <b>" + HttpUtility.HtmlEncode(performer) + "</b>; it moves to <b>" +
                    HttpUtility.HtmlEncode(server) + "</b>.</p>\n");
            writer.Write("</form>\n");
            return;
        }
        if (Request.HttpMethod != "POST") return;
        string error = "";
        if (Request["action"] == "disable")
            DB.ExecuteSQL("UPDATE tsysasservers SET EnableAssetRecognition = 0 WHERE servername = @server", DB.NewDBParameter("@server", server));
        else if (down)
            error = "Scanserver " + server + " is down.";
        else
            DB.ExecuteSQL("UPDATE tsysasservers SET EnableAssetRecognition = CASE WHEN servername = @server THEN 1 ELSE 0 END", DB.NewDBParameter("@server", server));
        // Sent as text: the page's script parses it itself (JSON.parse).
        writer.Write(JsonConvert.SerializeObject(new { Error = error != "", Emsg = error }));
    }
}
