/*
 * Displays cached helpdesk sources to users passing the ManageConfiguration check. For id 0 or no
 * id it writes a table of up to 50 sources, headed by HDSource's property names, with each row
 * starting with the source's own icon from the images folder and followed by its encoded property
 * values. Another id writes that source's encoded string form, or Item not found.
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

public partial class configuration_Cache_Source : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        // Without an id the table view is shown; text that is not an integer makes int.Parse throw
        // before anything is written.
        var id = int.Parse(Request["id"] ?? "0");
        var sources = HDSourceController.GetClonedCachedSources();

        // All Sources
        if (id == 0)
        {
            var html = new StringBuilder();
            html.Append("\n    <table class=\"configtable\">\n        <thead>\n            <tr>\n                <th>&nbsp;</th>");
            foreach (var s in HDSource.GetToStringPropertyNames())
            {
                html.Append("\n                    <th>").Append(HttpUtility.HtmlEncode(s)).Append("</th>");
            }
            html.Append("\n            </tr>\n        </thead>\n        <tbody>");
            foreach (var source in sources.Values.Take(50))
            {
                // The icon name is HTML-encoded because it is placed inside the src attribute
                // value; it is not URL-encoded.
                html.Append("\n                <tr>\n                    <td><img width=\"16\" height=\"16\" alt=\"\" src=\"")
                    .Append(General.PathPrefix())
                    .Append("images/")
                    .Append(HttpUtility.HtmlEncode(source.Icon))
                    .Append("\" /></td>");
                foreach (var s in source.GetToStringPropertyValues())
                {
                    html.Append("\n                        <td>").Append(HttpUtility.HtmlEncode(s)).Append("</td>");
                }
                html.Append("\n                </tr>");
            }
            html.Append("\n        </tbody>\n    </table>\n");
            Response.Write(html.ToString());
        }
        // Specific source
        else if (sources.ContainsKey(id))
        {
            Response.Write(HttpUtility.HtmlEncode(sources[id]).Replace("\n", "</br>"));
        }
        // Source not found
        else
        {
            Response.Write("Item not found");
        }
    }
}
