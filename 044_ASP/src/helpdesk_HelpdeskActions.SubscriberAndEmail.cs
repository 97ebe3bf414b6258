/*
 * Renders the markup for the helpdesk actions page's popup forms: an agent picker for adding
 * ticket subscribers, an email and language form, a ticket-number prompt and a template selector.
 * Each builder method creates an HtmlForm, sets its post and multipart options and CSS class, and
 * attaches a render delegate. When the form renders, the matching __Render method writes its inner
 * HTML straight to the writer. The render methods read the current user, caches, session,
 * application state and the database while they write, so their output depends on request-time
 * state rather than on child controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using LS;
using LS.Controllers;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;
using LS.WS;

public partial class helpdesk_HelpdeskActions
{
    /// <summary>
    /// Writes the subscriber picker. It runs two agent queries. One is limited to agents who share
    /// a team with the current agent, unless the user has the UnAssignedAgent permission. The other
    /// covers every active agent. A "My teams" tab and list appear only when the team query returns
    /// fewer rows than the full query. The "All agents" list is always written, but it is hidden
    /// whenever the team tabs are shown and the user lacks UnAssignedAgent. Each row shows an
    /// avatar, an online dot for cached agents, the name and an open-ticket count.
    /// </summary>
    protected void __RenderfrmSelectSubscriber(HtmlTextWriter __w, Control parameterContainer)
    {
        __w.Write("\n");
        // Non-UnAssignedAgent users get an INNER JOIN on htblagentteam plus a subquery on their
        // own agent id (@aid), which keeps only agents in at least one of their teams.
        // UnAssignedAgent users get only the userid > 0 filter, so the first query then matches
        // the full list. The fragment ends with a trailing space and is followed by " AND ...", so
        // it must keep ending in a WHERE condition.
        var whereClause = LS.User.Current().IsInRole(Permission.UnAssignedAgent) ? "WHERE htblusers.userid > 0 " : @"INNER JOIN htblagentteam ON htblagentteam.agentid = htblagents.agentid WHERE htblagentteam.teamid IN
                                                                                  (SELECT DISTINCT teamid
                                                                                    FROM          htblagentteam AS htblagentteam_1
                                                                                    WHERE      (agentid = @aid)) AND htblusers.userid > 0 ";
        // The @aid parameter is always supplied, even when the chosen WHERE fragment does not
        // reference it. The GROUP BY over the selected columns, together with DISTINCT, collapses
        // the duplicate rows that the LEFT OUTER JOIN to htblticket produces for agents with
        // several tickets.
        var dtx = DB.ExecuteDataset(@"SELECT DISTINCT htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain FROM htblagents INNER JOIN
                                                    htblusers ON htblagents.userid = htblusers.userid LEFT OUTER JOIN
                                                    htblticket ON htblagents.agentid = htblticket.agentid " + whereClause + @" AND htblagents.active = 1 AND htblusers.userid > 0 GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain ORDER BY htblusers.name ASC", DB.NewDBParameter("@aid", LS.User.Current().AgentId));
        // Same column list, joins and ordering as the team query, but with no team filter.
        // Comparing the two row counts decides whether the team tab is worth showing.
        var dt = DB.ExecuteDataset(@"SELECT DISTINCT htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain FROM htblagents INNER JOIN
                                                    htblusers ON htblagents.userid = htblusers.userid LEFT OUTER JOIN
                                                    htblticket ON htblagents.agentid = htblticket.agentid WHERE htblagents.active = 1 AND htblusers.userid > 0 GROUP BY htblagents.agentid, htblusers.name, htblusers.img, htblusers.username, htblusers.userdomain ORDER BY htblusers.name ASC");

        // Cached agents keyed by integer agent id. An agent missing from this dictionary still
        // gets a row, but no online/offline dot.
        var agents = AgentController.GetClonedCachedAgents();
        // Application-wide map of running sessions. An agent counts as online when any session's
        // AgentId equals the agent's id.
        var sessions = (Dictionary<string, LS.Models.WebUser>)Application["runningSessions"];

        // Example: if the current agent's teams hold 4 of 10 active agents, 4 < 10, so both tabs
        // and the "My teams" list are written. If the counts are equal, only the all-agents list
        // appears.
        if (dtx.Rows.Count < dt.Rows.Count)
        {
            __w.Write("\n    <div class=\"scanningblock\" style=\"width:100%; padding: 0px;\">\n        <div id=\"SelectServerTab\" style=\"margin-left: -9px; margin-top: 0px;width:100%\">\n            <div class=\"menubar\" style=\"margin-left: 6px; position: relative; height: 30px;\">\n                <div id=\"menuheader\">\n                    <div>\n                        <div id=\"selectserverd\" style=\"float: left;\">\n                            <div style=\"width: 2px; float: left;\">\n                            </div>\n                            <div style=\"float: left; margin-bottom: 2px;\" id=\"myteamstab\" class=\"selectedtab\">\n                                <div style=\"float: left; margin-left: 4px;\">\n                                    <img src=\"");
            __w.Write(General.PathPrefix());
            __w.Write("images/tablw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" height=\"21\"\n                                        width=\"3\"></div>\n                                <div style=\"float: left; height: 18px; background-image: url(");
            __w.Write(General.PathPrefix());
            __w.Write("images/tabbackw.png);\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                     border-bottom: 1px solid #FFFFFF; padding: 3px 5px 0px 5px;\">\n                                    <a href=\"#\">");
            __w.Write(Tr.Do("My teams"));
            __w.Write("</a>\n                                </div>\n                                <div style=\"float: left;\">\n                                    <img src=\"");
            __w.Write(General.PathPrefix());
            __w.Write("images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\"></div>\n                            </div>\n                            <div style=\"float: left; margin-bottom: 2px;\" id=\"allagentstab\" class=\"unselectedtab\">\n                                <div style=\"float: left; margin-left: 4px;\">\n                                    <img src=\"");
            __w.Write(General.PathPrefix());
            __w.Write("images/tabl.png\" style=\"border-bottom: 1px solid #cccccc;\" height=\"21\"\n                                        width=\"3\"></div>\n                                <div style=\"float: left; height: 18px; background-image: url(");
            __w.Write(General.PathPrefix());
            __w.Write("images/tabback.png);\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                            border-bottom: 1px solid #cccccc; padding: 3px 5px 0px 5px;\">\n                                    <a href=\"#\">");
            __w.Write(Tr.Do("All agents"));
            __w.Write("</a>\n                                </div>\n                                <div style=\"float: left;\">\n                                    <img src=\"");
            __w.Write(General.PathPrefix());
            __w.Write("images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\"></div>\n                            </div>\n                        </div>\n                    </div>\n                    <div class=\"clearall\">\n                    </div>\n                </div>\n            </div>\n        </div>\n    </div>\n    <br class=\"clear\"/>\n    <br />\n\n    <div id=\"myteamsselect\">\n        <div id=\"usersearch2\">\n            <input id=\"usertxt2\" type=\"text\"/>\n        </div>\n        <dl id=\"selectsub2\">\n            ");
            // Same row markup as the all-agents loop further down. A change to one usually needs
            // the same change in the other, or the two lists will look different.
            foreach (DataRow agent in dtx.Rows)
            {
                // The agentid column is parsed to int so it can be used as the cache key. The
                // parse runs twice, once for ContainsKey and once for the lookup.
                var curagent = agents.ContainsKey(int.Parse(agent["agentid"].ToString())) ? agents[int.Parse(agent["agentid"].ToString())] : null;
                // The short-circuit means `sessions` is only scanned for agents found in the
                // cache.
                var any = curagent != null && sessions.Values.Any(z => z.AgentId == curagent.AgentID);

                __w.Write("\n                <dd data-aid=\"");
                // data-aid carries the agent id that the page script reads when a row is picked.
                __w.Write(HttpUtility.HtmlEncode(agent["agentid"]));
                __w.Write("\" style=\"position: relative;\">\n                     <span>\n                        ");
                // An empty img column selects the thumbnail by username and domain, with a version
                // suffix appended. Otherwise the thumbnail is requested by display name, without a
                // domain or version.
                if (agent["img"].ToString() == "")
                {
                    __w.Write("\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
                    __w.Write(General.PathPrefix());
                    __w.Write("Thumbnail.aspx?user=");
                    __w.Write(HttpUtility.UrlEncode(agent["username"].ToString()));
                    __w.Write("&domain=");
                    __w.Write(HttpUtility.UrlEncode(agent["userdomain"].ToString()));
                    __w.Write("&amp;size=25");
                    // GetUserImageVersion's result is appended directly after the size parameter,
                    // so it must already be in query-string form.
                    __w.Write(HelpdeskActions.GetUserImageVersion("", agent["userdomain"].ToString(), agent["username"].ToString()));
                    __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                        ");
                }
                else
                {
                    __w.Write("\n                            <img id=\"userPicture\" src=\"");
                    __w.Write(General.PathPrefix());
                    __w.Write("Thumbnail.aspx?user=");
                    __w.Write(HttpUtility.UrlEncode(agent["name"].ToString()));
                    __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\" class=\"avatar\" width=\"25\" height=\"25\" />\n                        ");
                }
                // The status dot is drawn only for cached agents. Green with an "Online" title
                // when a matching session exists, grey with "Offline" otherwise.
                if (curagent != null)
                {
                    __w.Write("\n                            <img alt=\"\" src=\"");
                    __w.Write(General.PathPrefix());
                    __w.Write("images/dot_");
                    __w.Write(any ? "green" : "grey");
                    __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
                    __w.Write(any ? Tr.Do("Online") : Tr.Do("Offline"));
                    __w.Write("\" width=\"9\" height=\"9\"/>\n                        ");
                }
                __w.Write("\n                    </span>\n                    <span style=\"position: absolute; top: 8px; left: 70px; width: 175px;\">\n                        ");
                __w.Write(HttpUtility.HtmlEncode(agent["name"]));
                __w.Write("</span><span class=\"agentassignedcount\"><b>\n                                ");
                // One scalar query per row counts tickets assigned to this agent whose
                // ticketstateid is not 1. The count is written as plain text inside the bold span.
                __w.Write(DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", DB.NewDBParameter("@p1", agent["agentid"])).ToString());
                __w.Write("</b>\n                    </span>\n                </dd>\n            ");
            }
            __w.Write("\n        </dl>\n    </div>\n");
        }
        __w.Write("\n<div id=\"allagentsselect\" style=\"");
        // The display:none style is added only when the user lacks UnAssignedAgent and the team
        // list is shorter. That way the "My teams" list starts visible and the "All agents" list
        // starts hidden.
        if (!(LS.User.Current().IsInRole(Permission.UnAssignedAgent)) && dtx.Rows.Count < dt.Rows.Count)
        {
            __w.Write("display: none;");
        }
        __w.Write("\">\n    <div id=\"usersearch\">\n        <input id=\"usertxt\" type=\"text\"/>\n    </div>\n    <dl id=\"selectsub\">\n        ");
        // Every active agent appears here, in name order, with the same avatar, status dot and
        // ticket-count markup as the team list.
        foreach (DataRow agent in dt.Rows)
        {
            // Int parse of agentid for the cache lookup. A null result suppresses the status dot
            // below.
            var curagent = agents.ContainsKey(int.Parse(agent["agentid"].ToString())) ? agents[int.Parse(agent["agentid"].ToString())] : null;
            var any = curagent != null && sessions.Values.Any(z => z.AgentId == curagent.AgentID);

            __w.Write("\n            <dd data-aid=\"");
            __w.Write(HttpUtility.HtmlEncode(agent["agentid"]));
            __w.Write("\" style=\"position: relative;\">\n                <span>\n                    ");
            // Avatar choice: an empty img column uses username plus domain and a version suffix; a
            // stored image uses the display name.
            if (agent["img"].ToString() == "")
            {
                __w.Write("\n                        <img id=\"userPicture\" class=\"avatar\" src=\"");
                __w.Write(General.PathPrefix());
                __w.Write("Thumbnail.aspx?user=");
                __w.Write(HttpUtility.UrlEncode(agent["username"].ToString()));
                __w.Write("&domain=");
                __w.Write(HttpUtility.UrlEncode(agent["userdomain"].ToString()));
                __w.Write("&amp;size=25");
                __w.Write(HelpdeskActions.GetUserImageVersion("", agent["userdomain"].ToString(), agent["username"].ToString()));
                __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                    ");
            }
            else
            {
                __w.Write("\n                        <img id=\"userPicture\" src=\"");
                __w.Write(General.PathPrefix());
                __w.Write("Thumbnail.aspx?user=");
                __w.Write(HttpUtility.UrlEncode(agent["name"].ToString()));
                __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\" class=\"avatar\" width=\"25\" height=\"25\" />\n                    ");
            }
            // Online state comes from the application session map computed above. Agents missing
            // from the cache get no dot at all.
            if (curagent != null)
            {
                __w.Write("\n                        <img alt=\"\" src=\"");
                __w.Write(General.PathPrefix());
                __w.Write("images/dot_");
                __w.Write(any ? "green" : "grey");
                __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
                __w.Write(any ? Tr.Do("Online") : Tr.Do("Offline"));
                __w.Write("\" width=\"9\" height=\"9\"/>\n                    ");
            }
            __w.Write("\n                </span>\n                <span style=\"position: absolute; top: 8px; left: 70px; width: 175px;\">\n                    ");
            __w.Write(HttpUtility.HtmlEncode(agent["name"]));
            __w.Write("</span><span class=\"agentassignedcount\"><b>\n                            ");
            // Open-ticket count for this row. It excludes ticketstateid 1 and is fetched with a
            // separate query for each agent.
            __w.Write(DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", DB.NewDBParameter("@p1", agent["agentid"])).ToString());
            __w.Write("</b>\n                </span>\n            </dd>\n        ");
        }
        // The subscription-type table offers three choices, identified by data-type 1 (secondary
        // agent), 2 (internal notes only) and 3 (view only). Only the first cell is styled as
        // highlighted in the markup.
        __w.Write("\n    </dl>   \n</div>\n<div style=\"margin-top: 7px; margin-bottom: 3px; float: left;\">\n    <table style=\"white-space: nowrap; margin-left: 25px; background-color: light-dark(var(--global-white-100), var(--global-dark-50));\">\n        <tr>\n            <td title=\"");
        __w.Write(Tr.Do("Secondary agent"));
        __w.Write("\" data-type=\"1\" class=\"subscriptionitempop\" style=\"color: var(--global-white-100); background-color: #39f;\">\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/agent.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Secondary agent"));
        __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td title=\"");
        __w.Write(Tr.Do("Limited to internal notes"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-type=\"2\" class=\"subscriptionitempop\">\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/note.gif\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Limited to internal notes"));
        __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td title=\"");
        __w.Write(Tr.Do("Can only view ticket"));
        __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-type=\"3\" class=\"subscriptionitempop\">\n                <img align=\"absbottom\" alt=\"\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/eye.png\" width=\"16\" height=\"16\" />&nbsp;");
        __w.Write(Tr.Do("Can only view ticket"));
        // The hidden agentid starts empty and subscr starts at 1, which matches the data-type of
        // the highlighted "Secondary agent" cell. Both are posted with the surrounding form.
        __w.Write("\n            </td>\n        </tr>\n    </table>\n</div>\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" />\n<input type=\"hidden\" id=\"subscr\" name=\"subscr\" value=\"1\" />\n");
    }

    /// <summary>
    /// Creates the email form. It resolves the HtmlForm from the runtime's WebObjectActivator when
    /// one is configured, and otherwise constructs it directly. It stores the form in the
    /// submitemailfrm field and sets its ID, post method, popup class and multipart encoding. It
    /// then hands rendering to __Rendersubmitemailfrm.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected global::System.Web.UI.HtmlControls.HtmlForm __BuildControlsubmitemailfrm()
    {
        global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
#line 1 "HelpdeskActions.aspx"
        if (global::System.Web.HttpRuntime.WebObjectActivator != null)
        {
#line default
#line hidden
            __ctrl = (global::System.Web.UI.HtmlControls.HtmlForm)global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm));
#line 1 "HelpdeskActions.aspx"
        }
        else
        {
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
        }
#line default
#line hidden
#line 1 "HelpdeskActions.aspx"
        this.submitemailfrm = __ctrl;
#line default
#line hidden
#line 1 "HelpdeskActions.aspx"
        __ctrl.ID = "submitemailfrm";
#line default
#line hidden
            __ctrl.Method = "post";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "frmConfigPopup");
            __ctrl.Enctype = "multipart/form-data";
            // Because of the render delegate, the form's body comes from __Rendersubmitemailfrm
            // rather than from child controls.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Rendersubmitemailfrm));
            return __ctrl;
    }

    /// <summary>
    /// Writes a greeting with the HTML-encoded display name of the current user, an email input
    /// marked "email required", and a language dropdown. The dropdown lists only enabled cached
    /// languages, with the default language preselected.
    /// </summary>
    protected void __Rendersubmitemailfrm(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
    {
        __w.Write("\n<table>\n    <tr>\n        <td colspan=\"3\">\n            <span>\n                ");
        __w.Write(Tr.Do("Welcome"));
        __w.Write("\n                ");
        __w.Write(HttpUtility.HtmlEncode(LS.User.Current().Displayname));
        __w.Write(".</span><br />\n            <span>\n                ");
        __w.Write(Tr.Do("Before you can proceed we need to know a few things of you"));
        __w.Write(".</span>\n        </td>\n    </tr>\n    <tr>\n        <td colspan=\"3\">\n            <div class=\"lijntje\" style=\"margin: 10px 0\">\n            </div>\n        </td>\n    </tr>\n    <tr>\n        <td style=\"padding-right: 50px;\">\n            <span>\n                ");
        __w.Write(Tr.Do("Email"));
        __w.Write("</span>\n        </td>\n        <td colspan=\"2\">\n            <input id=\"email\" name=\"email\" class=\"email required\" type=\"text\" style=\"width: 300px;\"\n                autocomplete=\"off\" />\n        </td>\n    </tr>\n    <tr>\n        <td>\n        </td>\n    </tr>\n    <tr>       \n        <td>\n            ");
        __w.Write(Tr.Do("Language"));
        __w.Write("\n        </td>\n        <td>\n            <select id=\"language\" name=\"language\">                \n                ");
        // The default language is compared by Code, not by Id, when deciding which option gets
        // selected="selected".
        var defaultlang = TranslationController.GetDefaultLanguage();
        // The cache entry is cast to a dictionary of language models keyed by int. Disabled
        // languages are filtered out, so a default language that is disabled leaves no option
        // selected.
        foreach (var lang in ((Dictionary<int, LS.Models.LanguageModel>)CacheController.GetFromCache(CacheItem.Languages)).Where(x => x.Value.Enabled))
        {
            __w.Write("\n                <option value=\"");
            // The option value is the language Id, so the posted "language" field carries an id
            // rather than a code.
            __w.Write(lang.Value.Id);
            __w.Write("\" ");
            if (lang.Value.Code == defaultlang.Code)
            {
                __w.Write("selected=\"selected\"\n                    ");
            }
            __w.Write(">\n                    ");
            __w.Write(lang.Value.Name);
            __w.Write("</option>\n                ");
        }
        __w.Write("\n            </select>\n        </td>\n    </tr>\n</table>\n");
    }

    /// <summary>
    /// Creates an unnamed popup form. It uses the same activator-or-new construction as the other
    /// builders, but sets no ID and stores no page field, so it can only be reached through the
    /// control tree. Its body is written by __Render__control2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected global::System.Web.UI.HtmlControls.HtmlForm __BuildControl__control2()
    {
        global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
#line 1 "HelpdeskActions.aspx"
        if (global::System.Web.HttpRuntime.WebObjectActivator != null)
        {
#line default
#line hidden
            __ctrl = (global::System.Web.UI.HtmlControls.HtmlForm)global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm));
#line 1 "HelpdeskActions.aspx"
        }
        else
        {
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
        }
#line default
#line hidden
            __ctrl.Method = "post";
            __ctrl.Enctype = "multipart/form-data";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "frmConfigPopup");
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control2));
            return __ctrl;
    }

    /// <summary>
    /// Writes a single required ticket-number input, named ticknr, with a translated label.
    /// </summary>
    protected void __Render__control2(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
    {
        __w.Write("\n<table>\n    <tr>\n        <td>\n            <label for=\"ticknr\">\n                ");
        __w.Write(Tr.Do("Ticket number"));
        __w.Write(":</label>\n        </td>\n        <td>\n            <input type=\"text\" class=\"required\" id=\"ticknr\" name=\"ticknr\" />\n        </td>\n    </tr>\n</table>\n");
    }

    /// <summary>
    /// Creates the template selector form. It stores the form in selecttemplatefrm, sets its ID,
    /// post method, multipart encoding, popup class and a fixed 550px width, and delegates its body
    /// to __Renderselecttemplatefrm.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected global::System.Web.UI.HtmlControls.HtmlForm __BuildControlselecttemplatefrm()
    {
        global::System.Web.UI.HtmlControls.HtmlForm __ctrl;
#line 1 "HelpdeskActions.aspx"
        if (global::System.Web.HttpRuntime.WebObjectActivator != null)
        {
#line default
#line hidden
            __ctrl = (global::System.Web.UI.HtmlControls.HtmlForm)global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm));
#line 1 "HelpdeskActions.aspx"
        }
        else
        {
            __ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
        }
#line default
#line hidden
#line 1 "HelpdeskActions.aspx"
        this.selecttemplatefrm = __ctrl;
#line default
#line hidden
#line 1 "HelpdeskActions.aspx"
        __ctrl.ID = "selecttemplatefrm";
#line default
#line hidden
            __ctrl.Method = "post";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("class", "frmConfigPopup");
            __ctrl.Enctype = "multipart/form-data";
            ((global::System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("style", "width: 550px;");
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Renderselecttemplatefrm));
            return __ctrl;
    }

    /// <summary>
    /// Writes the template picker: a category dropdown preselected from session, a search box, a
    /// list of every cached template, edit controls for privileged users, and hidden templateid and
    /// clientid fields. Every list item starts hidden and carries a class built from its category
    /// id.
    /// </summary>
    protected void __Renderselecttemplatefrm(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
    {
        __w.Write("\n<div>\n    ");
        // Categories are sorted by Name and then materialized with ToDictionary, and the dropdown
        // below iterates that result.
        var cats = TemplateCategoryController.GetClonedCachedTemplateCategories().OrderBy(key => key.Value.Name).ToDictionary(key => key.Key, key => key.Value);
        // The cached templates are copied into a new dictionary, then sorted by
        // GetNameTranslation. The loop below sorts again by the current user's language, so that
        // later sort sets the displayed order.
        var templates = new Dictionary<int, LS.Models.Helpdesk.Template>(TemplateController.GetCachedTemplates()).OrderBy(key => key.Value.GetNameTranslation()).ToDictionary(key => key.Key, key => key.Value);
        __w.Write("\n    <table style=\"width: 98%; border-bottom: 1px solid #ccc;\">\n        <tr>\n            <td valign=\"top\">\n                <label for=\"templatecategoryselect\">\n                    ");
        __w.Write(Tr.Do("Category"));
        __w.Write(":</label>\n            </td>\n            <td valign=\"top\">\n                <select id=\"templatecategoryselect\">\n                    ");
        // The selected category comes from the session key hdtemplatescategory and falls back to
        // "0". Example: if the session holds 12, the option whose TemplateCatergoryID is 12 is
        // preselected. With no session value, only a category with id 0 would match.
        string defaultcat = Session["hdtemplatescategory"] == null ? "0" : Session["hdtemplatescategory"].ToString();
        foreach (var tempcat in cats)
        {
            __w.Write("\n                    <option style=\"background-image: url(");
            __w.Write(General.PathPrefix());
            __w.Write("images/card-export.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;\"\n                        value=\"");
            __w.Write(tempcat.Value.TemplateCatergoryID);
            __w.Write("\" ");
            // Ids are compared as strings because the session value is read back with ToString.
            if (tempcat.Value.TemplateCatergoryID.ToString() == defaultcat)
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">\n                        ");
            __w.Write(HttpUtility.HtmlEncode(tempcat.Value.Name));
            __w.Write("</option>\n                    ");
        }
        __w.Write("\n                </select>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <label for=\"templatefilter\">\n                    ");
        __w.Write(Tr.Do("Search"));
        __w.Write(":</label>\n            </td>\n            <td valign=\"top\">\n                <input id=\"templatefilter\" type=\"text\" style=\"margin-bottom: 7px; float: left; width: 252px;\"\n                    class=\"stylish\" />\n            </td>\n        </tr>\n    </table>\n</div>\n<ul id=\"selecttemplatelist\" style=\"float: left; width: 90%; height: 350px; margin: 0px; padding: 0px 0px 0px 20px; overflow-y: auto; overflow-x: hidden;\">\n    ");
        // Order key: the template's name translation for the current user's language when
        // NameTranslations has that key, otherwise its plain Name.
        foreach (var template in templates.OrderBy(x => x.Value.NameTranslations.ContainsKey(LS.User.Current().Lang) ? x.Value.NameTranslations[LS.User.Current().Lang] : x.Value.Name))
        {
            __w.Write("\n    <li style=\"display: none;\" data-templateid=\"");
            __w.Write(template.Value.TemplateID);
            // Each item gets the class "selectatemplate" followed by its category id, for example
            // selectatemplate12. This groups items by category for the page script, and all items
            // start with display:none.
            __w.Write("\" class=\"selectatemplate");
            __w.Write(template.Value.Category.TemplateCatergoryID);
            __w.Write("\">\n        <span title=\"");
            // The same translated name fills both the tooltip and the visible text, HTML-encoded
            // each time.
            __w.Write(HttpUtility.HtmlEncode(template.Value.GetNameTranslation(LS.User.Current().Lang)));
            __w.Write("\">");
            __w.Write(HttpUtility.HtmlEncode(template.Value.GetNameTranslation(LS.User.Current().Lang)));
            __w.Write("</span>\n        ");
            // Delete, translate and edit links appear only for agents with EditDeleteTemplates, or
            // for any Administrator. Each link carries the template id in data-id.
            if ((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(Permission.EditDeleteTemplates)) || LS.User.Current().IsInRole(Permission.Administrator))
            {
                __w.Write("\n            <a class=\"deletetemplate\" data-id=\"");
                __w.Write(template.Value.TemplateID);
                __w.Write("\" href=\"#\">\n                <img width=\"16\" height=\"16\" src=\"");
                __w.Write(General.PathPrefix());
                __w.Write("images/delete16.png\">\n            </a>\n            <a style=\"margin-right: 5px;\" class=\"altertextlanguages\" data-id=\"");
                __w.Write(template.Value.TemplateID);
                __w.Write("\" data-type=\"template\" href=\"#\">\n                <img width=\"16\" height=\"16\" src=\"");
                __w.Write(General.PathPrefix());
                __w.Write("images/translate.png\" alt=\"lang\">\n            </a>\n            <a style=\"margin-right: 5px;\" class=\"edittemplate\" data-id=\"");
                __w.Write(template.Value.TemplateID);
                __w.Write("\">\n                <img alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
                __w.Write(General.PathPrefix());
                __w.Write("images/edit.png\" />\n            </a>\n        ");
            }
            __w.Write("\n    </li>\n    ");
        }
        __w.Write("\n</ul>\n");
        // The "Add new" button uses the same permission check as the per-template edit links.
        if ((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(Permission.EditDeleteTemplates)) || LS.User.Current().IsInRole(Permission.Administrator))
        {
            __w.Write("\n    <div style=\"margin-left: 20px; margin-top: 10px; float: left;\">\n        <a href=\"#\" class=\"btn\" id=\"newticktemplate\">\n            <img src=\"");
            __w.Write(General.PathPrefix());
            __w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top: 2px\" />&nbsp;");
            __w.Write(Tr.Do("Add new"));
            __w.Write("</a>\n    </div>\n");
        }
        // templateid is written empty. clientid echoes the request's clientid value, HTML-encoded,
        // or an empty string when it is absent, so the value is posted back with the form.
        __w.Write("\n<input type=\"hidden\" name=\"templateid\" id=\"templateid\" value=\"\" />\n<input type=\"hidden\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(Request["clientid"] ?? ""));
        __w.Write("\" name=\"clientid\"/>\n");
    }
}
