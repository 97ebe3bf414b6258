/*
 * Checks website access, then, when the request carries a non-empty tenantid value, replaces the
 * default organization with all the data the controller loads for that tenant.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS.Controllers.Office365;
using LS.DAL;
using LS.Models.Office365;

public class Software_OrganizationOffice365 : LS.NoViewStatePage, IRequiresSessionState
{
    /// <summary>
    /// The default instance keeps Organization non-null when no tenantid is given.
    /// </summary>
    public Office365Organization Organization = new Office365Organization();

    protected void Page_Load(object sender, EventArgs e)
    {
        var ctrl = new Office365OrganizationController(new Office365Repository());
        LS.General.CheckWebsiteAccess();
        if (!string.IsNullOrEmpty(Request["tenantid"]))
        {
            Organization = ctrl.GetAllOrganizationData(Request["tenantid"]);
        }
    }
}
