/*
 * On load, checks that the current user holds the view-knowledge-base permission, then fills
 * public fields for the page: the knowledge base categories keyed by integer id, and the helpdesk
 * setup table held in application state, plus the maximum article count read from it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS;
using LS.Enums;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

#endregion

public partial class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage
{

    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewKnowledgeBase);

        kbcategories = KBCategoryController.GetClonedCachedKbCategories();

        kbsetup = (DataTable)Application["hdsetup"];
        // Reads the first row of the setup table, so the table needs at least one row; int.Parse
        // throws if the value is empty or not a whole number.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());

    }

}
