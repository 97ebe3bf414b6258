/*
 * Prints cached states as escaped text, replacing newlines with breaks. Without an id, or with id
 * 0, every state is printed with a rule after each; other ids print one state or "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;
using LS.Controllers.Helpdesk;
using LS.Models;
using LS.Models.Helpdesk;

public partial class Cache_State : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An absent id reads as 0; non-integer input throws.
        int id = int.Parse(Request["id"] ?? "0");
        var collection = HDStateController.GetClonedCachedStates();

        if (id == 0)
        {
            foreach (HDState obj in collection.Values)
            {
                // Newlines are swapped only after encoding, which keeps the break tags as markup.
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
