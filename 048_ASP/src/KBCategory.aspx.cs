/*
 * Shows cached knowledge-base categories as HTML-encoded text to users passing the
 * ManageConfiguration check, listing at most 50 when id is 0 or absent and one category otherwise.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

using LS;
using LS.Enums;
using LS.Enums.Product;
using LS.Models;
using LS.Models.Helpdesk;

using LS.Controllers.Helpdesk;

public partial class configuration_Cache_KBCategory : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        var id = int.Parse(Request["id"] ?? "0");
        var kbcategories = KBCategoryController.GetClonedCachedKbCategories();

        // All KBCategories
        if (id == 0)
        {
            foreach (var kbcategory in kbcategories.Values.Take(50))
            {
                // Each category's string form is encoded first and only then are newlines turned
                // into break tags, so those tags survive as markup while the category's own text
                // stays escaped.
                Response.Write(HttpUtility.HtmlEncode(kbcategory).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        // Specific KBCategory
        else if (kbcategories.ContainsKey(id))
        {
            Response.Write(HttpUtility.HtmlEncode(kbcategories[id]).Replace("\n", "</br>"));
        }
        // KBCategory not found
        else
        {
            Response.Write("Item not found");
        }
    }
}
