/*
 * Writes cached teams as HTML-encoded text for users passing the ManageConfiguration check; id 0
 * or no id lists up to 50 teams divided by a line of underscores, another id prints just that
 * team, and an unknown id prints Item not found.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

using LS;
using LS.Enums;
using LS.Enums.Product;
using LS.Models;
using LS.Models.Helpdesk;

using LS.Controllers.Helpdesk;

public partial class configuration_Cache_Team : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.ManageConfiguration);

        var id = int.Parse(Request["id"] ?? "0");
        var teams = TeamController.GetClonedCachedTeams();
        
        // All teams
        if (id == 0)
        {
            foreach (var t in teams.Values.Take(50))
            {
                // Encoding runs before newlines become break tags, which keeps the tags as markup.
                Response.Write(HttpUtility.HtmlEncode(t).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        // Specific team
        else if(teams.ContainsKey(id))
        {
            Response.Write(HttpUtility.HtmlEncode(teams[id]).Replace("\n", "</br>"));
        }
        // Team not found
        else
        {
            Response.Write("Item not found");
        }
    }
}
