/*
 * Master page for the scanning pages that checks the current user's website access on each load.
 * It sets IsAssetRadar when the "det" request value names either of two asset radar log views, and
 * fills ReportAmounts from General, keeping both as public fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;

using LS;
using System.Data.SqlClient;


public partial class Scanning_Scanning : System.Web.UI.MasterPage
{
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }
    protected ASP.global_asax ApplicationInstance { get { return ((ASP.global_asax)(Context.ApplicationInstance)); } }
    public new ASP.main_master Master { get { return (ASP.main_master)base.Master; } }
    /// <summary>
    /// Filled in when the master page object is built, before Page_Load runs.
    /// </summary>
    public string url = Utils.GetEncodedQueryString();

    public bool IsAssetRadar = false;
    public int[] ReportAmounts;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();
        
        // A missing or different "det" value leaves IsAssetRadar false.
        if (!String.IsNullOrEmpty(Request["det"]))
        {
            if (Request["det"] == "web50AssetRadarLogForServer" || Request["det"] == "web50AssetRadarLogForAllServers")
            {
                this.IsAssetRadar = true;
            }

        }
        ReportAmounts = General.GetReportAmounts();
    }
}
