/*
 * Fetches a directory user and that user's organization data into public fields for the page
 * markup. Page_Load creates a repository and a controller, reads four identifying values from the
 * request, and hands them unchanged to both lookups.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.ActiveDirectory;
using System;

public class User_Tabs_OnPremisesAd_Organization : NoViewStatePage, System.Web.SessionState.IRequiresSessionState {
    #region Fields

    private LS.DAL.ActiveDirectoryRepository _activeDirectoryRepository;
    private ActiveDirectoryController _activeDirectoryController;
    public AdUserOrganization Organization;
    public AdUser AdUser;

    #endregion

    protected void Page_Load(object sender, EventArgs e) {
        _activeDirectoryRepository = new LS.DAL.ActiveDirectoryRepository();
        _activeDirectoryController = new ActiveDirectoryController(_activeDirectoryRepository);
        var userdomain = Request["userdomain"];
        var username = Request["username"];
        var email = Request["email"];
        var upn = Request["upn"];
        // With neither domain and name together, nor an e-mail, nor a UPN, nothing is looked up
        // and AdUser and Organization remain null. A UPN alone is enough to continue.
        if ((string.IsNullOrEmpty(userdomain) || string.IsNullOrEmpty(username)) && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(upn)) return;
        AdUser = _activeDirectoryController.GetAdUser(userdomain, username, email, upn);
        Organization = _activeDirectoryController.GetAdUserOrganization(userdomain, username, email, upn);
    }

    #region Methods

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;

    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;
    #endregion
}
