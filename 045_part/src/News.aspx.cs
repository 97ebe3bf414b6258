/*
 * Shows cached news items as escaped text with breaks. An id that is absent or 0 lists them all,
 * each followed by a rule; a nonzero id shows one item or "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;

using LS.Controllers;
using LS.Models.Helpdesk;

public partial class Cache_News : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An omitted id is read as "0"; non-integer text throws.
        int id = int.Parse(Request["id"] ?? "0");
        var colection = NewsController.GetClonedCachedNews();

        if (id == 0)
        {
            foreach (News item in colection.Values)
            {
                // ToString output is encoded first, then its newlines become break tags.
                Response.Write(HttpUtility.HtmlEncode(item.ToString()).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            if (colection.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(colection[id].ToString()).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
