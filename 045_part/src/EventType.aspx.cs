/*
 * Writes the cached event types as escaped text with line breaks. If id is missing or 0, all of
 * them are listed with separators; otherwise the one with that key is shown, or "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS.Models;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;

public partial class Cache_EventType : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing id falls back to 0; int.Parse throws on text that is not a number.
        int id = int.Parse(Request["id"] ?? "0");
        var collection = EventTypeController.GetClonedCachedEventTypes();

        if (id == 0)
        {
            foreach (EventType obj in collection.Values)
            {
                Response.Write(HttpUtility.HtmlEncode(obj).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            // Any nonzero id, negative ones included, is treated as a key.
            if (collection.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(collection[id]).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
