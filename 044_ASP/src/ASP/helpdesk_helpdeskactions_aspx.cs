/*
 * Builds the ticket-assignment popup as a server form that writes its markup by hand instead of
 * using child controls. The builder creates the form, stores it in the page field and hands
 * rendering to __RenderfrmAssignTicket. That method reads the request values "me", "id" and
 * "action", queries the database for agent lists and for the ticket's current agent, and writes
 * agent lists, subscription tables and hidden inputs. RenderAgentListItem and
 * RenderSubscriptionOption each emit one repeated piece of that markup. Online status comes from
 * the cached agents and the application-wide "runningSessions" dictionary, and a second builder
 * sets up the change-types form the same way.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models;
using LS.Models.Helpdesk;

namespace ASP
{
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, IHttpHandler
    {
        /// <summary>
        /// Opening of the agent list query, which joins agents to their user rows and left-joins
        /// their tickets. Callers append a WHERE clause, optionally preceded by a team join, and
        /// then AgentQueryEnd; its GROUP BY collapses the per-ticket rows so each agent appears
        /// once.
        /// </summary>
        private const string AgentQueryStart =
            "SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name  AS dname, htblusers.img, htblusers.username, htblusers.userdomain\n" +
            "FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid  LEFT OUTER JOIN\n" +
            "htblticket ON htblagents.agentid = htblticket.agentid ";

        /// <summary>
        /// Closes the derived table opened in AgentQueryStart and sorts by display name.
        /// RenderAgentListItem reads the columns agentid, dname, img, username and userdomain by
        /// name, so they must stay in the select list.
        /// </summary>
        private const string AgentQueryEnd =
            " GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain) AS results\n" +
            "ORDER BY results.dname";

        /// <summary>
        /// Inline style for an option that is not highlighted; light-dark uses the first colour in
        /// a light scheme and the second in a dark one.
        /// </summary>
        private const string TextColor = "color: light-dark(var(--global-dark-100), var(--global-white-100));";

        /// <summary>
        /// Static, so it is shared by every instance of the page class: the first constructor call
        /// fills __fileDependencies and sets this flag, and later instances reuse the stored value.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;

        public helpdesk_helpdeskactions_aspx()
        {
            AppRelativeVirtualPath = "~/helpdesk/HelpdeskActions.aspx";
            if (!__initialized)
            {
                // Records the markup file and its code-behind as the page's file dependencies.
                __fileDependencies = GetWrappedFileDependencies(new[] { "~/helpdesk/HelpdeskActions.aspx", "~/helpdesk/HelpdeskActions.aspx.cs" });
                __initialized = true;
            }
        }

        private static HtmlForm CreateHtmlForm()
        {
            // When an object activator is registered, the form comes from it; the cast requires
            // that it returns an HtmlForm. Otherwise a plain HtmlForm is constructed.
            if (HttpRuntime.WebObjectActivator != null)
            {
                return (HtmlForm)HttpRuntime.WebObjectActivator.GetService(typeof(HtmlForm));
            }
            return new HtmlForm();
        }

        private static string Translate(string text)
        {
            // Asks for the Html translation encoding, and every caller writes the result straight
            // into element text or attribute values.
            return LS.Tr.Do(text, LS.Tr.TranslationEncoding.Html);
        }

        private HtmlForm __BuildControlfrmAssignTicket()
        {
            // Assigns the page field before setting the ID, class and render delegate, so the
            // field and the returned control are the same object.
            HtmlForm form = CreateHtmlForm();
            frmAssignTicket = form;
            form.ID = "frmAssignTicket";
            ((IAttributeAccessor)form).SetAttribute("class", "frmConfigPopup");
            form.SetRenderMethodDelegate(__RenderfrmAssignTicket);
            return form;
        }

        private void __RenderfrmAssignTicket(HtmlTextWriter writer, Control container)
        {
            writer.Write("\n");
            // The agent pickers are left out when "me" is "1"; in that mode the hidden agentid
            // input below is prefilled with the current agent instead.
            if (Request["me"] == null || Request["me"] != "1")
            {
                // Users with ViewAllAgents get every agent. Everyone else gets only agents who
                // share at least one team with the current agent, whose id is bound to @aid.
                string agentFilter = LS.User.Current().IsInRole(Permission.ViewAllAgents)
                    ? "WHERE htblusers.userid > 0 "
                    : "INNER JOIN htblagentteam ON htblagentteam.agentid = htblagents.agentid WHERE htblagentteam.teamid IN\n" +
                      "(SELECT DISTINCT teamid FROM htblagentteam AS htblagentteam_1 WHERE (agentid = @aid)) AND htblusers.userid > 0 ";
                // The appended text keeps only active agents with a positive user id, the same
                // conditions the all-agents query uses.
                DataTable teamAgents = LS.DB.ExecuteDataset(
                    AgentQueryStart + agentFilter + " AND htblagents.active = 1 AND htblusers.userid > 0" + AgentQueryEnd,
                    new IDbDataParameter[] { LS.DB.NewDBParameter("@aid", LS.User.Current().AgentId) });
                // The full list of active agents, which fills the All agents list.
                DataTable allAgents = LS.DB.ExecuteDataset(
                    AgentQueryStart + "WHERE htblagents.active = 1 AND htblusers.userid > 0" + AgentQueryEnd,
                    new IDbDataParameter[] { LS.DB.NewDBParameter("@aid", LS.User.Current().AgentId) });
                // The cached agents decide whether a status dot is drawn for a row, and the
                // running sessions decide whether it shows online or offline.
                Dictionary<int, Agent> cachedAgents = AgentController.GetClonedCachedAgents();
                Dictionary<string, WebUser> runningSessions = (Dictionary<string, WebUser>)Application["runningSessions"];
                // The tabs appear only when the team list is shorter than the full list. With 4
                // team agents out of 10, both tabs are drawn. A ViewAllAgents user's filter
                // matches every active agent, so 10 of 10 shows only the full list.
                bool showTeamTab = teamAgents.Rows.Count < allAgents.Rows.Count;
                string prefix = LS.General.PathPrefix();

                if (showTeamTab)
                {
                    // Tab strip in which "My teams" is written as the selected tab with
                    // white-bordered images, and "All agents" as unselected with grey borders.
                    writer.Write("\n    <div class=\"scanningblock\" style=\"width:100%; padding: 0px;\">\n        <div id=\"SelectServerTab\">\n                <div id=\"menuheader\">\n                        <div id=\"selectserverd\">\n");
                    writer.Write("                            <div style=\"display: inline-block;\" id=\"teamagents\" class=\"selectedtab\">\n");
                    writer.Write("                                <div style=\"float: left; margin-left: 4px;\">\n                                    <img src=\"" + prefix + "images/tablw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" height=\"21\" width=\"3\"/></div>\n");
                    writer.Write("                                <div style=\"float: left; height: 18px; background-image: url(" + prefix + "images/tabbackw.png); border-bottom: 1px solid #FFFFFF; padding: 3px 5px 0px 5px;\">\n");
                    writer.Write("                                    <a href=\"#\"><img src=\"" + prefix + "images/group.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;" + Translate("My teams") + "</a>\n                                </div>\n");
                    writer.Write("                                <div style=\"float: left;\">\n                                    <img src=\"" + prefix + "images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\"/></div>\n                            </div>\n");
                    writer.Write("                            <div style=\"display: inline-block;\" id=\"allagents\" class=\"unselectedtab\">\n");
                    writer.Write("                                <div style=\"float: left; margin-left: 4px;\">\n                                    <img src=\"" + prefix + "images/tabl.png\" style=\"border-bottom: 1px solid #cccccc;\" height=\"21\" width=\"3\"/></div>\n");
                    writer.Write("                                <div style=\"float: left; height: 18px; background-image: url(" + prefix + "images/tabback.png); border-bottom: 1px solid #cccccc; padding: 3px 5px 0px 5px;\">\n");
                    writer.Write("                                    <a href=\"#\"><img src=\"" + prefix + "images/agent.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;" + Translate("All agents") + "</a>\n                                </div>\n");
                    writer.Write("                                <div style=\"float: left;\">\n                                    <img src=\"" + prefix + "images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\"/></div>\n                            </div>\n");
                    writer.Write("                        </div>\n                </div>\n        </div>\n    </div>\n");
                    // The team list uses its own ids (usertxt2, selectagent2), so it does not
                    // clash with the all-agents list written next.
                    writer.Write("    <div id=\"agentslist1\">\n        <div id=\"usersearch2\">\n            <input id=\"usertxt2\" type=\"text\" />\n        </div>\n        <br class=\"clear\"/>\n        <ul id=\"selectagent2\">\n            ");
                    foreach (DataRow row in teamAgents.Rows)
                    {
                        RenderAgentListItem(writer, row, cachedAgents, runningSessions);
                    }
                    writer.Write("\n        </ul>\n    </div>\n");
                }

                // The all-agents list is always written, but it is hidden when the team tab
                // exists, so the team list is the one first visible.
                writer.Write("\n    <div id=\"agentslist2\" ");
                if (showTeamTab)
                {
                    writer.Write("style=\"display: none;\"");
                }
                writer.Write(">\n        <div id=\"usersearch\">\n            <input id=\"usertxt\" type=\"text\" />\n        </div>\n        <br class=\"clear\"/>\n        <ul id=\"selectagent\">\n            ");
                foreach (DataRow row in allAgents.Rows)
                {
                    RenderAgentListItem(writer, row, cachedAgents, runningSessions);
                }
                writer.Write("\n        </ul>\n    </div>\n");
            }

            // The ticket's current agent id as text, or "0" when no ticket id is given. An
            // unassigned ticket may also yield "" or "0", and both are treated the same below.
            string ticketAgentId = Request["id"] == null
                ? "0"
                : LS.DB.ExecuteScalar("SELECT agentid FROM htblticket WHERE ticketid = @p1", new IDbDataParameter[] { LS.DB.NewDBParameter("@p1", Request["id"]) }).ToString();
            string currentAgentId = LS.User.Current().AgentId.ToString();
            // && binds tighter than ||, so this is true when no ticket id is given, or when the
            // ticket has a real agent other than the current user. With current agent 5, a ticket
            // agent of 7 gives true, and 5, 0 or empty gives false.
            bool otherAgentAssigned = Request["id"] == null || ticketAgentId != "" && ticketAgentId != "0" && ticketAgentId != currentAgentId;

            // The subscription tables are written only for the assigntickets action and only for
            // users allowed to edit ticket subscriptions.
            if (Request["action"] == "assigntickets" && LS.User.Current().IsInRole(Permission.EditTicketSubscriptions))
            {
                writer.Write("\n<br class=\"clear\" />\n");
                if (Request["me"] == null || Request["me"] != "1")
                {
                    // The right border separates this table from the second one, so it is added
                    // only when the second table will also be written.
                    writer.Write("\n    <div style=\"float: left; ");
                    if (otherAgentAssigned)
                    {
                        writer.Write("border-right: solid 1px #ccc; border-color: light-dark(#ccc, var(--global-dark-40)); ");
                    }
                    writer.Write("margin-top: 7px;\n margin-bottom: 3px;\">\n");
                    writer.Write("        <p style=\"margin-bottom: 0px; margin-top: 0px; margin-left: 10px; font-weight: bold;\n padding-right: 5px;\">\n            ");
                    writer.Write(Translate("Set self as subscriber type"));
                    writer.Write("</p>\n        <table style=\"white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));\">");
                    // The data-type values are 1, 2, 3 and 0. "Secondary agent" is highlighted
                    // when the current user does not own the ticket, and "Don't subscribe" is
                    // highlighted when they do.
                    RenderSubscriptionOption(writer, "Secondary agent",
                        ticketAgentId != currentAgentId ? TextColor : "color: var(--global-white-100); background-color: #3399FF;",
                        1, "subscriptionitempop", "agent.png");
                    RenderSubscriptionOption(writer, "Limited to internal notes", TextColor, 2, "subscriptionitempop", "note.gif");
                    RenderSubscriptionOption(writer, "Can only view ticket", "color: light-dark(var(--global-dark-100), var(--global-white-100))", 3, "subscriptionitempop", "eye.png");
                    RenderSubscriptionOption(writer, "Don't subscribe",
                        "color: " + (ticketAgentId == currentAgentId ? "light-dark(var(--global-dark-100), var(--global-white-100)); " : "var(--global-white-100); background-color: #3399FF;"),
                        0, "subscriptionitempop", "delete16.png");
                    writer.Write("\n        </table>\n    </div>\n");
                }
                // The second table uses the subscriptionitempop2 class so its choices can be told
                // apart from the first table's. Its Secondary agent row is always highlighted.
                if (otherAgentAssigned)
                {
                    writer.Write("\n<div style=\"float: left; margin-top: 7px; margin-bottom: 3px;\">\n");
                    writer.Write("    <p style=\"margin-bottom: 0px; margin-top: 0px; padding-left: 5px; margin-right: 10px;\n font-weight: bold;\">\n        ");
                    writer.Write(Translate("Set current agent as subscriber"));
                    writer.Write(":</p>\n    <table style=\"white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));\">");
                    RenderSubscriptionOption(writer, "Secondary agent", "color: var(--global-white-100); background-color: #39f;", 1, "subscriptionitempop2", "agent.png");
                    RenderSubscriptionOption(writer, "Limited to internal notes", TextColor, 2, "subscriptionitempop2", "note.gif");
                    RenderSubscriptionOption(writer, "Can only view ticket", TextColor, 3, "subscriptionitempop2", "eye.png");
                    RenderSubscriptionOption(writer, "Don't subscribe", TextColor, 0, "subscriptionitempop2", "delete16.png");
                    writer.Write("\n    </table>\n</div>\n");
                }
            }

            // In "me" mode agentid carries the current agent's id; in all other cases it is
            // written with no value attribute.
            writer.Write("\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" ");
            if (Request["me"] != null && Request["me"] == "1")
            {
                writer.Write("value=\"");
                writer.Write(LS.User.Current().AgentId);
                writer.Write("\"");
            }
            writer.Write("/>\n<input type=\"hidden\" id=\"subscr\" name=\"subscr\" value=\"");
            // subscr is "1" only when the current user already owns the ticket, and subscr2
            // mirrors otherAgentAssigned. These match the rows highlighted by default above.
            writer.Write(ticketAgentId == currentAgentId ? "1" : "0");
            writer.Write("\" />\n<input type=\"hidden\" id=\"subscr2\" name=\"subscr2\" value=\"");
            writer.Write(otherAgentAssigned ? "1" : "0");
            writer.Write("\" />\n");
        }

        /// <summary>
        /// Writes one list item per agent row, holding the agent id in data-aid, an avatar, an
        /// optional status dot, the escaped display name and a ticket count.
        /// </summary>
        private static void RenderAgentListItem(HtmlTextWriter writer, DataRow row, Dictionary<int, Agent> cachedAgents, Dictionary<string, WebUser> runningSessions)
        {
            string prefix = LS.General.PathPrefix();
            // An agent missing from the cache yields null, which hides the status dot and skips
            // the session scan.
            int agentId = int.Parse(row["agentid"].ToString());
            Agent agent = cachedAgents.ContainsKey(agentId) ? cachedAgents[agentId] : null;
            // An agent counts as online when any running session carries its agent id; this is
            // checked only for cached agents.
            bool isOnline = agent != null && runningSessions.Values.Any(session => session.AgentId == agent.AgentID);

            writer.Write("\n                <li data-aid=\"");
            writer.Write(HttpUtility.HtmlEncode(row["agentid"]));
            writer.Write("\" style=\"position: relative;\">\n                    <span>\n                        ");
            // With an empty img column, the avatar URL is built from the URL-encoded username and
            // domain plus a version suffix from GetUserImageVersion. Otherwise it is built from
            // the display name with no version.
            if (row["img"].ToString() == "")
            {
                writer.Write("\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                writer.Write(prefix);
                writer.Write("Thumbnail.aspx?user=");
                writer.Write(HttpUtility.UrlEncode(row["username"].ToString()));
                writer.Write("&domain=");
                writer.Write(HttpUtility.UrlEncode(row["userdomain"].ToString()));
                writer.Write("&amp;size=25");
                writer.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", row["userdomain"].ToString(), row["username"].ToString()));
                writer.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                        ");
            }
            else
            {
                writer.Write("\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                writer.Write(prefix);
                writer.Write("Thumbnail.aspx?user=");
                writer.Write(HttpUtility.UrlEncode(row["dname"].ToString()));
                writer.Write("&amp;size=25\" alt=\"\" hspace=\"6\"  width=\"25\" height=\"25\" />\n                        ");
            }
            if (agent != null)
            {
                writer.Write("\n                            <img alt=\"\" src=\"");
                writer.Write(prefix);
                writer.Write("images/dot_");
                writer.Write(isOnline ? "green" : "grey");
                writer.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
                writer.Write(isOnline ? Translate("Online") : Translate("Offline"));
                writer.Write("\" width=\"9\" height=\"9\"/>\n                        ");
            }
            writer.Write("\n                    </span>\n                    <span style=\"position: absolute; top: 8px; left: 55px; width: 190px;\">\n                        ");
            writer.Write(HttpUtility.HtmlEncode(row["dname"]));
            writer.Write("</span><span class=\"agentassignedcount\"><b>\n                                ");
            // Counts the agent's tickets whose ticketstateid is not 1. The query runs once per
            // list item, so an agent who appears in both lists is counted twice per render.
            writer.Write(LS.DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", new IDbDataParameter[] { LS.DB.NewDBParameter("@p1", row["agentid"]) }).ToString());
            writer.Write("</b>\n                    </span>\n                </li>\n            ");
        }

        /// <summary>
        /// The title is translated once and used both as the tooltip and as the label. data-type
        /// carries the subscription type number, and style, cssClass and icon are written as given,
        /// so callers pass fixed strings.
        /// </summary>
        private static void RenderSubscriptionOption(HtmlTextWriter writer, string title, string style, int type, string cssClass, string icon)
        {
            string text = Translate(title);
            writer.Write("\n            <tr>\n                <td title=\"");
            writer.Write(text);
            writer.Write("\" style=\"");
            writer.Write(style);
            writer.Write("\" data-type=\"");
            writer.Write(type);
            writer.Write("\" class=\"");
            writer.Write(cssClass);
            writer.Write("\">\n                    <img align=\"absbottom\" alt=\"\" src=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("images/");
            writer.Write(icon);
            writer.Write("\" width=\"16\" height=\"16\" />&nbsp;");
            writer.Write(text);
            writer.Write("\n                </td>\n            </tr>");
        }

        private HtmlForm __BuildControlfrmchangetypes()
        {
            // Sets up the change-types popup: it posts as multipart form data, its height is
            // capped at 500px by an inline style, and its markup comes from
            // __Renderfrmchangetypes.
            HtmlForm form = CreateHtmlForm();
            frmchangetypes = form;
            form.ID = "frmchangetypes";
            form.Method = "post";
            form.Enctype = "multipart/form-data";
            ((IAttributeAccessor)form).SetAttribute("class", "frmConfigPopup");
            ((IAttributeAccessor)form).SetAttribute("style", "max-height: 500px;");
            form.SetRenderMethodDelegate(__Renderfrmchangetypes);
            return form;
        }
    }
}
