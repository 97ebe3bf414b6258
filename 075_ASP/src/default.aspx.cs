/*
 * Page code that, on load, checks the current user's ChangeSettings permission and then hands its
 * public fields by reference to CF.Default.Load, which may assign them. The license field is read
 * from the cache when the page object is built, before Page_Load runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;
using System.Security;

using LS;
using LS.Http;
using LS.Enums;
using LS.Controllers;
using System.Data;

public class Configuration_Default : LS.NoViewStatePage
{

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

	/// <summary>
	/// The new modifier hides the base Profile, and the cast throws if the context profile is not a
	/// DefaultProfile.
	/// </summary>
	protected new DefaultProfile Profile
	{
		get { return (DefaultProfile)this.Context.Profile; }
	}
	protected ASP.global_asax ApplicationInstance
	{
		get { return (ASP.global_asax)this.Context.ApplicationInstance; }
	}
    /// <summary>
    /// A null cache entry stays null through this cast.
    /// </summary>
    public License license = (License)CacheController.GetFromCache(CacheItem.License);

	protected void Page_Load(object sender, EventArgs e)
	{
		LS.User.Current().CheckRoleRedirect(Permission.ChangeSettings);
		CF.Default.Load(ref this.Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref Validuntil, ref Webversion, ref Updates, ref agentlicenses, ref standardlicense, ref standardused,ref apikeys,ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft, ref siteMode);

	}

}
