/*
 * Shows cached helpdesk custom fields for users with the configuration-view permission. Without a
 * non-zero id it builds a table of up to 50 fields, headed by
 * HDCustomField.GetToStringPropertyNames. With one it writes the matching field's encoded text or
 * "Item not found". Rather than using a fixed icon, each row reads its icon name from the field's
 * own ImageClass property.
 */
using System;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Models.Alerting;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

namespace ASP
{
    public class configuration_cache_customfield_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LS.User.Current().CheckRoleRedirect(Permission.VIEW_CONFIGURATION);
            int id = int.Parse(Request["id"] ?? "0");

            var items = HDCustomFieldController.GetClonedCachedCustomFields();

            if (id == 0)
            {
                Response.Write("<table class=\"configtable\">");

                Response.Write("<thead><tr>");

                Response.Write("<th>&nbsp;</th>");

                foreach (string name in HDCustomField.GetToStringPropertyNames())
                {
                    Response.Write("<th>" + HttpUtility.HtmlEncode(name) + "</th>");
                }

                Response.Write("</tr></thead>");

                Response.Write("<tbody>");
                foreach (var item in items.Values.Take(50))
                {
                    Response.Write("<tr>");

                    // The icon name comes by reflection: GetProperty("ImageClass") must find a
                    // public property on the item's runtime type, or GetValue is called on null
                    // and throws. The value then passes through General.SQLGetString, and its
                    // result is placed between "images/" and ".png".
                    Response.Write("<td><img width=\"16\" height=\"16\" alt=\"\" src=\""
                        + LS.General.PathPrefix() + "images/"
                        + General.SQLGetString(item.GetType().GetProperty("ImageClass").GetValue(item, null)) + ".png"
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
