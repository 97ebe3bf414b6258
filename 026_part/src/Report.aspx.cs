/*
 * Checks the current user's read permission, then fills the view model from the report loader,
 * passing it the load event's sender and arguments.
 */
using LS;
using LS.Enums;
using LS.Models.ViewModels;
using LS.WS;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class reportSoftware : LS.NoViewStatePage {
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e) {
        User.Current().CheckRoleRedirect(Permission.ReadAccess);
        ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
