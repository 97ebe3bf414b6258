/*
 * Outputs cached knowledge-base categories as HTML-encoded text. With no id, or id 0, each
 * category is written followed by a separator line. Any other id writes that one category or the
 * text "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS.Models;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;

public partial class Cache_KBCategory : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // For example, ?id=4 selects key 4, and ?id=x throws a parse error.
        int id = int.Parse(Request["id"] ?? "0");
        var categories = KBCategoryController.GetClonedCachedKbCategories();

        if (id == 0)
        {
            foreach (KBCategory category in categories.Values)
            {
                // Newlines are replaced after encoding so the break tags render as markup.
                Response.Write(HttpUtility.HtmlEncode(category).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            if (categories.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(categories[id]).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
