/*
 * Code-behind for a report page: on load it checks the current user against the list-view
 * permission, then fills the public view model from the report loader.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class reporttest : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // A direct cast, so a profile of any other type throws InvalidCastException.
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance; } }

    public LS.Models.ViewModels.ReportLoadViewModel ViewModel;

    protected void Page_Load(object sender, EventArgs e)
    {   
        // Runs ahead of the load call so the permission check comes first.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ListView);
        
        ViewModel = LS.WS.Reportaspx.Report_Load(sender, e);
    }
}
