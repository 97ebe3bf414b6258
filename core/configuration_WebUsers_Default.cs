using System.Collections.Generic;
using System.Data;
using LS;
using LS.Enums;
using LS.Models;

/// <summary>Code-behind of the website access page (~/configuration/WebUsers/Default.aspx, part 047): the page's settings
/// (tsyswebconfig: built-in admin, forced https, the login popup message), the login page layout (tsysloginlayout), the
/// running sessions (Application["runningSessions"]) and the protocol that the request came in by.</summary>
public class configuration_WebUsers_Default : System.Web.UI.Page
{
    public DataTable config;
    public DataRow customlayout;
    public Dictionary<string, WebUser> sessions;
    public string Protocol;
    /// <summary>Whether the console is linked with a cloud site; nothing here links it, so false.</summary>
    public bool HasCloudConfiguration;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        config = DB.ExecuteDataset("SELECT adminlogin, ForceHttps, showbanner, banner FROM tsyswebconfig");
        customlayout = DB.GetFirstDataRow(@"SELECT loginlogo, loginheaderheight, loginheaderimg, loginheadercolor, loginfootertext, loginfootertextcolor,
            loginfooterheight, loginfooterimg, loginfootercolor, loginmessage, loginmessagecolor, showloginmessage, showloginheader, showloginfooter,
            loginmessageposition FROM tsysloginlayout");
        // A copy, so that sessions that start or end meanwhile do not disturb the listing.
        var running = Application["runningSessions"] as Dictionary<string, WebUser>;
        sessions = new Dictionary<string, WebUser>();
        if (running != null) lock (running) sessions = new Dictionary<string, WebUser>(running);
        Protocol = Request.Url.Scheme.ToUpperInvariant();
    }
}
