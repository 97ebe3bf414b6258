/*
 * Outputs cached sources from HDSourceController as HTML-encoded text: all sources with separators
 * when "id" is missing or 0, otherwise only the one under that key.
 */
using System;
using LS.Models.Helpdesk;
using System.Web;
using LS.Controllers.Helpdesk;

public partial class Cache_Source : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void WriteCachedItems()
    {
        // A missing "id" parses as 0; a non-integer value throws from int.Parse.
        var id = int.Parse(Request["id"] ?? "0");

        var cachedObjects = HDSourceController.GetClonedCachedSources();

        if (id == 0)
        {
            foreach (var cachedObj in cachedObjects.Values)
            {
                // The "\n" to "</br>" swap runs after encoding so the tags are not escaped.
                Response.Write(HttpUtility.HtmlEncode(cachedObj).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }

        }
        else
        {
            if (cachedObjects.ContainsKey(id))
            {
                Response.Write(HttpUtility.HtmlEncode(cachedObjects[id]).Replace("\n", "</br>"));
            }
            else
                Response.Write("Item not found");
        }

    }
}
