/*
 * Checks the current user against the ReportsView permission on load, then passes the load event's
 * arguments to a report-loading call and stores its result in ViewModel.
 */
using System;
using LS;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class reporttest : NoViewStatePage
{
    #region "Properties"

    /// <summary>
    /// Hides the inherited Profile and returns the context profile cast to DefaultProfile; the cast
    /// throws if it is another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)Context.Profile;
        }
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // The permission check runs before the report data is loaded.
        LS.User.Current().CheckRoleRedirect(Enums.Permission.ReportsView);
        ViewModel = WS.Reportaspx.Report_Load(sender, e);
    }

    /// <summary>
    /// Stays null until Page_Load assigns it.
    /// </summary>
    public LS.Models.ViewModels.ReportLoadViewModel ViewModel;
}
