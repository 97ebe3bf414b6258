/*
 * Serves one page of helpdesk users as an HTML table, built from request parameters. The filter
 * parameters become parameterised WHERE clauses on a joined users/agents/roles query. The matching
 * rows are then sorted and paged in memory. Team names and colours come from a second query and
 * are matched to each agent row. TeamList is also public, so another handler can redraw a single
 * Teams cell the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using LS;
using LS.Controllers;

/// <summary>The users list of the users, roles and teams page (~/configuration/HelpdeskUsers/CurrentUsers.aspx), which
/// Default.aspx executes in-process and its script reloads into #agentholder: the helpdesk users (htblusers) with their
/// agent rows (htblagents) and teams (htblagentteam, htblteams), 100 a page (page), sorted by the column index sort in
/// order asc|desc, filtered by name, email, username, role, team, active and function (1 all, 2 agents, 3 users with a
/// role, 4 normal users). Beside the table stand the counts that the script reads: #countagents (the users that match),
/// #activeagents (active agents), #agentlicenses (the licensed agents) and #awaitingapprovalhidden.</summary>
public class configuration_HelpdeskUsers_CurrentUsers : System.Web.UI.Page
{
    /// <summary>
    /// Rows per page. Page n (counted from 0) skips n * 100 rows; for example, page=2 shows the
    /// 201st to 300th match.
    /// </summary>
    private const int PageSize = 100;
    // What each column (the index of its header) sorts by.
    private static readonly string[] SortColumns = { "displayname", "userid", "displayname", "email", "username", "rolename", "displayname", "active" };

    /// <summary>
    /// Only the string built here is written; base.Render is not called, so the page's own markup
    /// never reaches the response.
    /// </summary>
    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
        // A missing request parameter reads as "", so every test below compares against "" and
        // never meets null.
        string P(string name) => Request[name] ?? "";
        var where = new List<string>();
        var parameters = new List<IDbDataParameter>();
        // Adds a substring match for a non-empty parameter, e.g. name=ann becomes LIKE '%ann%'.
        // The value goes in as a parameter and is never spliced into the SQL.
        void Like(string column, string name)
        {
            if (P(name) == "") return;
            where.Add(column + " LIKE @" + name);
            parameters.Add(DB.NewDBParameter("@" + name, "%" + P(name) + "%"));
        }
        // Matches the same COALESCE expression that is selected as displayname, so the name filter
        // tests the name that is shown.
        Like("COALESCE(htblusers.displayname, htblusers.name, htblusers.username)", "name");
        Like("htblusers.email", "email");
        Like("htblusers.username", "username");
        if (P("role") != "") { where.Add("htblusers.roleid = @role"); parameters.Add(DB.NewDBParameter("@role", P("role"))); }
        if (P("team") != "")
        {
            where.Add("htblagents.agentid IN (SELECT agentid FROM htblagentteam WHERE teamid = @team)");
            parameters.Add(DB.NewDBParameter("@team", P("team")));
        }
        // These tests are on htblagents.active, which is NULL for users who are not agents, so
        // either value also drops all non-agents.
        if (P("active") == "1") where.Add("htblagents.active = 1");
        if (P("active") == "0") where.Add("htblagents.active = 0");
        // Values other than 2, 3 and 4 (including 1 and "") add no clause and list everyone.
        switch (P("function"))
        {
            case "2": where.Add("htblagents.agentid IS NOT NULL"); break;
            case "3": where.Add("htblusers.roleid IS NOT NULL"); break;
            case "4": where.Add("htblagents.agentid IS NULL AND htblusers.roleid IS NULL"); break;
        }

        // All clauses are joined with AND. With no filters there is no WHERE, and every user is
        // fetched, since paging happens in memory.
        DataTable users = DB.ExecuteDataset(@"SELECT htblusers.userid, COALESCE(htblusers.displayname, htblusers.name, htblusers.username) AS displayname,
            htblusers.email, htblusers.username, htblusers.userdomain, htblusers.roleid, tsysroles.name AS rolename, htblagents.agentid, htblagents.active
            FROM htblusers LEFT JOIN htblagents ON htblagents.userid = htblusers.userid
            LEFT JOIN tsysroles ON tsysroles.roleid = htblusers.roleid" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : ""),
            parameters.ToArray());
        DataTable teams = DB.ExecuteDataset(@"SELECT htblagentteam.agentid, htblteams.teamid, htblteams.teamname, htblteams.color
            FROM htblagentteam INNER JOIN htblteams ON htblteams.teamid = htblagentteam.teamid ORDER BY htblteams.teamname");
        // Counts all active agents in the table, not only those matching the filters.
        object activeagents = DB.ExecuteScalar("SELECT COUNT(agentid) FROM htblagents WHERE active = 1");
        var license = (License)CacheController.GetFromCache(LS.Enums.CacheItem.License);
        var roles = WebroleController.GetCachedWebRoles();

        int sort; int.TryParse(P("sort"), out sort);
        // A sort value that is missing, not a number or out of range becomes 0, which sorts by
        // displayname.
        string column = SortColumns[sort >= 0 && sort < SortColumns.Length ? sort : 0];
        Func<DataRow, string> key = r => r[column] == DBNull.Value ? "" : r[column].ToString();
        IEnumerable<DataRow> rows = users.Rows.Cast<DataRow>();
        // Ids are compared as integers so that 9 sorts before 10. Every other column is compared
        // as text, ignoring case, with DBNull treated as "".
        rows = column == "userid"
            ? (P("order") == "desc" ? rows.OrderByDescending(r => Convert.ToInt32(r["userid"])) : rows.OrderBy(r => Convert.ToInt32(r["userid"])))
            : (P("order") == "desc" ? rows.OrderByDescending(key, StringComparer.OrdinalIgnoreCase) : rows.OrderBy(key, StringComparer.OrdinalIgnoreCase));
        // A failed parse leaves page at 0, and a negative page is clamped to 0.
        int page; int.TryParse(P("page"), out page);
        var shown = rows.Skip(Math.Max(page, 0) * PageSize).Take(PageSize).ToList();

        // Encodes any value for HTML, with DBNull shown as empty text.
        string H(object value) => HttpUtility.HtmlEncode(value == DBNull.Value ? "" : Convert.ToString(value));
        string prefix = General.PathPrefix();
        var sb = new StringBuilder();
        // This is the number of all matching users, not just the up to 100 shown on this page.
        sb.Append("<span id=\"countagents\" style=\"display: none;\">").Append(users.Rows.Count).Append("</span>");
        sb.Append("<span id=\"activeagents\" style=\"display: none;\">").Append(activeagents).Append("</span>");
        // A missing cached licence reports 0 licensed agents.
        sb.Append("<span id=\"agentlicenses\" style=\"display: none;\">").Append(license == null ? 0 : license.LicensedAgents).Append("</span>");
        sb.Append("<div id=\"awaitingapprovalhidden\" style=\"display: none;\"></div>");
        sb.Append("<table class=\"configtable standardTable\" id=\"tblusers\"><thead><tr>");
        foreach (var title in new[] { "&nbsp;", "Id", "Name", "E-mail", "Username", "Role", "Teams", "Active" })
            sb.Append("<th class=\"agentsort\">").Append(title).Append("</th>");
        sb.Append("<th width=\"16\">&nbsp;</th></tr><tr>");
        sb.Append("<th></th><th></th>");
        sb.Append("<th><input type=\"text\" class=\"filtercol\" id=\"namefilter\" value=\"").Append(H(P("name"))).Append("\"/></th>");
        sb.Append("<th><input type=\"text\" class=\"filtercol\" id=\"emailfilter\" value=\"").Append(H(P("email"))).Append("\"/></th>");
        sb.Append("<th><input type=\"text\" class=\"filtercol\" id=\"usernamefilter\" value=\"").Append(H(P("username"))).Append("\"/></th>");
        sb.Append("<th><select class=\"selectfilter\" id=\"permissionfilter\"><option value=\"\"></option>");
        foreach (var role in roles.Values)
            sb.Append("<option value=\"").Append(role.RoleID).Append("\"").Append(P("role") == role.RoleID.ToString() ? " selected" : "")
              .Append(">").Append(H(role.Name)).Append("</option>");
        sb.Append("</select></th><th><select class=\"selectfilter\" id=\"teamfilter\"><option value=\"\"></option>");
        // The team filter lists every team, including teams that no agent belongs to, so it uses
        // its own query instead of the teams table above.
        foreach (DataRow team in DB.ExecuteDataset("SELECT teamid, teamname FROM htblteams ORDER BY teamname").Rows)
            sb.Append("<option value=\"").Append(H(team["teamid"])).Append("\"").Append(P("team") == team["teamid"].ToString() ? " selected" : "")
              .Append(">").Append(H(team["teamname"])).Append("</option>");
        sb.Append("</select></th><th><select class=\"selectfilter\" id=\"activefilter\"><option value=\"\"></option>")
          .Append("<option value=\"1\"").Append(P("active") == "1" ? " selected" : "").Append(">Yes</option>")
          .Append("<option value=\"0\"").Append(P("active") == "0" ? " selected" : "").Append(">No</option></select></th><th></th></tr></thead><tbody>");

        foreach (DataRow row in shown)
        {
            // A user counts as an agent when the left join found an htblagents row. A non-agent is
            // never active and never gets the inactive-row class.
            bool agent = row["agentid"] != DBNull.Value;
            bool active = agent && Convert.ToBoolean(row["active"]);
            string uid = H(row["userid"]);
            sb.Append("<tr").Append(agent && !active ? " class=\"inactiveAgentRow\"" : "").Append(">");
            sb.Append("<td><img src=\"").Append(prefix).Append(agent ? "images/user_suit.png" : "images/user.png").Append("\" width=\"16\" height=\"16\"/></td>");
            sb.Append("<td class=\"lock\" axis=\"userid\">").Append(uid).Append("</td>");
            sb.Append("<td class=\"lock uname\"><a href=\"").Append(prefix).Append("hduser.aspx?uid=").Append(uid)
              .Append("\" class=\"popup clientname\" rel=\"hdu||").Append(uid).Append("\">").Append(H(row["displayname"])).Append("</a></td>");
            sb.Append("<td class=\"lock\">").Append(H(row["email"])).Append("</td>");
            sb.Append("<td class=\"lock\">").Append(row["userdomain"] == DBNull.Value || row["userdomain"].ToString() == "" ? "" : H(row["userdomain"]) + "\\")
              .Append(H(row["username"])).Append("</td>");
            sb.Append("<td class=\"lock\"><select class=\"permissionselect\"><option value=\"\"></option>");
            foreach (var role in roles.Values)
                sb.Append("<option value=\"").Append(role.RoleID).Append("\"").Append(row["roleid"].ToString() == role.RoleID.ToString() ? " selected" : "")
                  .Append(">").Append(H(role.Name)).Append("</option>");
            sb.Append("</select></td><td class=\"lock\">");
            if (agent)
            {
                // The agent id is converted to an integer before it is put into the DataTable
                // filter expression, so the expression stays a plain number comparison.
                sb.Append("<a href=\"#\" class=\"changeteams\">").Append(TeamList(teams.Select("agentid = " + Convert.ToInt32(row["agentid"])))).Append("</a>");
            }
            sb.Append("</td><td class=\"lock\">");
            if (agent) sb.Append("<input type=\"checkbox\" class=\"agentactivity\" data-id=\"").Append(H(row["agentid"])).Append("\"").Append(active ? " checked" : "").Append("/>");
            // The promote link shows the change it would make: agents get the normal-user icon and
            // title, and other users get the agent icon.
            sb.Append("</td><td class=\"lock\"><a href=\"#\" class=\"promote\" data-agent=\"").Append(agent ? 1 : 0).Append("\" title=\"")
              .Append(agent ? "Make normal user" : "Make agent").Append("\"><img src=\"").Append(prefix).Append("images/")
              .Append(agent ? "user.png" : "user_suit.png").Append("\" width=\"16\" height=\"16\"/></a></td></tr>");
        }
        // The empty row that the config-table script copies for an added user; the page counts it out (rows - 1).
        sb.Append("<tr class=\"dummy\"><td></td><td class=\"lock\" axis=\"userid\"></td><td class=\"lock uname\"></td><td class=\"lock\"></td><td class=\"lock\"></td>")
          .Append("<td class=\"lock\"></td><td class=\"lock\"></td><td class=\"lock\"></td><td class=\"lock\"></td></tr></tbody></table>");
        writer.Write(sb.ToString());
    }

    /// <summary>An agent's teams (teamname, color) as the Teams cell lists them, each name in its colour.</summary>
    public static string TeamList(IEnumerable<DataRow> teams)
    {
        // Both the colour and the name are HTML-encoded before they go into the style and text. No
        // rows yield an empty "<ul></ul>".
        return "<ul>" + string.Concat(teams.Select(team => "<li><span style=\"color: " + HttpUtility.HtmlEncode(team["color"].ToString()) + ";\">" +
            HttpUtility.HtmlEncode(team["teamname"].ToString()) + "</span></li>")) + "</ul>";
    }
}
