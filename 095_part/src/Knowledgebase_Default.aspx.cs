/*
 * Checks the current user against the Knowledgebase permission, then fills the public fields from
 * a cloned cached category dictionary and the application-wide "hdsetup" table on every load.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Helpers;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;
using System.Web.UI.HtmlControls;
using System.Data;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Knowledgebase);

        kbcategories = KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // Reads the first setup row's maxkbarticles value as text, so "25" gives 25; an empty
        // table or non-numeric value throws here.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }

}
