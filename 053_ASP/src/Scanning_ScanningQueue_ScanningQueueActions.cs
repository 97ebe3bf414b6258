/*
 * Answers the queue page's polling and clear-queue requests: with no current user it ends with an
 * empty response, otherwise it checks permission, runs the action loader, and clears a queue for a
 * clearQueue action.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;

public class Scanning_ScanningQueue_ScanningQueueActions : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (LS.User.Current() == null) { Response.Clear(); Response.End(); return; }
        LS.User.Current().CheckRoleRedirect(Permission.Scanning_Queue);

        LS.CF.ScanningQueueActions.Load(sender,e);

        if (Request["action"] != null && Request["action"].Equals("clearQueue"))
        {
            String scanServer = Request["serverName"];
            // int.Parse throws if type is missing or not a number; the page script sends 6.
            int type = int.Parse(Request["type"]);
            String subnets = "";
            LS.CF.ScanningQueueActions.ClearQueue(scanServer, type, subnets);
        }
    }
}
