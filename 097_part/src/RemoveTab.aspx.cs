/*
 * Removes the tab named by the 'tabname' request value from the TABS group of the current user's
 * profile, then redirects to configoptions.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;

public partial class RemoveTab : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.Tabs aTabs = (LS.Tabs)HttpContext.Current.Profile.GetProfileGroup("TABS");
        aTabs.RemoveTab(Request["tabname"]);
        HttpContext.Current.Response.Redirect("configoptions.aspx");
    }
}
