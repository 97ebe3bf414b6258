/*
 * Code-behind for a configuration page that declares text boxes and check boxes for an action's
 * fields. On load it checks the Configuration permission, then passes the load event on to
 * LS.CF.AssetpagesActions.Load.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using LS;
using System.Data.OleDb;
using System.Data.SqlClient;


public partial class Configuration_AssetPages_AssetpagesActions : LS.NoViewStatePage
{
    protected TextBox vendor;
    protected TextBox assetlink;
    protected TextBox description;
    protected TextBox action;
    protected TextBox sortorder;
    protected CheckBox enabled;
    protected CheckBox Confirmation;
    protected CheckBox advanced;
    protected CheckBox ishyperlink;
    protected TextBox statename;
    protected HtmlForm frmAddAssetState;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The permission check runs before the shared loader, so it is applied ahead of any
        // loading work.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Configuration);
        LS.CF.AssetpagesActions.Load(sender, e);  
    }
}
