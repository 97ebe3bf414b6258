using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Scanning_Scanning : System.Web.UI.MasterPage
{
    public string url = LS.Utils.GetEncodedQueryString();

    /// <summary>
    /// Is Scan Group a Asset Radar/Demand? 
    /// </summary>
    public bool IsAssetRadar;

    /// <summary>
    /// Holds amounts for each report category
    /// </summary>
    public int[] ReportAmounts;

    protected void Page_Load(object sender, EventArgs e)
    {
        // check website access
        LS.User.Current().CheckUserWebsiteAccess();

        // Only the two asset radar log views set IsAssetRadar; any other or missing "det" value
        // leaves it false, since the field is never reset here.
        if (!String.IsNullOrEmpty(Request["det"]))
            if ((Request["det"] == "web50AssetRadarLogForServer") || (Request["det"] == "web50AssetRadarLogForAllServers"))
                IsAssetRadar = true;

        // Loaded on every request, postbacks included, so ReportAmounts is never null once
        // Page_Load has run.
        ReportAmounts = LS.General.GetReportAmounts();
    }
}
