/*
 * Lists cached credential mappings as HTML-encoded text when the request has no id or id 0.
 * Otherwise one mapping is looked up by its integer key; an unknown key prints "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;
using LS.Controllers.Helpdesk;
using LS.Models;
using LS.Models.Helpdesk;

public partial class Cache_CredentialMapping : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing id defaults to 0, which selects the full listing; non-numeric input throws.
        int id = int.Parse(Request["id"] ?? "0");
        var collection = CredentialMappingController.GetClonedCachedCredentialMappings();

        if (id == 0)
        {
            foreach (CredentialMapping obj in collection.Values)
            {
                Response.Write(HttpUtility.HtmlEncode(obj).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            // Negative ids also reach this lookup.
            if (collection.ContainsKey(id))
                Response.Write(HttpUtility.HtmlEncode(collection[id]).Replace("\n", "</br>"));
            else
                Response.Write("Item not found");
        }
    }
}
