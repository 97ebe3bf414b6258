/*
 * Outputs cached email templates as escaped text. Without an id, or with id 0, each template is
 * written, followed by a separator. A nonzero id writes just that template or "Item not found".
 */
using System;
using System.Web;
using System.Web.UI;

using LS.Controllers;
using LS.Models.Helpdesk;

public partial class Cache_EmailTemplate : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // An absent id reads as "0"; text that is not an integer throws.
        int id = int.Parse(Request["id"] ?? "0");
        var colection = EmailTemplateController.GetClonedCachedEmailTemplates();

        if (id == 0)
        {
            foreach (EmailTemplate item in colection.Values)
            {
                // The encoded ToString result gets its newlines replaced with break tags.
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
