/*
 * On page load, checks the current user against the reports permission, then fills a public view
 * model from the report-loading call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using LS;
using LS.Logging;
using LS.Enums;
using LS.Models;
using LS.Models.ViewModels;
using LS.Models.PartialView;
using LS.Models.Properties;
using LS.Helpers;

public partial class reporttest : NoViewStatePage
{
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The permission check runs before the report data is loaded.
        LS.User.Current().CheckRoleRedirect(Permission.Reports);
        ViewModel = WS.Reportaspx.Report_Load(sender, e);
    }
}
