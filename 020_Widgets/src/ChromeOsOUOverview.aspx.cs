/*
 * Shows the tab's organisational units as a tree: OnInit runs the role check for the general
 * online permission, and Page_Load builds the tree for the session's current user into Ous.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Data.OleDb;
using LS;

public partial class Widgets_ChromeOsOUOverview : PageBase
{
    public List<Control> Ous;
    public WidgetBuilder TreeManager;

    protected override void OnInit(EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.general_LsOnline);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        TreeManager = new WidgetBuilder(TabControlID);
        Ous = TreeManager.LoadDisplayItemsAsTree(".", "Org", Session["currentuser"].ToString());
    }
}
