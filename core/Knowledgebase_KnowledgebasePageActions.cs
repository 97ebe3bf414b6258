using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

/// <summary>Code-behind of ~/Knowledgebase/KnowledgebasePageActions.aspx (the knowledge-base article popups and the
/// knowledge-base menu entry): the four forms that its markup declares, and the session's category map that its
/// markup reads.</summary>
public class Knowledgebase_KnowledgebasePageActions : Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlForm addkbfrm;
    protected HtmlForm addkbfrm2;
    protected HtmlForm altertextlanguagesfrm;
    protected HtmlForm addkbtickfrm;

    protected override void OnInit(System.EventArgs e)
    {
        base.OnInit(e);
        if (Session["kbcategories"] == null)
            Session["kbcategories"] = LoadSessionCategories();
    }

    /// <summary>Session["kbcategories"]: the categories the user may read, by id; true where the user may also add
    /// articles to it. An agent has every category with true; any other user the categories open to users
    /// (KBCategory.UserAccess), with false.</summary>
    public static Dictionary<int, bool> LoadSessionCategories()
    {
        bool agent = LS.User.Current().IsAgent();
        var categories = new Dictionary<int, bool>();
        foreach (KBCategory category in KBCategoryController.GetClonedCachedKbCategories().Values)
        {
            if (agent) categories[category.KBCatergoryID] = true;
            else if (category.UserAccess) categories[category.KBCatergoryID] = false;
        }
        return categories;
    }
}
