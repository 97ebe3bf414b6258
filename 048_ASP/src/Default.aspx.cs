/*
 * On load, runs the VIEW_CONFIGURATION role check for the current user; Page_Load writes nothing
 * else.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS.Enums;

public class configuration_Cache_Default : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User user = LS.User.Current();
        user.CheckRoleRedirect(Permission.VIEW_CONFIGURATION);
    }
}
