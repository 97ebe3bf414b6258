/*
 * Checks the current user against the Login permission on each load, then fills the public
 * ViewModel from Reportaspx.Report_Load with the page's event arguments.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using LS;
using LS.DA;
using LS.Models.ViewModels;
using LS.WS;

public partial class reporttest : NoViewStatePage
{
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.Login);
        ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
