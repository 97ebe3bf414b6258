/*
 * Builds two popup forms for a helpdesk actions page: one for choosing the agent a ticket goes to,
 * and one for choosing a new ticket type. Each form comes from a build method that attaches a
 * render delegate, and the matching render method writes the HTML itself, querying the database
 * and the cached agents and ticket types as it goes. Request values steer the output: "me" decides
 * whether agent lists appear, "id" and "action" govern the subscriber choices, and "tid" picks the
 * ticket whose type and team access are checked. The constructor records the page's file
 * dependencies once, in static state shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace ASP {
    
    
    /// <summary>
    /// Page handler that combines the HelpdeskActions base page with IHttpHandler; its two forms
    /// get their content from render delegates instead of child controls.
    /// </summary>
    public class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances. It is raised once the first constructor has stored the
        /// dependency list, so later instances skip rebuilding it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list for the markup file and its code-behind. The first
        /// constructed instance fills it.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, but builds the two-entry dependency list only
        /// while the static flag is false, and then raises the flag.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public helpdesk_helpdeskactions_aspx() {
            string[] dependencies;
            // App-relative path of the markup this class serves, set on each instance.
            this.AppRelativeVirtualPath = "~/helpdesk/HelpdeskActions.aspx";
            if ((global::ASP.helpdesk_helpdeskactions_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/helpdesk/HelpdeskActions.aspx";
                dependencies[1] = "~/helpdesk/HelpdeskActions.aspx.cs";
                // Both the .aspx file and its .cs file are listed, wrapped once and stored in the
                // static field.
                global::ASP.helpdesk_helpdeskactions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.helpdesk_helpdeskactions_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the assign-ticket popup form and stores it in the frmAssignTicket field. It
        /// gives the form its id and the frmConfigPopup class and hands rendering to the delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmAssignTicket() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.frmAssignTicket = @__ctrl;
            @__ctrl.ID = "frmAssignTicket";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            // The form's output comes from the delegate, which receives the writer and the form as
            // its container.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderfrmAssignTicket));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the assign popup. Unless "me" is "1" it lists agents, with two tabs when the team
        /// list is shorter. For the assigntickets action with self-assign permission it adds
        /// subscriber choices. It always ends with three hidden inputs that carry the agent and two
        /// subscriber flags. parameterContainer is not used.
        /// </summary>
        private void @__RenderfrmAssignTicket(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n");

// True when the request has no "me" value or any value other than "1". For example, me=1 skips
// both agent lists, while me=0 or a missing me shows them.
bool allagents = Request["me"] == null || (Request["me"] != "1");
if (allagents)
{

    // Filter spliced into t1's query. Users with the all-agents permission get only the userid > 0
    // condition. Others get agents who share at least one team with the current agent, through
    // @aid. Both branches open the WHERE clause, so the template's following AND conditions attach
    // to it.
    string sql = (LS.User.Current().IsInRole(LS.Enums.Permission.ASSIGN_TICKETS_TO_ALL_AGENTS) ? "WHERE htblusers.userid > 0 " : @"INNER JOIN htblagentteam ON htblagentteam.agentid = htblagents.agentid WHERE htblagentteam.teamid IN
                                                                             (SELECT DISTINCT teamid
                                                                               FROM          htblagentteam AS htblagentteam_1
                                                                               WHERE      (agentid = @aid)) AND htblusers.userid > 0 ");

    // t1 holds the agents this user may assign to: active agents, one row per agent after
    // grouping, sorted by display name. The LEFT JOIN on tickets adds no selected columns, and the
    // GROUP BY collapses the duplicates it would produce.
    DataTable t1 = LS.DB.ExecuteDataset(string.Format(
                                       @"SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name  AS dname, htblusers.img, htblusers.username, htblusers.userdomain
                                    FROM htblagents INNER JOIN
                                                    htblusers ON htblagents.userid = htblusers.userid  LEFT OUTER JOIN
                                                    htblticket ON htblagents.agentid = htblticket.agentid {0} AND htblagents.active = 1 AND htblusers.userid > 0 GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain) AS results
                                    ORDER BY results.dname", sql),
                                       LS.DB.NewDBParameter("@aid", LS.User.Current().AgentId));

    // t2 runs the same query without the team filter, so it returns every active agent with a
    // positive user id. For a user with the all-agents permission both queries carry the same
    // conditions and return the same row count.
    DataTable t2 = LS.DB.ExecuteDataset(
                                       @"SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name  AS dname, htblusers.img, htblusers.username, htblusers.userdomain
                                    FROM htblagents INNER JOIN
                                                    htblusers ON htblagents.userid = htblusers.userid  LEFT OUTER JOIN
                                                    htblticket ON htblagents.agentid = htblticket.agentid WHERE htblagents.active = 1 AND htblusers.userid > 0 GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain) AS results
                                    ORDER BY results.dname", LS.DB.NewDBParameter("@aid", LS.User.Current().AgentId));

    // The cached agents, keyed by id, decide whether an agent gets a status dot. The
    // running-sessions dictionary from application state decides online or offline.
    Dictionary<int, LS.Models.Helpdesk.Agent> cachedagents = LS.Controllers.Helpdesk.AgentController.GetClonedCachedAgents();
    Dictionary<string, LS.Models.WebUser> loggedInUsers = (Dictionary<string, LS.Models.WebUser>) Application["runningSessions"];

    // Tabs and the team list appear only when the team list is shorter than the full list, for
    // example 4 team agents against 12 active agents. With equal counts only the full list is
    // written. In the tab markup, {0} is the path prefix and {1} and {2} are the translated tab
    // labels.
    if (t1.Rows.Count < t2.Rows.Count)
    {
        //Show agents tabs;
        __w.Write(@"
    <div class=""scanningblock"" style=""width:100%; padding: 0px;"">
        <div id=""SelectServerTab"">
                <div id=""menuheader"">
                        <div id=""selectserverd"">
                            <div style=""display: inline-block;"" id=""teamagents"" class=""selectedtab"">
                                <div style=""float: left; margin-left: 4px;"">
                                    <img src=""{0}images/tablw.png"" style=""border-bottom: 1px solid #FFFFFF;"" height=""21"" width=""3""/></div>
                                <div style=""float: left; height: 18px; background-image: url({0}images/tabbackw.png); border-bottom: 1px solid #FFFFFF; padding: 3px 5px 0px 5px;"">
                                    <a href=""#""><img src=""{0}images/group.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;{1}</a>
                                </div>
                                <div style=""float: left;"">
                                    <img src=""{0}images/tabrw.png"" style=""border-bottom: 1px solid #FFFFFF;""/></div>
                            </div>
                            <div style=""display: inline-block;"" id=""allagents"" class=""unselectedtab"">
                                <div style=""float: left; margin-left: 4px;"">
                                    <img src=""{0}images/tabl.png"" style=""border-bottom: 1px solid #cccccc;"" height=""21"" width=""3""/></div>
                                <div style=""float: left; height: 18px; background-image: url({0}images/tabback.png); border-bottom: 1px solid #cccccc; padding: 3px 5px 0px 5px;"">
                                    <a href=""#""><img src=""{0}images/agent.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;{2}</a>
                                </div>
                                <div style=""float: left;"">
                                    <img src=""{0}images/tabr.png"" style=""border-bottom: 1px solid #cccccc;""/></div>
                            </div>
                        </div>
                </div>
        </div>
    </div>
    <div id=""agentslist1"">
        <div id=""usersearch2"">
            <input id=""usertxt2"" type=""text"" />
        </div>
        <br class=""clear""/>
        <ul id=""selectagent2"">
            
            ", LS.General.PathPrefix(), LS.Tr.Do("My teams"), LS.Tr.Do("All agents"));
            
            // One list item per agent in the team list, carrying the agent id. The full-list loop
            // below repeats the same item markup, so a change to one loop usually has to be made
            // in the other as well.
            foreach (DataRow r in t1.Rows)
            {
                // The agent id is parsed from the row and looked up in the cache. An agent missing
                // from the cache yields null, which suppresses the status dot and forces isOnline
                // to false.
                var curagent = cachedagents.ContainsKey(int.Parse(r["agentid"].ToString()))
                                   ? cachedagents[int.Parse(r["agentid"].ToString())] : null;
                
                // Online means at least one running session has this agent id. All sessions are
                // scanned again for every row.
                bool isOnline = curagent != null && loggedInUsers.Values.Any(z => z.AgentId == curagent.AgentID);
                __w.Write(@"
                <li data-aid=""");
                
                // The agent id is HTML-encoded into the data-aid attribute of the list item.
                __w.Write(HttpUtility.HtmlEncode(r["agentid"]));
                
                __w.Write(@""" style=""position: relative;"">
                    <span>
                        ");
                
                // Rows with an empty img column get a thumbnail addressed by username and domain,
                // with a version string appended. Rows that have an image get one addressed by
                // display name only.
                if (r["img"].ToString() == "")
                {
                    __w.Write(@"
                            <img id=""userPicture"" class=""avatar"" src=""");
                    
                    __w.Write(LS.General.PathPrefix());
                    
                    __w.Write("Thumbnail.aspx?user=");
                    
                    // Query values are URL-encoded so names containing spaces or ampersands stay
                    // inside their own parameter.
                    __w.Write(HttpUtility.UrlEncode(r["username"].ToString()));
                    
                    __w.Write("&domain=");
                    
                    __w.Write(HttpUtility.UrlEncode(r["userdomain"].ToString()));
                    
                    __w.Write("&amp;size=25");
                    
                    // Whatever GetUserImageVersion returns is appended straight after size=25 and
                    // becomes part of the thumbnail query string.
                    __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", r["userdomain"].ToString(), r["username"].ToString()));
                    
                    __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                        ");
                    
                }
                
                else
                {
                    __w.Write("\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                    
                    __w.Write(LS.General.PathPrefix());
                    
                    __w.Write("Thumbnail.aspx?user=");
                    
                    __w.Write(HttpUtility.UrlEncode(r["dname"].ToString()));
                    
                    __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\"  width=\"25\" height=\"25\" />\n                        ");
                    
                }
                
                // The dot image name is built from the state: images/dot_green.png when online and
                // images/dot_grey.png otherwise, with a matching translated tooltip.
                if (curagent != null)
                {

                    __w.Write("\n                            <img alt=\"\" src=\"");
                    
                    __w.Write(LS.General.PathPrefix());
                    
                    __w.Write("images/dot_");
                    
                    __w.Write((isOnline ? "green" : "grey"));
                    
                    __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
                    
                    __w.Write((isOnline ? LS.Tr.Do("Online") : LS.Tr.Do("Offline")));
                    
                    __w.Write("\" width=\"9\" height=\"9\"/>\n                        ");
                    
                }
                __w.Write(@"
                    </span>
                    <span style=""position: absolute; top: 8px; left: 55px; width: 190px;"">
                        ");
                
                // The display name comes from the users table and is HTML-encoded before it is
                // written.
                __w.Write(HttpUtility.HtmlEncode(r["dname"]));
                
                __w.Write("</span><span class=\"agentassignedcount\"><b>\n                                ");
                
                // Counts this agent's tickets whose ticketstateid is not 1, using a separate
                // scalar query per row. A list of n agents therefore costs n extra database round
                // trips.
                __w.Write(LS.DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", LS.DB.NewDBParameter("@p1", r["agentid"])).ToString());
                
                __w.Write("</b>\n                    </span>\n                </li>\n            ");
                
            }
            
            __w.Write("\n        </ul>\n    </div>\n");
            
        }

        // Container for the full list. When the tab bar was written it starts hidden, so the team
        // list is the one shown first.
        __w.Write("\n    <div id=\"agentslist2\" ");

        if (t1.Rows.Count < t2.Rows.Count)
        {

            __w.Write("style=\"display: none;\"");
        }

        __w.Write(">\n        <div id=\"usersearch\">\n            <input id=\"usertxt\" type=\"text\" />\n        </div>\n        <br class=\"clear\"/>\n        <ul id=\"selectagent\">\n            ");

// Renders the same items as the team loop, but over every active agent in t2.
foreach (DataRow r in t2.Rows)
{
    var curagent = cachedagents.ContainsKey(int.Parse(r["agentid"].ToString())) ? cachedagents[int.Parse(r["agentid"].ToString())] : null;
    bool isOnline = curagent != null && loggedInUsers.Values.Any(z => z.AgentId == curagent.AgentID);


    __w.Write(@"
                <li data-aid=""");
    
    __w.Write(HttpUtility.HtmlEncode(r["agentid"]));
    
    __w.Write(@""" style=""position: relative;"">
                    <span>
                        ");
    
    if (r["img"].ToString() == "")
    {
        __w.Write(@"
                            <img id=""userPicture"" class=""avatar"" src=""");
        
        __w.Write(LS.General.PathPrefix());
        
        __w.Write("Thumbnail.aspx?user=");
        
        __w.Write(HttpUtility.UrlEncode(r["username"].ToString()));
        
        __w.Write("&domain=");
        
        __w.Write(HttpUtility.UrlEncode(r["userdomain"].ToString()));
        
        __w.Write("&amp;size=25");
        
        __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", r["userdomain"].ToString(), r["username"].ToString()));
        
        __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                        ");
        
    }
    
    else
    {
        __w.Write("\n                            <img id=\"userPicture\" src=\"");
        
        __w.Write(LS.General.PathPrefix());
        
        __w.Write("Thumbnail.aspx?user=");
        
        __w.Write(HttpUtility.UrlEncode(r["dname"].ToString()));
        
        __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\" class=\"avatar\" width=\"25\" height=\"25\" />\n                        ");
        
    }
    
    // Same status dot as in the team list, shown only for agents found in the cache.
    if (curagent != null)
    {

        __w.Write("\n                            <img alt=\"\" src=\"");
        
        __w.Write(LS.General.PathPrefix());
        
        __w.Write("images/dot_");
        
        __w.Write((isOnline ? "green" : "grey"));
        
        __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
        
        __w.Write((isOnline ? LS.Tr.Do("Online") : LS.Tr.Do("Offline")));
        
        __w.Write("\" width=\"9\" height=\"9\"/>\n                        ");
        
    }
    __w.Write(@"
                    </span>
                    <span style=""position: absolute; top: 8px; left: 55px; width: 190px;"">
                        ");
    
    __w.Write(HttpUtility.HtmlEncode(r["dname"]));
    
    __w.Write("</span><span class=\"agentassignedcount\"><b>\n                                ");
    
    // Same per-agent count of tickets whose state is not 1, again one query per row.
    __w.Write(LS.DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", LS.DB.NewDBParameter("@p1", r["agentid"])).ToString());
    
    __w.Write("</b>\n                    </span>\n                </li>\n            ");
    
} __w.Write("\n        </ul>\n    </div>\n");
    
}

// Text form of the ticket's current agent id, or "0" when no ticket id is given.
string agentid;

// The database is queried only when an id is present. The scalar result's string form is what the
// comparisons below use.
agentid = Request["id"] == null ? "0" : LS.DB.ExecuteScalar("SELECT agentid FROM htblticket WHERE ticketid = @p1", LS.DB.NewDBParameter("@p1", Request["id"])).ToString();

// The current-agent subscriber block is offered when there is no ticket, or when the ticket
// belongs to another agent. With the current agent 5, a ticket owned by 7 gives true; a ticket
// owned by 5 gives false, and so does one whose agent reads "0" or empty.
bool showSelfAssign = Request["id"] == null || (agentid != "" && agentid != "0" && agentid != LS.User.Current().AgentId.ToString());
// Subscriber choices appear only for the assigntickets action and only for users with the
// self-assign permission. Otherwise only the hidden inputs follow.
if (Request["action"] == "assigntickets" && LS.User.Current().IsInRole(LS.Enums.Permission.ASSIGN_SELF))
{

__w.Write("\n<br class=\"clear\" />\n");
// First block, labelled for setting yourself as a subscriber type. It is skipped when me is "1".
if (Request["me"] == null || (Request["me"] != "1"))
{
    __w.Write(@"
    <div style=""float: left; ");
    
    // The right border separates this block from the second one, so it is drawn only when the
    // second block will follow.
    if (showSelfAssign)
    {

        __w.Write(@"border-right: solid 1px #ccc; border-color: light-dark(#ccc, var(--global-dark-40)); ");

    }
    __w.Write(@"margin-top: 7px;
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                           margin-bottom: 3px;"">
        <p style=""margin-bottom: 0px; margin-top: 0px; margin-left: 10px; font-weight: bold;
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                      padding-right: 5px;"">
            ");
    
    __w.Write(LS.Tr.Do("Set self as subscriber type"));
    
    __w.Write(@"</p>
        <table style=""white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));"">
            <tr>
                <td title=""");
    
    __w.Write(LS.Tr.Do("Secondary agent"));
    
    __w.Write("\" style=\"");
    
    // Secondary agent is highlighted when the current agent already is the ticket's agent. Don't
    // subscribe gets the mirror test below, so exactly one of the two is preselected. With no
    // ticket id, agentid is "0", so Don't subscribe is highlighted.
    if (agentid != LS.User.Current().AgentId.ToString())
    {

        __w.Write(@"color: light-dark(var(--global-dark-100), var(--global-white-100));");
    }
    
    else
    {
        __w.Write("color: var(--global-white-100); background-color: #3399FF;");
        
    }
    // data-type values 1, 2, 3 and 0 identify the four choices. The subscriptionitempop class
    // groups this block's cells.
    __w.Write(@""" data-type=""1"" class=""subscriptionitempop"">
                    <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/agent.png\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Secondary agent"));
    
    __w.Write(@"
                </td>
            </tr>
            <tr>
                <td title=""");
    
    __w.Write(LS.Tr.Do("Limited to internal notes"));
    
    __w.Write(@""" style=""color: light-dark(var(--global-dark-100), var(--global-white-100));"" data-type=""2"" class=""subscriptionitempop"">
                    <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/note.gif\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Limited to internal notes"));
    
    __w.Write(@"
                </td>
            </tr>
            <tr>
                <td title=""");
    
    __w.Write(LS.Tr.Do("Can only view ticket"));
    
    __w.Write(@""" style=""color: light-dark(var(--global-dark-100), var(--global-white-100))"" data-type=""3"" class=""subscriptionitempop"">
                    <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/eye.png\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Can only view ticket"));
    
    __w.Write(@"
                </td>
            </tr>
            <tr>
                <td title=""");
    
    __w.Write(LS.Tr.Do("Don't subscribe"));
    
    __w.Write("\" style=\"color: ");
    
    // Mirror of the Secondary agent test: Don't subscribe is highlighted whenever the current
    // agent is not the ticket's agent.
    if (agentid == LS.User.Current().AgentId.ToString())
    {

        __w.Write(@"light-dark(var(--global-dark-100), var(--global-white-100)); ");
    }
    
    else
    {
        __w.Write("var(--global-white-100); background-color: #3399FF;");
        
    }
    __w.Write(@""" data-type=""0"" class=""subscriptionitempop"">
                    <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/delete16.png\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Don't subscribe"));
    
    __w.Write(@"
                </td>
            </tr>
        </table>
    </div>
");
    
}

// Second block, labelled "Set current agent as subscriber". Secondary agent (data-type 1) is
// always preselected here. The subscriptionitempop2 class keeps these cells apart from the first
// block's choices.
if (showSelfAssign)
{

    __w.Write(@"
<div style=""float: left; margin-top: 7px; margin-bottom: 3px;"">
    <p style=""margin-bottom: 0px; margin-top: 0px; padding-left: 5px; margin-right: 10px;
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                       font-weight: bold;"">
        ");
    
    __w.Write(LS.Tr.Do("Set current agent as subscriber"));
    
    __w.Write(@":</p>
    <table style=""white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));"">
        <tr>
            <td title=""");
    
    __w.Write(LS.Tr.Do("Secondary agent"));
    
    __w.Write(@""" data-type=""1"" class=""subscriptionitempop2"" style=""color: var(--global-white-100); background-color: #39f;"">
                <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/agent.png\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Secondary agent"));
    
    __w.Write(@"
            </td>
        </tr>
        <tr>
            <td title=""");
    
    __w.Write(LS.Tr.Do("Limited to internal notes"));
    
    __w.Write(@""" style=""color: light-dark(var(--global-dark-100), var(--global-white-100));"" data-type=""2"" class=""subscriptionitempop2"">
                <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/note.gif\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Limited to internal notes"));
    
    __w.Write(@"
            </td>
        </tr>
        <tr>
            <td title=""");
    
    __w.Write(LS.Tr.Do("Can only view ticket"));
    
    __w.Write(@""" style=""color: light-dark(var(--global-dark-100), var(--global-white-100));"" data-type=""3"" class=""subscriptionitempop2"">
                <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/eye.png\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Can only view ticket"));
    
    __w.Write(@"
            </td>
        </tr>
        <tr>
            <td title=""");
    
    __w.Write(LS.Tr.Do("Don't subscribe"));
    
    __w.Write(@""" style=""color: light-dark(var(--global-dark-100), var(--global-white-100));"" data-type=""0"" class=""subscriptionitempop2"">
                <img align=""absbottom"" alt="""" src=""");
    
    __w.Write(LS.General.PathPrefix());
    
    __w.Write("images/delete16.png\" width=\"16\" height=\"16\" />&nbsp;");
    
    __w.Write(LS.Tr.Do("Don't subscribe"));
    
    __w.Write(@"
            </td>
        </tr>
    </table>
</div>
");
    
}
}
// Hidden agentid input. It is written without a value unless the branch below fills in the current
// user's agent id.
__w.Write("\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" ");

if (Request["me"] != null || Request["me"] == "1")
{

    __w.Write("value=\"");
    
    __w.Write(LS.User.Current().AgentId);
    
    __w.Write("\"");
    
}

__w.Write("/>\n<input type=\"hidden\" id=\"subscr\" name=\"subscr\" value=\"");

// subscr is 1 when the current user is the ticket's agent, which matches the Secondary agent
// preselection in the first block.
__w.Write(agentid == LS.User.Current().AgentId.ToString() ? "1" : "0");

__w.Write("\" />\n<input type=\"hidden\" id=\"subscr2\" name=\"subscr2\" value=\"");

// subscr2 is 1 when showSelfAssign holds, which matches the preselected Secondary agent in the
// second block.
__w.Write(showSelfAssign ? "1" : "0");

__w.Write("\" />\n");

        }
        /// <summary>
        /// Creates the change-type popup as a multipart POST form in the frmConfigPopup class,
        /// capped at 500px height. It stores the form in frmchangetypes and hands rendering to the
        /// delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmchangetypes() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.frmchangetypes = @__ctrl;
            @__ctrl.ID = "frmchangetypes";
            // Multipart encoding lets the form post file content along with its fields.
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-height: 500px;");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderfrmchangetypes));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the ticket type picker followed by three option checkboxes. Their visibility and
        /// default state depend on a team access check and two permissions. parameterContainer is
        /// not used.
        /// </summary>
        private void @__Renderfrmchangetypes(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n");

// Checks whether the current agent has webroleid 2 in any team. With a tid, only teams linked to
// that ticket count: tid=42 joins htblticketteam and requires ticketid 42. Without a tid, both the
// join and the ticket condition are left out.
string sql = "SELECT webroleid FROM htblagentteam " + (Request["tid"] == null ? "" : "INNER JOIN htblticketteam ON htblticketteam.teamid = htblagentteam.teamid ") +
             "WHERE webroleid = 2 AND agentid = @agentId" + (Request["tid"] == null ? "" : " AND htblticketteam.ticketid = @ticketId");
// @ticketId is always supplied, falling back to "0", although only the tid form of the query
// refers to it. Any returned row counts as team access in every check below.
DataTable accessMatrix = LS.DB.ExecuteDataset(sql, 
    LS.DB.NewDBParameter("@agentId", LS.User.Current().AgentId),
    LS.DB.NewDBParameter("@ticketId", Request["tid"] ?? "0"));

// Cached ticket types, keyed by type id.
var types =
                LS.Controllers.Helpdesk.TicketTypeController.GetClonedCachedTicketTypes();

// Sorts by the name in the user's language when a translation exists, and by the default Name
// otherwise. It then rebuilds the dictionary in that order for the loop below.
types = types.OrderBy(kvp => kvp.Value.NameTranslations.ContainsKey(LS.User.Current().Lang) ? kvp.Value.NameTranslations[LS.User.Current().Lang] : kvp.Value.Name).ToDictionary(x => x.Key, x => x.Value);
__w.Write("\n<p style=\"margin-top: -10px; margin-bottom: 5px; font-weight: bold;\">");

__w.Write(LS.Tr.Do("Select new ticket type"));

__w.Write(":</p>\n");
// Stays 0 when there is no tid.
int tickettypeid = 0;
if (Request["tid"] != null)
{
    try
    {
        // Any exception from the lookup or from parsing its string form is caught, which leaves
        // tickettypeid at 0.
        tickettypeid = int.Parse(LS.DB.ExecuteScalar("SELECT tickettypeid FROM htblticket WHERE ticketid =  @p1", LS.DB.NewDBParameter("@p1", Request["tid"])).ToString());
    }
    catch { }
}
__w.Write("\n<dl id=\"ttype\" style=\"overflow-y: auto; max-height: ");

// The list is 315px tall when the team access check returned rows and 365px otherwise.
__w.Write(accessMatrix.Rows.Count > 0 ? 315 : 365);

__w.Write("px;\">\n    ");

// Disabled types are skipped. Each shown entry carries its id in data-tid.
foreach (var t in types.Values)
{
    if (t.Enabled)
    {

        __w.Write("\n            <dd ");
        
        // Marks the ticket's current type. When tickettypeid is 0, nothing is marked unless some
        // type has id 0.
        if (t.TicketTypeID == tickettypeid)
        {

            __w.Write("class=\"selectedteam\"");
        }
        
        __w.Write(" data-tid=\"");
        
        __w.Write(HttpUtility.HtmlEncode(t.TicketTypeID));
        
        __w.Write("\" style=\"margin-bottom: 4px; cursor: pointer; padding: 3px;\">\n            <img alt=\"\" src=\"");
        
        __w.Write(LS.General.PathPrefix());
        
        __w.Write("helpdesk/icons/");
        
        // The type's icon file name is HTML-encoded and placed under helpdesk/icons/.
        __w.Write(HttpUtility.HtmlEncode(t.Icon));
        
        __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\" />&nbsp;");
        
        // The name in the user's language, with its first letter upper-cased by UCaseFirst, then
        // HTML-encoded.
        __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(t.GetNameTranslation(LS.User.Current().Lang))));
        
        __w.Write("\n            </dd>\n        ");
        
    }
}

__w.Write("\n</dl>\n<br />\n<table style=\"margin-top: -15px;\">\n    <tr ");

// Each option row is hidden unless the agent has team access or the matching permission. Its
// checkbox is checked under the same condition, so any visible row starts checked. This row and
// its checkbox depend on the adjust-source-table permission.
if (accessMatrix.Rows.Count == 0 && !LS.User.Current().IsInRole(LS.Enums.Permission.CHANGE_TICKET_TYPE_ADJUST_SOURCE_TABLE))
{

    __w.Write("style=\"display: none;\"");
}

__w.Write(">\n        <td>\n            <label>\n                <input type=\"checkbox\" ");

if (accessMatrix.Rows.Count > 0 || LS.User.Current().IsInRole(LS.Enums.Permission.CHANGE_TICKET_TYPE_ADJUST_SOURCE_TABLE))
{
    
    __w.Write("checked=\"checked\" ");
    
}

__w.Write(" id=\"adjustteam\"\n                    name=\"adjustteam\" />");

__w.Write(LS.Tr.Do("Adjust agent team accordingly"));

__w.Write("</label>\n        </td>\n    </tr>\n    <tr ");

// The SLA row is hidden unless there is team access or the SLA recalculation permission.
if (accessMatrix.Rows.Count == 0 && !LS.User.Current().IsInRole(LS.Enums.Permission.CHANGE_TICKET_TYPE_RECALCULATE_SLA))
{

    __w.Write("style=\"display: none;\"");
}

__w.Write(">\n        <td>\n            <label>\n                <input type=\"checkbox\" ");

if (accessMatrix.Rows.Count > 0 || LS.User.Current().IsInRole(LS.Enums.Permission.CHANGE_TICKET_TYPE_RECALCULATE_SLA))
{
    
    __w.Write("checked=\"checked\" ");
    
}

__w.Write(" id=\"recalculatesla\"\n                    name=\"recalculatesla\" />");

__w.Write(LS.Tr.Do("Recalculate SLA"));

__w.Write("</label>\n        </td>\n    </tr>\n    <tr ");

// The now-date row uses the same SLA permission test as the row above, so the two rows always show
// or hide together.
if (accessMatrix.Rows.Count == 0 && !LS.User.Current().IsInRole(LS.Enums.Permission.CHANGE_TICKET_TYPE_RECALCULATE_SLA))
{

    __w.Write("style=\"display: none;\"");
}

__w.Write(">\n        <td>\n            <label>\n                <input type=\"checkbox\" ");

if (accessMatrix.Rows.Count > 0 | LS.User.Current().IsInRole(LS.Enums.Permission.CHANGE_TICKET_TYPE_RECALCULATE_SLA))
{
    
    __w.Write("checked=\"checked\" ");
    
}

__w.Write(" id=\"nowdate\"\n                    name=\"nowdate\" />");

__w.Write(LS.Tr.Do("Use now as start date"));

// The hidden typeid input starts empty; nothing in this render method fills it.
__w.Write("</label>\n        </td>\n    </tr>\n</table>\n<input type=\"hidden\" id=\"typeid\" name=\"typeid\" />\n");

        }
    }
}
