using System;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using LS;
using LS.Models;
using Newtonsoft.Json;

/// <summary>~/configuration/ServerOptions/ServerOptionsActions.aspx (part 033's page class derives from this): the server
/// options page's warranty and proxy actions. A GET renders the dialogs (checkwarrantyprerequisites&amp;servername=: the
/// server to track warranty, the one that tracks it now, whether its service is down; editwarrantykeys&amp;id=). A POST
/// answers with JSON {Error, Emsg, ReturnValue}: checkwarrantyprerequisites makes the server the one that tracks warranty,
/// disablewarrantyscanning stops it, startwarrantyprerequisitechecks asks the scan server to test its connection to the
/// warranty sources (tsysasservers.CheckWarrantyPrerequisitesNow) and checkwarrantyprerequisiteresults answers what it
/// found (WarrantyPrerequisitesResult: '0' reachable, '1' not, '' not yet), editwarrantykeys and clearwarrantykeys store
/// or remove a manufacturer's key and secret, and testproxypasshash answers "1" where the server's proxy password was
/// stored with the website's key hash (or none is stored).</summary>
public class configuration_ServerOptions_ServerOptionsActions : NoViewStatePage
{
    protected HtmlForm checkWarrantyPrerequisitesForm;
    protected HtmlForm editWarrantyKeyForm;
    protected string ServerName;
    /// <summary>The other scan server that tracks warranty now; null where none does.</summary>
    protected ScanServer WarrantyTracker;
    protected bool ServiceDown;

    protected void Page_Load(object sender, EventArgs e)
    {
        ServerName = Request["servername"] ?? "";
        if (Request.HttpMethod != "POST")
        {
            if (Request["action"] != "checkwarrantyprerequisites") return;
            object tracker = DB.ExecuteScalar("SELECT servername FROM tsysasservers WHERE enableWarrantyScanning = 1 AND servername <> @server",
                DB.NewDBParameter("@server", ServerName));
            if (tracker != null && tracker != DBNull.Value) WarrantyTracker = new ScanServer { ServerName = tracker.ToString(), EnableWarrantyScanning = true };
            ServiceDown = General.ServiceDown(ServerName);
            return;
        }

        string returnValue = "", emsg = "";
        IDbDataParameter server = DB.NewDBParameter("@server", ServerName);
        switch (Request["action"])
        {
            case "checkwarrantyprerequisites":
                DB.ExecuteSQL("UPDATE tsysasservers SET enableWarrantyScanning = CASE WHEN servername = @server THEN 1 ELSE 0 END", server);
                break;
            case "disablewarrantyscanning":
                // The page's script sends the name URL-encoded.
                DB.ExecuteSQL("UPDATE tsysasservers SET enableWarrantyScanning = 0 WHERE servername = @server",
                    DB.NewDBParameter("@server", HttpUtility.UrlDecode(ServerName)));
                break;
            case "startwarrantyprerequisitechecks":
                DB.ExecuteSQL("UPDATE tsysasservers SET CheckWarrantyPrerequisitesNow = 1, WarrantyPrerequisitesResult = NULL WHERE servername = @server", server);
                break;
            case "checkwarrantyprerequisiteresults":
                object result = DB.ExecuteScalar("SELECT WarrantyPrerequisitesResult FROM tsysasservers WHERE servername = @server", server);
                returnValue = result == null || result == DBNull.Value ? "" : Convert.ToInt32(result).ToString();
                break;
            case "editwarrantykeys":
                string hash = new CredentialEncryption().CredentialEncryptionHash;
                DB.ExecuteSQL("UPDATE tsysWarrantyApiKey SET [Key] = @key, KeyHash = @hash, Secret = @secret, SecretHash = @hash WHERE WarrantyApiKeyId = @id",
                    DB.NewDBParameter("@key", Request.Form["Key"] ?? ""), DB.NewDBParameter("@secret", Request.Form["Secret"] ?? ""),
                    DB.NewDBParameter("@hash", hash), DB.NewDBParameter("@id", int.Parse(Request["id"])));
                break;
            case "clearwarrantykeys":
                DB.ExecuteSQL("UPDATE tsysWarrantyApiKey SET [Key] = NULL, KeyHash = NULL, Secret = NULL, SecretHash = NULL WHERE WarrantyApiKeyId = @id",
                    DB.NewDBParameter("@id", int.Parse(Request["id"])));
                break;
            case "testproxypasshash":
                DataRow proxy = DB.GetFirstDataRow("SELECT ProxyPassword, ProxyKeyHash FROM tsysasservers WHERE servername = @server", server);
                bool stored = proxy != null && !string.IsNullOrEmpty(proxy["ProxyPassword"].ToString());
                emsg = !stored || proxy["ProxyKeyHash"].ToString() == new CredentialEncryption().CredentialEncryptionHash ? "1" : "0";
                break;
            default:
                return;
        }
        // Sent as text: the page's script parses it itself (JSON.parse).
        Response.Write(JsonConvert.SerializeObject(new { Error = false, Emsg = emsg, ReturnValue = returnValue }));
        Response.End();
    }
}
