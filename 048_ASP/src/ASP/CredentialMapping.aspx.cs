/*
 * Displays cached credential mappings from LS.Controllers.Helpdesk.CredentialMappingController to
 * configuration viewers. An id of 0 or none renders a configtable, capped at 50 rows, with an
 * event icon cell and the mapping's property values in each row. Any other id writes the matching
 * mapping's HTML-encoded text with each newline replaced by a break tag, or "Item not found".
 */
using System;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.Helpdesk;
using LS.Models.Alerting;

namespace ASP
{
    public class configuration_cache_credentialmapping_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LS.User.Current().CheckRoleRedirect(Permission.VIEW_CONFIGURATION);
            int id = int.Parse(Request["id"] ?? "0");

            // The collection is read once, and whichever branch runs uses that same result.
            var items = LS.Controllers.Helpdesk.CredentialMappingController.GetClonedCachedCredentialMappings();

            if (id == 0)
            {
                Response.Write("<table class=\"configtable\">");

                Response.Write("<thead><tr>");

                Response.Write("<th>&nbsp;</th>");

                foreach (string name in CredentialMapping.GetToStringPropertyNames())
                {
                    Response.Write("<th>" + HttpUtility.HtmlEncode(name) + "</th>");
                }

                Response.Write("</tr></thead>");

                Response.Write("<tbody>");
                foreach (var item in items.Values.Take(50))
                {
                    Response.Write("<tr>");

                    Response.Write("<td><img width=\"16\" height=\"16\" alt=\"\" src=\""
                        + LS.General.PathPrefix() + "images/"
                        + "event" + ".png"
                        + "\" /></td>");

                    foreach (string value in item.GetToStringPropertyValues())
                    {
                        // Every value is HTML-encoded before it goes into a cell, so angle
                        // brackets in a mapping's data show as text.
                        Response.Write("<td>" + HttpUtility.HtmlEncode(value) + "</td>");
                    }

                    Response.Write("</tr>");
                }
                Response.Write("</tbody>");

                Response.Write("</table>");

            }
            else
            {
                if (items.ContainsKey(id))
                {
                    // The lookup uses the same parsed id as the branch test, so a negative id like
                    // -3 reaches the not-found text unless such a key exists.
                    Response.Write(HttpUtility.HtmlEncode(items[id]).Replace("\n", "</br>"));
                }
                else
                {
                    Response.Write("Item not found");
                }
            }
        }

    }
}
