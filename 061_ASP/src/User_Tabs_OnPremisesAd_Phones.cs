/*
 * Fetches a directory user's phone properties and phone data, and offers helpers the page markup
 * can use to label and link them. Page_Load builds a repository and a controller and passes the
 * four request values unchanged to three lookups.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.ActiveDirectory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

public class User_Tabs_OnPremisesAd_Phones : NoViewStatePage, System.Web.SessionState.IRequiresSessionState {
    #region Fields

    /// <summary>
    /// Both collections start empty, so after an early return the markup sees empty data rather
    /// than null.
    /// </summary>
    public List<AdProperty> PhoneList = new List<AdProperty>();
    public DataTable UserPhoneData = new DataTable();

    private LS.DAL.ActiveDirectoryRepository _activeDirectoryRepository;
    private ActiveDirectoryController _activeDirectoryController;
    public AdUser AdUser;

    #endregion
    /// <summary>
    /// Pairs a display label with each of the six phone property types, in list order.
    /// </summary>
    public readonly List<Tuple<string, AdPropertyType>> PhoneTypes = new List<Tuple<string, AdPropertyType>> {
        new Tuple<string, AdPropertyType>("Telephone", AdPropertyType.Telephone),
        new Tuple<string, AdPropertyType>("Homephone", AdPropertyType.Homephone),
        new Tuple<string, AdPropertyType>("Mobile", AdPropertyType.Mobile),
        new Tuple<string, AdPropertyType>("IpPhone", AdPropertyType.IpPhone),
        new Tuple<string, AdPropertyType>("Fax", AdPropertyType.Fax),
        new Tuple<string, AdPropertyType>("Pager", AdPropertyType.Pager)

    };

    /// <summary>
    /// Holds four of the six types; Fax and Pager are left out of this list.
    /// </summary>
    public readonly List<AdPropertyType> CallToType = new List<AdPropertyType> {
        AdPropertyType.Telephone,
        AdPropertyType.Homephone,
        AdPropertyType.Mobile,
        AdPropertyType.IpPhone
    };

    /// <summary>
    /// Builds a callto link with the number HTML-encoded in both the href and the link text. For
    /// example, a&amp;b becomes &lt;a href="callto:a&amp;amp;b"&gt;a&amp;amp;b&lt;/a&gt;.
    /// </summary>
    public string MakeCallTo(string link) {
        return "<a href=\"callto:" + HttpUtility.HtmlEncode(link) + "\">" + HttpUtility.HtmlEncode(link) + "</a>";
    }

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;

    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;

    protected void Page_Load(object sender, EventArgs e) {
        _activeDirectoryRepository = new LS.DAL.ActiveDirectoryRepository();
        _activeDirectoryController = new ActiveDirectoryController(_activeDirectoryRepository);
        var userdomain = Request["userdomain"];
        var username = Request["username"];
        var email = Request["email"];
        var upn = Request["upn"];
        // Without domain and name together, an e-mail or a UPN, this returns and leaves AdUser
        // null.
        if ((string.IsNullOrEmpty(userdomain) || string.IsNullOrEmpty(username)) && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(upn)) return;
        AdUser = _activeDirectoryController.GetAdUser(userdomain, username, email, upn);
        PhoneList = _activeDirectoryController.GetPhonesList(userdomain, username, email, upn);
        UserPhoneData = _activeDirectoryController.GetPhoneUserData(userdomain, username, email, upn);
    }
}
