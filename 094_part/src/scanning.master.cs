/*
 * Master page for the scanning pages that checks the current user's website access on load, flags
 * Asset Radar requests from the "det" request value, and fills ReportAmounts for later use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;


public partial class Scanning_Scanning : System.Web.UI.MasterPage
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }
    public new ASP.main_master Master { get { return (ASP.main_master)base.Master; } }
    
    /// <summary>
    /// Set by a field initializer, so it is computed when the master page object is created, before
    /// Page_Load.
    /// </summary>
    public string url = LS.Utils.GetEncodedQueryString();
    public bool IsAssetRadar = false;
    
    public int[] ReportAmounts;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();
        
        // A missing or empty "det" leaves IsAssetRadar false.
        if (!String.IsNullOrEmpty(Request["det"]))
        {
        	if (Request["det"] == "web50AssetRadarLogForServer" || Request["det"] == "web50AssetRadarLogForAllServers")
        	{
        		IsAssetRadar = true;
        	}
        }
        
        // ReportAmounts stays null until Page_Load reaches here.
        ReportAmounts = LS.General.GetReportAmounts();
    }
}
