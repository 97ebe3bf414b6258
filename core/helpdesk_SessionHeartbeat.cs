using System.Web;
using System.Web.SessionState;

/// <summary>~/helpdesk/SessionHeartbeat.ashx: polled by the upgrade page to keep the user's session alive; touching the
/// session is all it does.</summary>
public class helpdesk_SessionHeartbeat : IHttpHandler, IRequiresSessionState
{
    private const string PagePath = "~/helpdesk/SessionHeartbeat.ashx";

    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        context.Session["Heartbeat"] = System.DateTime.Now;
    }
}
