/*
 * On load, checks website access and, when the request carries a non-empty tenantid, replaces
 * Organization with that tenant's data fetched through a repository-backed controller.
 */
using System;
using LS;
using LS.Controllers;
using LS.Controllers.Office365;
using LS.DAL;
using LS.Models.Office365;

public partial class Software_OrganizationOffice365 : NoViewStatePage
{
    /// <summary>
    /// Starts as an empty instance, so it is never null even when no tenantid is supplied.
    /// </summary>
    public Office365Organization Organization = new Office365Organization();

    protected void Page_Load(object sender, EventArgs e)
    {
        Office365OrganizationController controller = new Office365OrganizationController(new Office365Repository());
        General.CheckWebsiteAccess();

        if (!String.IsNullOrEmpty(Request["tenantid"]))
        {
            Organization = controller.GetAllOrganizationData(Request["tenantid"]);
        }
    }
}
