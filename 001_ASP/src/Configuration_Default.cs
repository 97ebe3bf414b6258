/*
 * Serves a server configuration page. On load it checks the current user for the
 * edit-server-configuration permission, then fills the page's public fields with license, service,
 * version, agent-license and API-key data. The license field is read from a cache when the page
 * object is constructed, before Page_Load runs. A separate factory class builds new instances of
 * the page type.
 */
using Microsoft.VisualBasic;
using System;
using System.Web;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


/// <summary>
/// Declaring IReadOnlySessionState, which itself extends IRequiresSessionState, gives the page
/// session access that ASP.NET treats as read-only.
/// </summary>
public class Configuration_Default : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState {
    
    public LS.Enums.LicenseType LicenseEdition;
    
    public LS.LicenseStatus LicenseStatus;
    
    public string Validuntil;
    
    public System.Data.DataTable Dsservices;
    
    public string Serviceversion;
    
    public bool Updates;
    
    public string Webversion;
    
    public System.Data.DataTable agentlicenses;
    
    public System.Data.DataTable standardlicense;
    
    public System.Data.DataTable apikeys;
    
    public bool standardused;
    
    public int activeagents;
    
    public bool agenttrial;
    
    public string agenttrialvalidto;
    
    public int trialleft;
    
    public LS.Enums.SiteMode siteMode;
    
    /// <summary>
    /// A null cache entry leaves license null. An entry of another type makes this cast throw
    /// during construction.
    /// </summary>
    public LS.License license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
    
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    protected void Page_Load(object sender, System.EventArgs e) {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.EditServerConfiguration);
        // Each field is passed by ref so Load can assign it directly, and the arguments must
        // follow Load's parameter order.
        LS.CF.Default.Load(ref this.Dsservices, ref this.LicenseEdition, ref this.LicenseStatus, ref this.Serviceversion, ref this.Validuntil, ref this.Webversion, ref this.Updates, ref this.agentlicenses, ref this.standardlicense, ref this.standardused, ref this.apikeys, ref this.activeagents, ref this.agenttrial, ref this.agenttrialvalidto, ref this.trialleft, ref this.siteMode);
    }
}

namespace __ASP {
    using System;
    
    
    internal class FastObjectFactory_app_web_pfsrl5m5 {
        
        /// <summary>
        /// The private constructor means the class is never instantiated, so its static method is
        /// its only use.
        /// </summary>
        private FastObjectFactory_app_web_pfsrl5m5() {
        }
        
        /// <summary>
        /// Returns a new page object on every call.
        /// </summary>
        private static object Create_ASP_configuration_default_aspx() {
            return new global::ASP.configuration_default_aspx();
        }
    }
}
