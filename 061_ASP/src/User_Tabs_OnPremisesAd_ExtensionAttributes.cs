/*
 * Fetches a directory user and that user's extension attributes for the page markup. Page_Load
 * builds a repository and a controller, reads four identifying request values, and passes them
 * untouched to both lookups, which fill AdUser and the Attributes list.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.ActiveDirectory;
using System;
using System.Collections.Generic;

public class User_Tabs_OnPremisesAd_ExtensionAttributes : NoViewStatePage, System.Web.SessionState.IRequiresSessionState {
    #region Fields

    public List<AdProperty> Attributes;
    private LS.DAL.ActiveDirectoryRepository _activeDirectoryRepository;
    private ActiveDirectoryController _activeDirectoryController;

    #endregion

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;

    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;
    public AdUser AdUser;

    protected void Page_Load(object sender, EventArgs e) {
        _activeDirectoryRepository = new LS.DAL.ActiveDirectoryRepository();
        _activeDirectoryController = new ActiveDirectoryController(_activeDirectoryRepository);
        var userdomain = Request["userdomain"];
        var username = Request["username"];
        var email = Request["email"];
        var upn = Request["upn"];
        // An identity is either domain plus name, or an e-mail, or a UPN. With none of these the
        // page returns early and AdUser and Attributes stay null, so the markup has to handle
        // null.
        if ((string.IsNullOrEmpty(userdomain) || string.IsNullOrEmpty(username)) && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(upn)) return;
        AdUser = _activeDirectoryController.GetAdUser(userdomain, username, email, upn);
        Attributes = _activeDirectoryController.GetExtensionAttributes(userdomain, username, email, upn);
    }
}
