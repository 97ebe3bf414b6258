/*
 * Backs an administration page: each load first runs a permission check for the current user, then
 * hands sixteen public fields by reference to one Load call, which can assign them all at once.
 * The license field is filled separately, from the cache, when the page object is built.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Extensions;
using LS.Helpers;
using LS.Web.Components.LazyGrid;
using System;
using System.Data;
using System.Net.Cache;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Web.Caching;
using System.Web.Compilation;
using System.Web.Configuration;
using System.Web.Management;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using Telerik.Web.UI;
using Telerik.Web.UI.Calendar;

public class Configuration_Default : LS.NoViewStatePage
{
	/// <summary>
	/// The cast throws InvalidCastException if the context profile is not a DefaultProfile.
	/// </summary>
	protected DefaultProfile Profile { get { return (DefaultProfile)this.Context.Profile; } }
	protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)this.Context.ApplicationInstance; } }
	protected void Page_Load(object sender, EventArgs e)
	{
		LS.User.Current().CheckRoleRedirect(Enums.Permission.Administration);
		// These values must stay fields rather than properties, since C# cannot pass properties by
		// ref.
		CF.Default.Load(ref Dsservices, ref LicenseEdition, ref LicenseStatus, ref Serviceversion, ref Validuntil, ref Webversion, ref Updates, ref agentlicenses, ref standardlicense, ref standardused, ref apikeys, ref activeagents, ref agenttrial, ref agenttrialvalidto, ref trialleft, ref siteMode);
	}
	public Enums.LicenseType LicenseEdition;
	public LicenseStatus LicenseStatus;
	public string Validuntil;
	public DataTable Dsservices;
	public string Serviceversion;
	public bool Updates;
	public string Webversion;
	/// <summary>
	/// This initializer runs at construction, before Page_Load and its permission check; a null
	/// cache entry stays null.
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
}
