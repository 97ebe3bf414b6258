/*
 * Gathers the data for an administrator configuration page: after the current user's role is
 * checked, a single call fills every public field except the license by reference. The license is
 * taken from the cache when the page object is created.
 */
using System;
using System.Data;
using LS;
using LS.Controllers;
using LS.Enums;
using LS.UI;

public partial class Configuration_Default : LS.NoViewStatePage
{
    /// <summary>
    /// Read from the cache at construction, before Page_Load runs; the cast throws if the cached
    /// item is not a License.
    /// </summary>
    public  License license = (License)CacheController.GetFromCache(CacheItem.License);
    public LicenseType LicenseEdition;
    public LicenseStatus LicenseStatus;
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
    public SiteMode siteMode;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The role check comes before the load, so it is made ahead of any data gathering.
        LS.User.Current().CheckRoleRedirect(Permission.LSAdmin);

        // Each field is passed by ref, so the arguments must stay in the order of Load's
        // parameters.
        LS.CF.Default.Load(
            ref Dsservices, 
            ref LicenseEdition,
            ref LicenseStatus,
            ref Serviceversion, 
            ref Validuntil, 
            ref Webversion,
            ref Updates,
            ref agentlicenses,
            ref standardlicense,
            ref standardused, 
            ref apikeys,
            ref activeagents,
            ref agenttrial,
            ref agenttrialvalidto,
            ref trialleft,
            ref siteMode);
    }
}
