using System.Collections.Generic;
using System.Data;
using LS;
using LS.Controllers;
using LS.Models;

/// <summary>Code-behind of the users, roles and teams page (~/configuration/HelpdeskUsers/Default.aspx, part 023): the
/// helpdesk teams with their ticket types (htblteams, tblitemteams, htbltickettypes), the user roles (tsysroles with
/// their Windows groups) and the 5.x web roles. The users list itself is CurrentUsers.aspx, executed by the markup.</summary>
public class configuration_HelpdeskUsers_Default : System.Web.UI.Page
{
    /// <summary>One row per team and ticket type (teamid, teamname, color, typename), the rows of a team adjacent.</summary>
    public DataTable DsTeams;
    public Dictionary<int, WebRole> DsRoles;
    /// <summary>The web roles of version 5.x; this schema keeps none, so the table is empty.</summary>
    public DataTable OldWebroles = new DataTable();
    /// <summary>Whether the demo tickets are still there; the schema marks no ticket as demo data, so false.</summary>
    public bool hasdemotickets;
    /// <summary>Whether the console is linked with a cloud site; nothing here links it, so false.</summary>
    public bool HasCloudConfiguration;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        DsTeams = DB.ExecuteDataset(@"SELECT htblteams.teamid, htblteams.teamname, htblteams.color, htbltickettypes.typename
            FROM htblteams LEFT JOIN tblitemteams ON tblitemteams.itemteamid = htblteams.teamid
            LEFT JOIN htbltickettypes ON htbltickettypes.tickettypeid = tblitemteams.itemid
            ORDER BY htblteams.teamname, htblteams.teamid, htbltickettypes.typename");
        DsRoles = WebroleController.GetCachedWebRoles();
    }
}
