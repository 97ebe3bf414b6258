/*
 * Writes cached events as HTML-encoded text for users passing the ManageConfiguration check. An id
 * of 0, or no id, lists at most 50 entries separated by a rule; any other id shows just that entry
 * if the cache holds it, and otherwise a not-found message.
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

public partial class configuration_Cache_Event : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        // A missing id falls back to 0, the list view; text that is not an integer makes int.Parse
        // throw before anything is written.
        var id = int.Parse(Request["id"] ?? "0");
        var events = EventController.GetClonedCachedEvents();
        
        // All Event
        if (id == 0)
        {
            foreach (var evt in events.Values.Take(50))
            {
                Response.Write(HttpUtility.HtmlEncode(evt).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        // Specific Event
        else if (events.ContainsKey(id))
        {
            Response.Write(HttpUtility.HtmlEncode(events[id]).Replace("\n", "</br>"));
        }
        // Event not found
        else
        {
            Response.Write("Item not found");
        }
    }
}
