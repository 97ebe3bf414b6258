/*
 * On each load, checks the current user's website access, sets IsAssetRadar from the "det" request
 * value, and exposes report amounts as public fields.
 */
using System;
using LS;

public partial class Scanning_Scanning : System.Web.UI.MasterPage
{
	public string url = LS.Utils.GetEncodedQueryString();
    public bool IsAssetRadar = false;
    public int[] ReportAmounts;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();

        if (!string.IsNullOrEmpty(Request["det"]))
        {
            // Exact, case-sensitive match; any other "det" value leaves IsAssetRadar false.
            if (Request["det"] == "web50AssetRadarLogForServer" || Request["det"] == "web50AssetRadarLogForAllServers")
            {
                IsAssetRadar = true;
            }
        }
        ReportAmounts = General.GetReportAmounts();
    }
}
