/*
 * Serves the knowledgebase landing page. On load it checks the current user's Helpdesk permission,
 * then fills three public fields from cached knowledgebase categories and the application-wide
 * helpdesk setup table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using System.Web.Profile;
using dto = LS.Models;

public class Knowledgebase_Knowledgebase_Default : LS.NoViewStatePage, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState
{
    public Dictionary<int, dto.Helpdesk.KBCategory> kbcategories;
    public DataTable kbsetup;
    public int maxkbarticles;

    protected new DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The permission check runs before any data is loaded, so a rejected user never reaches
        // the cache or setup lookups.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Helpdesk);

        kbcategories = LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories();
        kbsetup = (DataTable)Application["hdsetup"];
        // Reads only the first row of the setup table. It throws if the table is missing or empty,
        // or if the value is not an integer.
        maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
    }
}
