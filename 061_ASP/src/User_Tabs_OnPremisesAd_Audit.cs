/*
 * Fetches a directory user and that user's audit data into public fields that the page markup
 * reads. Page_Load creates a repository, wraps it in a controller, and passes the four request
 * values as they came to both controller calls.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.ActiveDirectory;
using System;

public class User_Tabs_OnPremisesAd_Audit : NoViewStatePage, System.Web.SessionState.IRequiresSessionState {
    #region Fields

    private LS.DAL.ActiveDirectoryRepository _activeDirectoryRepository;
    private ActiveDirectoryController _activeDirectoryController;
    public AdUserAudit Audit;
    public AdUser AdUser;

    #endregion

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;

    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;


    protected void Page_Load(object sender, EventArgs e) {
        _activeDirectoryRepository = new LS.DAL.ActiveDirectoryRepository();
        _activeDirectoryController = new ActiveDirectoryController(_activeDirectoryRepository);
        var userdomain = Request["userdomain"];
        var username = Request["username"];
        var email = Request["email"];
        var upn = Request["upn"];
        // Without domain and name together, an e-mail or a UPN, the method stops here and AdUser
        // and Audit stay null. For example, a name with no domain and no other value is not
        // enough.
        if ((string.IsNullOrEmpty(userdomain) || string.IsNullOrEmpty(username)) && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(upn)) return;
        AdUser = _activeDirectoryController.GetAdUser(userdomain, username, email, upn);
        Audit = _activeDirectoryController.GetAdUserAudit(userdomain, username, email, upn);
    }
}
