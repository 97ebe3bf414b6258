/*
 * Writes cached priorities as HTML-encoded text. When id is missing or 0, every priority is
 * written with a separator after it; otherwise the matching priority or "Item not found" is
 * written.
 */
using System;
using System.Web;
using System.Web.UI;

using LS.Models;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;

public partial class Cache_Priority : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // For example, ?id=2 yields key 2; non-numeric ids throw in int.Parse.
        int id = int.Parse(Request["id"] ?? "0");
        var collection = PriorityController.GetClonedCachedPriorities();

        if (id == 0)
        {
            foreach (Priority obj in collection.Values)
            {
                // Escaping comes first, so only the inserted break tags act as markup.
                Response.Write(HttpUtility.HtmlEncode(obj).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            if (collection.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(collection[id]).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
