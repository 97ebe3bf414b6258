/*
 * Dumps the cached news items as HTML-encoded text for users passing the ManageConfiguration
 * check: id 0 or no id lists up to 50, and another id shows that item or an Item not found
 * message.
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

public partial class configuration_Cache_News : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        var id = int.Parse(Request["id"] ?? "0");
        var news = NewsController.GetClonedCachedNews();

        // All news
        if (id == 0)
        {
            // Take(50) caps the list; which 50 appear follows the collection's enumeration order.
            foreach (var n in news.Values.Take(50))
            {
                Response.Write(HttpUtility.HtmlEncode(n).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        // Specific NewsItem
        else if (news.ContainsKey(id))
        {
            // Encoding before the newline swap keeps the inserted break tags as markup.
            Response.Write(HttpUtility.HtmlEncode(news[id]).Replace("\n", "</br>"));
        }
        // NewsItem not found
        else
        {
            Response.Write("Item not found");
        }
    }
}
