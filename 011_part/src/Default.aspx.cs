/*
 * Shows license and service details after a permission check: on each load the page confirms the
 * current user holds the license-view permission, then fills its public fields in one call to
 * CF.Default.Load, which receives each field by reference.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Mail;
using LS;

public partial class Configuration_Default : NoViewStatePage
{
    public Enums.LicenseType LicenseEdition = new Enums.LicenseType();
    public LicenseStatus LicenseStatus;
    /// <summary>
    /// Filled from the cache when the page object is constructed, before Page_Load runs, and not
    /// among the fields passed to Load.
    /// </summary>
    public License license = (License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
    public string Validuntil;
    public DataTable Dsservices;
    public string Serviceversion;
    public bool Updates;
    public string Webversion;
    public DataTable agentlicenses;
    public DataTable standardlicense;
    public DataTable apikeys;
    public bool standardused;
    public int activeagents;
    public bool agenttrial;
    public string agenttrialvalidto;
    public int trialleft;
    public Enums.SiteMode siteMode = new Enums.SiteMode();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The permission check comes before any license or service data is loaded.
        User.Current().CheckRoleRedirect(Enums.Permission.LicenseView);
        // All sixteen fields go by ref, so Load can both read and overwrite them; arguments bind
        // by position, so this order must match Load's parameter list.
        CF.Default.Load(ref Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref Validuntil,
            ref Webversion, ref Updates, ref agentlicenses, ref standardlicense, ref standardused, ref apikeys,
            ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft, ref siteMode);
    }
}
