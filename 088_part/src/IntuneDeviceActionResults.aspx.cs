/*
 * Loads a page of Intune device action results for one asset: it checks the user's group-view
 * permission, reads the license from cache, then fills the public fields that the page markup
 * renders.
 */
using LS.DAL;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using LS.Models;
using LS.Models.Intune;
using LS.Controllers.Intune;
using System.Web.SessionState;
using LS;
using LS.Models;
using LS.Controllers;

public partial class Asset_Intune_SummarySections_IntuneDeviceActionResults : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{

    public License License;

    public List<IntuneDeviceActionResult> ActionResults;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.GroupView);

        License = (License)CacheController.GetFromCache(LS.Enums.CacheItem.License);
        IntuneController i = new IntuneController(new IntuneRepository());
        // Throws if the assetID parameter is missing or not an integer.
        int assetId = int.Parse(Request["assetID"]);
        ActionResults = i.GetDeviceActionResultsForDeviceByAssetId(assetId);
    }
}
