/*
 * Serves a license configuration page. On load it first checks the current user for the
 * license-management permission, then passes sixteen of its public fields by reference to
 * CF.Default.Load so that call can assign them. The license field is not part of that call; it is
 * filled from the cache when the page object is created.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS.Enums;
using LS.Helpers;


using LS;


public class Configuration_Default : LS.NoViewStatePage 
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)base.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The check runs before the load call, so the fields are only filled after it returns.
        LS.User.Current().CheckRoleRedirect(Permission.Allow_license_management);               
        CF.Default.Load(ref Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref Validuntil, ref Webversion, 
                                    ref Updates, ref agentlicenses, ref standardlicense, ref standardused, ref apikeys, ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft, ref siteMode);       
    }
    
    public LicenseType LicenseEdition;

    public LicenseStatus LicenseStatus;

    public string Validuntil;
    public DataTable Dsservices;

    public string Serviceversion;
    public bool Updates;
    public string Webversion;
    /// <summary>
    /// This initializer runs when the page is constructed, before Page_Load and its permission
    /// check. The cast gives null if the cache returns null.
    /// </summary>
    public License license = (License)LS.Controllers.CacheController.GetFromCache(CacheItem.License);

    public DataTable agentlicenses;
    public DataTable standardlicense;
    public DataTable apikeys;
    public bool standardused;
    public int activeagents;
    public bool agenttrial;
    public string agenttrialvalidto;
    public int trialleft;

    public SiteMode siteMode;
}
