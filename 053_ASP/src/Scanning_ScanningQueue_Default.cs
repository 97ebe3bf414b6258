/*
 * Serves the scanning queue page: on load it marks the page noindex, checks the scanning-queue
 * permission, then passes every public field by ref to one loader call, and the page markup reads
 * those tables, counts, server name and flags while rendering.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;
using LS.CustomControls;

public class Scanning_ScanningQueue_Default : NoViewStatePage
{
    public DataTable Ipscanp;
    public int Ipscanproc;
    public string Scanserver;
    public DataRow Serverinfo;
    public DataTable Servers;
    public DataTable Windowsscanning;
    public int Windowsscanproc;
    public string license;
    public DataTable LsAgentAndPush = new DataTable();
    public DataTable AlternativeScans = new DataTable();
    public bool ShowMoreQueues;

    protected void Page_Load(object sender, EventArgs e)
    {
        //meta
        HtmlMeta meta = new HtmlMeta { Name = "robots", Content = "noindex,follow" };
        // Master.Master reaches the outer master page, which holds the metatags container; this
        // page's own master is nested inside it.
        Master.Master.FindControl("metatags").Controls.Add(meta);

        LS.User.Current().CheckRoleRedirect(Permission.Scanning_Queue);
        LS.CF.ScanningQueue.Load(ref Ipscanp, ref Ipscanproc, ref Scanserver, ref Serverinfo, ref Servers, ref Windowsscanning, ref Windowsscanproc, ref license, ref LsAgentAndPush, ref AlternativeScans, ref ShowMoreQueues);
    }
}
