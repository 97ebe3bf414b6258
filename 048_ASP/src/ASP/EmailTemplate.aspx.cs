/*
 * Shows cached helpdesk email templates to configuration viewers in one of three forms. With id 0
 * or absent it writes a table of at most 50 templates with an event icon. A non-zero id with
 * full=1 gives a two-column table, one row per property name from
 * HDEmailTemplate.GetToStringPropertyNames. A non-zero id without full=1 prints the template's
 * encoded text with newlines as break tags. Unknown ids print "Item not found".
 */
using System;
using System.Linq;
using System.Web;
using LS.Controllers;
using LS.Enums;
using LS.Models.Helpdesk;
using LS;

namespace ASP
{
    public class configuration_cache_emailtemplate_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LS.User.Current().CheckRoleRedirect(Permission.VIEW_CONFIGURATION);
            int id = int.Parse(Request["id"] ?? "0");

            var items = HDEmailTemplateController.GetClonedCachedTemplates();

            if (id == 0)
            {
                Response.Write("<table class=\"configtable\">");

                Response.Write("<thead><tr>");

                Response.Write("<th>&nbsp;</th>");

                foreach (string name in HDEmailTemplate.GetToStringPropertyNames())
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
                    // Only the exact string "1" selects the property table; "true", "yes" or a
                    // missing value fall through to the plain text view.
                    if(Request["full"] == "1")
                    {
                        Response.Write("<table style=\"width:100%;\">");
                        foreach (string name in HDEmailTemplate.GetToStringPropertyNames())
                        {
                            // Each named property is read by reflection from the template's
                            // runtime type and turned into text by General.SQLGetString before
                            // encoding. A name with no matching public property would make
                            // GetProperty return null and the GetValue call throw.
                            Response.Write("<tr><th>" + HttpUtility.HtmlEncode(name) + "</th><td>" + HttpUtility.HtmlEncode(General.SQLGetString(items[id].GetType().GetProperty(name).GetValue(items[id], null))) + "</td></tr>");
                        }
                        Response.Write("</table>");

                    }
                    else
                    {
                        Response.Write(HttpUtility.HtmlEncode(items[id]).Replace("\n", "</br>"));
                    }
                }
                else
                {
                    Response.Write("Item not found");
                }
            }
        }

    }
}
