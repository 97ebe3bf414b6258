/*
 * Looks up the Azure AD user named by the request's upn value after a VIEW_ASSETS check, and keeps
 * it in a public field.
 */
using LS;
using LS.BasePages.Extensions;
using LS.Controllers;
using LS.DAL;
using LS.Enums;
using LS.Models;
using LS.Models.AzureAd;
using System;
using System.Web;

public partial class User_Tabs_AzureAd_Phones : NoViewStatePage
{
    public AzureAdUser AzureAdUser;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.VIEW_ASSETS);
        string upn = HttpContext.Current.Request["upn"];
        AzureAdUser = _azureAdController.GetAzureAdUserByUpn(upn);
    }

    /// <summary>
    /// A new page instance is built for each request, so each request gets its own controller and
    /// repository.
    /// </summary>
    private readonly AzureAdController _azureAdController = new AzureAdController(new AzureAdRepository());
}
