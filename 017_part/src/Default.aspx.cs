/*
 * Runs the KbCat permission role check, then loads a cloned cached category dictionary and the
 * application-wide helpdesk setup table for the page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

using LS;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

public partial class Knowledgebase_Knowledgebase_Default : NoViewStatePage
{
    public Dictionary<int, KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Enums.Permission.KbCat);

        kbcategories = KBCategoryController.GetClonedCachedKbCategories();

        kbsetup = (DataTable)Application["hdsetup"];
        // Reads the first setup row; a missing row or a non-integer value throws.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
