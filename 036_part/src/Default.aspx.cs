/*
 * Gathers license, service version, agent and API key details for a site configuration page. On
 * load it checks the current user against the global site manager permission, then passes the
 * public fields by reference to one loader call, which may assign any of them.
 */
using System.Data;
using System.Net.Sockets;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using LS;
using LS.Controllers;
using LS.DTO;

public partial class Configuration_Default : NoViewStatePage, IRequiresSessionState, IReadOnlySessionState
{
    public Enums.LicenseType LicenseEdition;
    public LicenseStatus LicenseStatus;
    public string Validuntil;
    public DataTable Dsservices;

    public string Serviceversion;

    public bool Updates;

    public string Webversion;


    /// <summary>
    /// As a field initializer, this reads the cached license once for each page instance, before
    /// Page_Load runs.
    /// </summary>
    public License license = (License)CacheController.GetFromCache(Enums.CacheItem.License);

    public DataTable agentlicenses;
    public DataTable standardlicense;
        public DataTable apikeys;
    public bool standardused;


    public int activeagents;


    public bool agenttrial;
    public string agenttrialvalidto;

    public int trialleft;
    public Enums.SiteMode siteMode;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The permission check runs before any data is loaded.
        User.Current().CheckRoleRedirect(Enums.Permission.SiteManagerGlobal);
      
        // Each field is passed by ref, so the callee can overwrite it, and the argument order must
        // match its parameter list.
        CF.Default.Load(ref Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref Validuntil,
                        ref Webversion, ref Updates, ref agentlicenses, ref standardlicense, ref standardused,ref apikeys,
                        ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft,ref siteMode);
    }
}
