/*
 * Fetches a directory user and that user's address into the two public fields for the page markup
 * to read. Page_Load builds a repository and a controller over it, then passes the four request
 * values unchanged to both lookups.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.ActiveDirectory;
using System;

public class User_Tabs_OnPremisesAd_Address : NoViewStatePage, System.Web.SessionState.IRequiresSessionState {
    #region Fields

    private LS.DAL.ActiveDirectoryRepository _activeDirectoryRepository;
    private ActiveDirectoryController _activeDirectoryController;
    public AdUserAddress Address;
    public AdUser AdUser;
    #endregion

    protected void Page_Load(object sender, EventArgs e) {
        _activeDirectoryRepository = new LS.DAL.ActiveDirectoryRepository();
        _activeDirectoryController = new ActiveDirectoryController(_activeDirectoryRepository);
        var userdomain = Request["userdomain"];
        var username = Request["username"];
        var email = Request["email"];
        var upn = Request["upn"];
        // Returns before any lookup unless domain and name are both given, or an e-mail, or a UPN.
        // A domain with no name and nothing else leaves both public fields null.
        if ((string.IsNullOrEmpty(userdomain) || string.IsNullOrEmpty(username)) && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(upn)) return;
        AdUser = _activeDirectoryController.GetAdUser(userdomain, username, email, upn);
        Address = _activeDirectoryController.GetAdUserAddress(userdomain, username, email, upn);
    }

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;
    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;
}
