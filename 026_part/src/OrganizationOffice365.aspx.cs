/*
 * Fetches an Office 365 organization's data after a website access check, using the tenantid
 * request value to pick the tenant.
 */
using LS;
using LS.Controllers.Office365;
using LS.DAL;
using LS.Models.Office365;
using LS.WS;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Software_OrganizationOffice365 : LS.NoViewStatePage
{

    /// <summary>
    /// Starts as an empty organization, so it stays non-null when no tenantid is given.
    /// </summary>
    public Office365Organization Organization = new Office365Organization();

    protected void Page_Load(object sender, EventArgs e)
    {
        Office365OrganizationController organizationController = new Office365OrganizationController(new Office365Repository());

        General.CheckWebsiteAccess();

        // An absent or empty tenantid keeps the default.
        if (!string.IsNullOrEmpty(Request["tenantid"]))
            Organization = organizationController.GetAllOrganizationData(Request["tenantid"]);
    }
}
