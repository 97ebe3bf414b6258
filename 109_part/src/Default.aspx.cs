/*
 * Checks that the current user may manage the knowledgebase, then fills public fields with a
 * cloned cached category map, the helpdesk setup table held in application state, and its article
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;

public partial class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.CanManageKnowledgebase);
        kbcategories = KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // The limit comes from the first setup row; int.Parse throws if that value is missing or
        // not an integer.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }

}
