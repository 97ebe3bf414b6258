/*
 * Renders cached events as HTML-encoded text. An id of 0, or none, writes every event with a rule
 * line after each one; other ids write the matching event or "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;

using LS.Models;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;

public partial class Cache_Event : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // For example, ?id=3 looks up key 3; non-numeric ids throw here.
        int id = int.Parse(Request["id"] ?? "0");
        var events = EventController.GetClonedCachedEvents();

        if (id == 0)
        {
            foreach (Event evt in events.Values)
            {
                // Newlines become break tags only after escaping, so the tags stay live.
                Response.Write(HttpUtility.HtmlEncode(evt).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            if (events.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(events[id]).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
