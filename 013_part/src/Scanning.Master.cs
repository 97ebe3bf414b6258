/*
 * Master page for scanning pages: each load checks the user's website access, sets IsAssetRadar
 * from the "det" request value, and fetches report amounts.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Scanning_Scanning : System.Web.UI.MasterPage
{
    public bool IsAssetRadar;
    public int[] ReportAmounts;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();

        if (!string.IsNullOrEmpty(Request["det"]))
        {
            // Only these two exact, case-sensitive values set the flag; any other value leaves it
            // false.
            if (Request["det"] == "web50AssetRadarLogForServer" || Request["det"] == "web50AssetRadarLogForAllServers")
            {
                IsAssetRadar = true;
            }
        }

        ReportAmounts = LS.General.GetReportAmounts();
    }

    /// <summary>
    /// A field initializer, so it runs when the page is constructed, before Page_Load.
    /// </summary>
    public string url = LS.Utils.GetEncodedQueryString();
}
