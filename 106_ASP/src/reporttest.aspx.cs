/*
 * On page load, checks the edit-reports permission first, then stores the view model that the
 * report loader returns.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using LS.Enums;
using LS.Models.ViewModels;
using LS.WS;

public partial class reporttest : LS.NoViewStatePage
{
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.EDIT_REPORTS);
        // The page's own sender and event arguments are passed straight to the loader.
        ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
