/*
 * Shows cached ticket types to users passing the ManageConfiguration check. With id 0 or no id it
 * builds an HTML table of up to 50 types: TicketType's property names form the header, and each
 * row starts with the type's icon from the helpdesk icons folder followed by its encoded property
 * values. Another id writes that type's encoded string form, or Item not found.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;

using LS;
using LS.Enums;
using LS.Enums.Product;
using LS.Models;
using LS.Models.Helpdesk;

using LS.Controllers.Helpdesk;

public partial class configuration_Cache_TicketType : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        var id = int.Parse(Request["id"] ?? "0");
        var ticketTypes = TicketTypeController.GetClonedCachedTicketTypes();
        
        // All ticket types
        if (id == 0)
        {
            var html = new StringBuilder();
            // The leading empty header cell stands above the icon column.
            html.Append("\n    <table class=\"configtable\">\n        <thead>\n            <tr>\n                <th>&nbsp;</th>");
            foreach (var s in TicketType.GetToStringPropertyNames())
            {
                html.Append("\n                    <th>").Append(HttpUtility.HtmlEncode(s)).Append("</th>");
            }
            html.Append("\n            </tr>\n        </thead>\n        <tbody>");
            foreach (var tt in ticketTypes.Values.Take(50))
            {
                // Icon is HTML-encoded because it lands inside the src attribute value.
                html.Append("\n                <tr>\n                    <td><img width=\"16\" height=\"16\" alt=\"\" src=\"")
                    .Append(General.PathPrefix())
                    .Append("helpdesk/icons/")
                    .Append(HttpUtility.HtmlEncode(tt.Icon))
                    .Append("\" /></td>");
                // Cells line up with headers by position alone, so values and names must share
                // order and count.
                foreach (var s in tt.GetToStringPropertyValues())
                {
                    html.Append("\n                        <td>").Append(HttpUtility.HtmlEncode(s)).Append("</td>");
                }
                html.Append("\n                </tr>");
            }
            html.Append("\n        </tbody>\n    </table>\n");
            Response.Write(html.ToString());
        }
        // Specific ticket type
        else if (ticketTypes.ContainsKey(id))
        {
            Response.Write(HttpUtility.HtmlEncode(ticketTypes[id]).Replace("\n", "</br>"));
        }
        // TicketType not found
        else
        {
            Response.Write("Item not found");
        }
    }
}
