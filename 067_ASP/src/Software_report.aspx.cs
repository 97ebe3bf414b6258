/*
 * Checks that the current user holds the Inventory permission, then fills ViewModel from the
 * shared report loader.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS;
using LS.WS;
using LS.Models.ViewModels;

public class reportSoftware : LS.NoViewStatePage, IReadOnlySessionState
{
    /// <summary>
    /// Null until Page_Load assigns it.
    /// </summary>
    public ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Inventory);
        ViewModel = Reportaspx.Report_Load(sender, e);
    }
}
