/*
 * Builds the popup forms of a helpdesk actions page and writes their inner HTML. Each
 * __BuildControl method gets an HtmlForm from HttpRuntime.WebObjectActivator, or creates one with
 * new if no activator is set. It stores the form in a page field, sets its id and attributes, and
 * registers the matching __Render method as the form's render delegate. The database queries in
 * the render methods therefore run only when the form renders, and only if the builder ran first.
 * The footer form turns inline cid: image references in the agent's stored footer into download
 * links. The subscription form lists active agents, optionally in a "My teams" tab and an "All
 * agents" tab, each with an online dot and a ticket count.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using LS;
    using LS.Controllers.Helpdesk;
    using LS.Models.Helpdesk;
    using LS.WS;
    
    
    public partial class helpdesk_helpdeskactions_aspx : helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the footer editing form and registers __Renderchangefooterfrm to write its
        /// contents. DebuggerNonUserCode makes the debugger step over this method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlchangefooterfrm() {
            // One local holds the instance, so the page field and the return value refer to the
            // same form object.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When an activator is registered with HttpRuntime, it supplies the form instance, for
            // example from a dependency injection container. Otherwise a plain constructor is
            // used.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                // GetService returns object, so the result is cast to HtmlForm. A service of any
                // other type makes this cast throw InvalidCastException.
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field is assigned before the form is configured, so other page code can
            // reach this instance as changefooterfrm.
            this.changefooterfrm = @__ctrl;
            @__ctrl.ID = "changefooterfrm";
            // Posting as multipart/form-data lets the browser send file content together with the
            // text fields.
            @__ctrl.Method = "post";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            // The class attribute is written through IAttributeAccessor, so it is emitted verbatim
            // on the form tag.
            @__ctrl.Enctype = "multipart/form-data";
            // With a render delegate set, the form's contents come from __Renderchangefooterfrm at
            // render time, not from a child control tree built here.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderchangefooterfrm));
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Loads the current agent's footer HTML and copies it into footertext piece by piece. Each
        /// src="cid:…" value is replaced with a URL that fetches the matching stored attachment.
        /// The rewritten HTML is then written, encoded, into a textarea. htmltext is only read; all
        /// output is built in footertext.
        /// </summary>
        private void __Renderchangefooterfrm(HtmlTextWriter __w, Control parameterContainer) {
            __w.Write(@"
");
            
#line 1179 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
   // The query reads the footer column of the htblagents row whose agentid is the current user's
   // AgentId. The result is converted to a string before scanning.
   string htmltext = LS.DB.ExecuteScalar("SELECT footer FROM htblagents WHERE agentid = @agentId", LS.DB.NewDBParameter("@agentId", LS.User.Current().AgentId)).ToString();
    // footertext accumulates copied text plus the rewritten src values. Whatever lies after the
    // last reference is appended once the loop ends.
    string footertext = "";
    string filepath = "";
    // i marks the first character of htmltext not yet copied into footertext. It advances past
    // each processed cid value.
    int i = 0;
    int j;
    // IndexOf runs on the tail starting at i, so j is an offset relative to i until the next line
    // adds i back. The loop stops when no further src="cid: occurs.
    while ((j = htmltext.Substring(i, htmltext.Length - i).IndexOf("src=\"cid:")) > -1)
    {
        // Turns the relative match into an absolute index in htmltext. For example, i = 18 and a
        // relative match of 40 give j = 58.
        j += i;
        // j + 9 skips the 9 characters of src="cid: and lands on the content id. y is the absolute
        // index of the quote that closes it. For <img src="cid:abc" alt="x">, j = 5, j + 9 = 14 is
        // 'a', and y = 17.
        int y = htmltext.Substring(j + 9).IndexOf('"') + j + 9;
        int z = htmltext.Substring(j + 9).IndexOf(">") + j + 9;
        int alt = htmltext.Substring(0, z).LastIndexOf("alt=\"");
        string filename = alt == -1 ? "" : htmltext.Substring(alt + 5, htmltext.Substring(alt + 5).IndexOf('\"'));

        if (filename == "")
        {
            filename = htmltext.Substring(j + 9, y - j - 9);
        }

        // Reset for each reference, so a lookup that finds nothing leaves an empty uid instead of
        // the previous image's uid.
        filepath = "";
        try
        {
            // Finds the uid of the file linked to this content id, limited to rows of the current
            // user's UserId. Rows[0][0] is the first column of the first row. When no row matches,
            // Rows[0] throws, the empty catch swallows it, and filepath stays "".
            filepath = LS.DB.ExecuteDataset("select uid from htblfiles inner join htblfooterattachements on htblfooterattachements.fileid = htblfiles.fileid where htblfooterattachements.contentid = @contentId AND htblfooterattachements.userid = @userId", LS.DB.NewDBParameter("@contentId", htmltext.Substring(j + 9, y - j - 9)), LS.DB.NewDBParameter("@userId", LS.User.Current().UserId))
                .Rows[0][0].ToString();
        }
        catch { }

        // j + 5 - i copies up to and including src=" and drops cid:…. The attachment URL and a
        // closing quote are then appended. In the example above (i = 0, j = 5), "<img src=\"" is
        // kept and followed by the prefix, the getfooterattachement action URL and fileuid=uid.
        footertext += htmltext.Substring(i, j + 5 - i) + LS.General.PathPrefix() + "helpdesk/HelpdeskActions.aspx?action=getfooterattachement&fileuid=" + filepath + "\"";

        // y + 1 skips the old content id and its closing quote. In the example, i becomes 18, so
        // the next copy starts at " alt=…".
        i = y + 1;
    }
    // Appends the rest after the last reference. With no cid references, i is still 0 and the
    // whole footer is copied unchanged.
    footertext = footertext + htmltext.Substring(i, htmltext.Length - i);

#line default
#line hidden
            __w.Write("\n    <textarea id=\"footertext\" name=\"footertext\" cols=\"110\" rows=\"10\" data-encode=\"1\">");
            
#line 1208 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
// HtmlEncode makes the footer markup appear as editable source text inside the textarea. A
// "</textarea>" inside the footer therefore cannot end the element early.
__w.Write(HttpUtility.HtmlEncode(footertext));

#line default
#line hidden
            // footertextEncoded is rendered empty. It is posted with the form under that name,
            // next to footertext.
            __w.Write("</textarea>\n    <input type=\"hidden\" id=\"footertextEncoded\" name=\"footertextEncoded\" />\n");
            
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the subscription form and registers __RenderfrmAddSubscription for its contents.
        /// Unlike the footer form, it sets neither Method nor Enctype, so HtmlForm's default method
        /// of post applies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmAddSubscription() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field is set first, so frmAddSubscription refers to the same instance this
            // method returns.
            this.frmAddSubscription = @__ctrl;
            @__ctrl.ID = "frmAddSubscription";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmAddSubscription));
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Runs two agent queries, one for all active agents and one for agents who share a team
        /// with the current agent. When the team set is smaller, it renders team and all-agent
        /// tabs. It then lists agents with an avatar, an online dot and an open-ticket count. A
        /// hidden agentid field carries the chosen agent when the form posts.
        /// </summary>
        private void __RenderfrmAddSubscription(HtmlTextWriter __w, Control parameterContainer) {
            __w.Write(@"
");
            
#line 1221 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
   
        // Selects active agents with a user id above 0, ordered by display name. Only when
        // Request["action"] is "addsubscription", it also drops the agent assigned to ticket
        // Request["id"] and agents already subscribed to it. The IS NOT NULL filters matter: NOT
        // IN against a subquery containing NULL returns no rows at all. @p1 is always passed even
        // when unused.
        DataTable table = LS.DB.ExecuteDataset(@"SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name AS dname, htblusers.img, htblusers.username, htblusers.userdomain
                                                FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid
                                                WHERE htblusers.userid > 0 AND htblagents.active = 1 " + (Request["action"] == "addsubscription" ? "AND htblagents.agentid NOT IN (SELECT agentid FROM htblticket WHERE ticketid = @p1 AND agentid IS NOT NULL) AND htblagents.agentid NOT IN (SELECT agentid FROM htblticketsubscribers WHERE ticketid = @p1 AND agentid IS NOT NULL) " : "") + @"GROUP BY htblagents.agentid, htblusers.name, htblusers.username, htblusers.userdomain, htblusers.img) as results ORDER BY results.dname",
                        LS.DB.NewDBParameter("@p1", Request["id"]));

        // Same filters as the full list, plus a join to htblagentteam that keeps agents in any
        // team the current agent belongs to. An agent sharing several teams would appear once per
        // team in the join. DISTINCT and GROUP BY collapse that to one row. Team rows are
        // therefore a subset of the full list's rows.
        DataTable teamTable = LS.DB.ExecuteDataset(@"SELECT * FROM (SELECT DISTINCT htblagents.agentid, htblusers.name AS dname, htblusers.img, htblusers.username, htblusers.userdomain
                                                FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid INNER JOIN htblagentteam ON htblagents.agentid = htblagentteam.agentid
                                                WHERE htblusers.userid > 0 AND htblagents.active = 1 AND htblagentteam.teamid IN (SELECT teamid FROM htblagentteam WHERE agentid = @agentid)" + (Request["action"] == "addsubscription" ? "AND htblagents.agentid NOT IN (SELECT agentid FROM htblticket WHERE ticketid = @p1 AND agentid IS NOT NULL) AND htblagents.agentid NOT IN (SELECT agentid FROM htblticketsubscribers WHERE ticketid = @p1 AND agentid IS NOT NULL) " : "") + @"GROUP BY htblagents.agentid, htblusers.name, htblusers.username, htblusers.userdomain, htblusers.img) as results ORDER BY results.dname",
                       LS.DB.NewDBParameter("@p1", Request["id"]), LS.DB.NewDBParameter("@agentid", LS.User.Current().AgentId));

        // The agents dictionary is keyed by int agent id. Agents missing from it get no status dot
        // below.
        var agents = LS.Controllers.Helpdesk.AgentController.GetClonedCachedAgents();

        // The running sessions are kept in Application state as a dictionary of WebUser values.
        // Online status is decided by scanning these values for a matching AgentId.
        var loggedInUsers = (Dictionary<string, LS.Models.WebUser>)Application["runningSessions"];

        // Because team rows are a subset of all rows, equal counts mean both lists would show the
        // same agents. In that case the tabs and team list are skipped. Example: 12 active agents,
        // 4 in my teams, so the tabs show. If all 12 share a team, only the full list renders.
        if (teamTable.Rows.Count < table.Rows.Count)
        {

#line default
#line hidden
            // The team tab starts with class selectedtab and the all-agents tab with
            // unselectedtab, matching the full list being hidden further down.
            __w.Write("\n    <div style=\"margin-bottom: 4px;margin-top: 4px;border-bottom: 1px solid #C9C9C9;\">\n        <div style=\"display: inline-block; vertical-align: bottom;\" id=\"teamagents\" class=\"selectedtab\">\n            <div style=\"float: left; margin-left: 4px;\">\n                <img src=\"");
            
#line 1235 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                     // Each tab image URL starts with the value of LS.General.PathPrefix(),
                     // followed by a path under images/.
                     __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/tablw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" height=\"21\"\n                    width=\"3\"></div>\n            <div style=\"float: left; height: 18px; background-image: url(");
            
#line 1238 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                           __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/tabbackw.png);                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                            border-bottom: 1px solid #FFFFFF; padding: 3px 5px 0px 5px;\">\n                <a href=\"#\"><img src=\"");
            
#line 1240 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                             __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/group.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
#line 1240 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                   __w.Write(LS.Tr.Do("My teams"));

#line default
#line hidden
            __w.Write("</a>\n            </div>\n            <div style=\"float: left;\">\n                <img src=\"");
            
#line 1243 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                     __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\"></div>\n        </div>\n        <div style=\"display: inline-block; vertical-align: bottom;\" id=\"allagents\" class=\"unselectedtab\">\n            <div style=\"float: left; margin-left: 4px;\">\n                <img src=\"");
            
#line 1246 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                     __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/tabl.png\" style=\"border-bottom: 1px solid #cccccc;\" height=\"21\"\n                    width=\"3\"></div>\n            <div style=\"float: left; height: 18px; background-image: url(");
            
#line 1249 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                   __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/tabback.png);\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                border-bottom: 1px solid #cccccc; padding: 3px 5px 0px 5px;\">\n                <a href=\"#\"><img src=\"");
            
#line 1251 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                             __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/agent.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
#line 1251 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                     __w.Write(LS.Tr.Do("All agents"));

#line default
#line hidden
            __w.Write("</a>\n            </div>\n            <div style=\"float: left;\">\n                <img src=\"");
            
#line 1254 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                     __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write(@"images/tabr.png"" style=""border-bottom: 1px solid #cccccc;""></div>
        </div>
    </div>
    <div id=""agentslist1"">
        <div id=""usersearch2"">
            <input id=""usertxt2"" type=""text"" style=""margin-left: 3px;"" />
        </div>
        <br/>
        <dl id=""selectagent2"">
            ");
            
#line 1260 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
             // The team list uses ids usersearch2, usertxt2 and selectagent2. The full list below
             // uses the same names without the 2, so both can exist on the page at once.
             foreach (DataRow dr in teamTable.Rows)
            {
                // The agentid column is parsed with int.Parse to match the dictionary's int key.
                // An id not in the dictionary yields null instead of throwing.
                var curagent = agents.ContainsKey(int.Parse(dr["agentid"].ToString())) ? agents[int.Parse(dr["agentid"].ToString())] : null;
                // Scans every running session for each listed agent. With 30 sessions and 12
                // agents, up to 360 comparisons are made. A null curagent short-circuits to
                // offline without scanning.
                bool isonline = curagent != null && loggedInUsers.Values.Any(z => z.AgentId == curagent.AgentID);

#line default
#line hidden
            __w.Write("\n                <dd data-aid=\"");
            
#line 1262 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                        // data-aid carries the agent id on each entry, HtmlEncoded for the
                        // attribute.
                        __w.Write(HttpUtility.HtmlEncode(dr["agentid"]));

#line default
#line hidden
            __w.Write("\" style=\"position: relative;\">\n                    <span>\n                        ");
            
#line 1264 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                       // An empty img column chooses the avatar URL built from username and domain
                       // plus the value of GetUserImageVersion. Otherwise the URL is built from
                       // the display name alone.
                       if (dr["img"].ToString() == "")
                       {

#line default
#line hidden
            __w.Write("\n                            <img id=\"userPicture\" class=\"avatar\" src=\"");
            
#line 1266 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                     __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("Thumbnail.aspx?user=");
            
#line 1266 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                  // UrlEncode keeps spaces, & or # in the username
                                                                                                                  // from breaking the thumbnail query string. The
                                                                                                                  // domain and display name below are encoded the same
                                                                                                                  // way.
                                                                                                                  __w.Write(HttpUtility.UrlEncode(dr["username"].ToString()));

#line default
#line hidden
            __w.Write("&domain=");
            
#line 1266 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                              __w.Write(HttpUtility.UrlEncode(dr["userdomain"].ToString()));

#line default
#line hidden
            __w.Write("&amp;size=25");
            
#line 1266 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                       // The value of GetUserImageVersion is written
                                                                                                                                                                                                       // straight after size=25, with no separator added
                                                                                                                                                                                                       // here. Its first argument is an empty string and
                                                                                                                                                                                                       // the next two are domain and username.
                                                                                                                                                                                                       __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("" , dr["userdomain"].ToString(), dr["username"].ToString()));

#line default
#line hidden
            __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                        ");
            
#line 1268 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                       }
                       else
                       {

#line default
#line hidden
            __w.Write("\n                            <img id=\"userPicture\" src=\"");
            
#line 1271 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                              __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("Thumbnail.aspx?user=");
            
#line 1271 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                           __w.Write(HttpUtility.UrlEncode(dr["dname"].ToString()));

#line default
#line hidden
            __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\" class=\"avatar\" width=\"25\" height=\"25\" />\n                        ");
            
#line 1272 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                       }

#line default
#line hidden
            
#line 1273 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                        // The status dot is drawn only for agents found in the dictionary.
                        if (curagent != null)
                        {

#line default
#line hidden
            __w.Write("\n                            <img alt=\"\" src=\"");
            
#line 1275 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                          __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/dot_");
            
#line 1275 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                   // isonline picks both the dot image (dot_green or
                                                                   // dot_grey) and its title text, so the two always
                                                                   // agree.
                                                                   __w.Write(isonline ? "green" : "grey");

#line default
#line hidden
            __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
            
#line 1275 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                 __w.Write(isonline ? LS.Tr.Do("Online") : LS.Tr.Do("Offline"));

#line default
#line hidden
            __w.Write("\" width=\"9\" height=\"9\"/>\n                        ");
            
#line 1276 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                        }

#line default
#line hidden
            __w.Write("\n                    </span>\n                    <span style=\"position: absolute; top: 8px; left: 55px; width: 190px;\">\n                        ");
            
#line 1278 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                   // The display name is HtmlEncoded, so names containing < or & render as text.
                   __w.Write(HttpUtility.HtmlEncode(dr["dname"]));

#line default
#line hidden
            __w.Write("</span><span class=\"agentassignedcount\"><b>\n                                ");
            
#line 1279 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                           // One query per listed agent counts that agent's tickets whose
                           // ticketstateid is not 1. When both lists render, an agent in the team
                           // list is counted again in the full list.
                           __w.Write((LS.DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", LS.DB.NewDBParameter("@p1", dr["agentid"]))).ToString());

#line default
#line hidden
            __w.Write("</b>\n                    </span>\n                </dd>\n            ");
            
#line 1282 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
            }

#line default
#line hidden
            __w.Write("\n        </dl>\n    </div>\n");
            
#line 1285 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
        }

#line default
#line hidden
            // agentslist2 holds the full list. It is hidden when the team list was rendered, so
            // the team tab is what shows first.
            __w.Write("\n<div id=\"agentslist2\" ");
            
#line 1286 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
        // Repeats the same count comparison as the team block, so the hidden style and the
        // presence of the tabs always go together.
        if (teamTable.Rows.Count < table.Rows.Count)
        {

#line default
#line hidden
            __w.Write("style=\"display: none;\"");
            
#line 1286 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                    }

#line default
#line hidden
            __w.Write(@">
    <div id=""usersearch"">
        <input id=""usertxt"" type=""text"" />
    </div>
    <br/>
    <dl id=""selectagent"">
        ");
            
#line 1291 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
         // Writes the same per-agent markup as the team loop, over all rows of the first query.
         foreach (DataRow dr in table.Rows)
        {
            // As in the team loop, agents missing from the dictionary get a null curagent, which
            // makes them offline and leaves out their dot.
            var curagent = agents.ContainsKey(int.Parse(dr["agentid"].ToString())) ? agents[int.Parse(dr["agentid"].ToString())] : null;
            bool isonline = curagent != null && loggedInUsers.Values.Any(z => z.AgentId == curagent.AgentID);

#line default
#line hidden
            __w.Write("\n            <dd data-aid=\"");
            
#line 1293 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                    __w.Write(HttpUtility.HtmlEncode(dr["agentid"]));

#line default
#line hidden
            __w.Write("\" style=\"position: relative;\">\n                <span>\n                    ");
            
#line 1295 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                   // The same img check as the team loop chooses between the username/domain
                   // thumbnail URL and the display-name URL.
                   if (dr["img"].ToString() == "")
                   {

#line default
#line hidden
            __w.Write("\n                        <img id=\"userPicture\" class=\"avatar\" src=\"");
            
#line 1297 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                 __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("Thumbnail.aspx?user=");
            
#line 1297 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                              __w.Write(HttpUtility.UrlEncode(dr["username"].ToString()));

#line default
#line hidden
            __w.Write("&domain=");
            
#line 1297 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                          __w.Write(HttpUtility.UrlEncode(dr["userdomain"].ToString()));

#line default
#line hidden
            __w.Write("&amp;size=25");
            
#line 1297 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                   __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("" , dr["userdomain"].ToString(), dr["username"].ToString()));

#line default
#line hidden
            __w.Write("\" alt=\"\" width=\"25\" height=\"25\" hspace=\"6\" />\n                    ");
            
#line 1299 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                   }
                   else
                   {

#line default
#line hidden
            __w.Write("\n                        <img id=\"userPicture\" src=\"");
            
#line 1302 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                          __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("Thumbnail.aspx?user=");
            
#line 1302 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                       __w.Write(HttpUtility.UrlEncode(dr["dname"].ToString()));

#line default
#line hidden
            __w.Write("&amp;size=25\" alt=\"\" hspace=\"6\" class=\"avatar\" width=\"25\" height=\"25\" />\n                    ");
            
#line 1303 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                   }

#line default
#line hidden
            
#line 1304 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                    // As in the team loop, the status dot is written only when the agent was found
                    // in the dictionary.
                    if (curagent != null)
                    {

#line default
#line hidden
            __w.Write("\n                        <img alt=\"\" src=\"");
            
#line 1306 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                      __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/dot_");
            
#line 1306 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                               __w.Write(isonline ? "green" : "grey");

#line default
#line hidden
            __w.Write(".png\" class=\"agentstatusicon\" style=\"left: 24px; top: 18px;\" title=\"");
            
#line 1307 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                      __w.Write(isonline ? LS.Tr.Do("Online") : LS.Tr.Do("Offline"));

#line default
#line hidden
            __w.Write("\" width=\"9\" height=\"9\"/>\n                    ");
            
#line 1308 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                    }

#line default
#line hidden
            __w.Write("\n                </span>\n                <span style=\"position: absolute; top: 8px; left: 55px; width: 190px;\">\n                    ");
            
#line 1310 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
               __w.Write(HttpUtility.HtmlEncode(dr["dname"]));

#line default
#line hidden
            __w.Write("</span><span class=\"agentassignedcount\"><b>\n                            ");
            
#line 1311 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                       // A separate count query runs for every row, so rendering this list costs
                       // one database round trip per agent.
                       __w.Write((LS.DB.ExecuteScalar("SELECT COUNT(ticketid) FROM htblticket WHERE ticketstateid <> 1 AND agentid = @p1", LS.DB.NewDBParameter("@p1",dr["agentid"]))).ToString());

#line default
#line hidden
            __w.Write("</b>\n                </span>\n            </dd>\n        ");
            
#line 1314 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
        }

#line default
#line hidden
            // The hidden agentid input is rendered empty. It is the field this form posts for the
            // chosen agent.
            __w.Write("\n    </dl>\n</div>\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" />\n");
            
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the custom follow-up form. With no Method or Enctype set, HtmlForm posts using
        /// its defaults.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmAddCustomFollowup() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field frmAddCustomFollowup is set to this same instance before it is
            // configured.
            this.frmAddCustomFollowup = @__ctrl;
            @__ctrl.ID = "frmAddCustomFollowup";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmAddCustomFollowup));
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Writes a "follow up within N days" row with no database access.
        /// </summary>
        private void __RenderfrmAddCustomFollowup(HtmlTextWriter __w, Control parameterContainer) {
            __w.Write(@"
<table>
    <tr>
        <td>
            <label>
                ");
            
#line 1334 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Follow up within"));

#line default
#line hidden
            // custfol is the only named input in this form, so it is the only value a normal form
            // submission sends. Its classes mark it as digits and required.
            __w.Write("</label>\n        </td>\n        <td>\n            <input type=\"text\" class=\"digits stylish required\" id=\"custfol\" name=\"custfol\" style=\"width: 50px;\" />\n        </td>\n        <td>\n            <label>\n                ");
            
#line 1341 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("days"));

#line default
#line hidden
            // followupdate has an id but no name attribute, so a normal form submission does not
            // include it.
            __w.Write("</label>\n        </td>\n        <td>\n            <input type=\"hidden\" id=\"followupdate\" />\n        </td>\n    </tr>\n</table>\n");
            
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the template form as a multipart post, so the templatefiles file input can
        /// upload content along with the text fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControladdtemplatefrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field addtemplatefrm is assigned this instance, as the other builders do
            // for their own fields.
            this.addtemplatefrm = @__ctrl;
            @__ctrl.ID = "addtemplatefrm";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderaddtemplatefrm));
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Writes the template name, text and category fields, a file input, the markup from
        /// GetCsrfHtml and hidden fields for encoded text and an inline attachment count.
        /// </summary>
        private void __Renderaddtemplatefrm(HtmlTextWriter __w, Control parameterContainer) {
            __w.Write("\n");
            
#line 1371 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
    // All template categories are loaded without ORDER BY, so the option order is whatever the
    // database returns.
    DataTable table = LS.DB.ExecuteDataset("SELECT * FROM htbltemplatecategories");

#line default
#line hidden
            __w.Write("\n<table cellpadding=\"2\" style=\"font-family: Arial, Helvetica, sans-serif; font-size: 12px\">\n    <tr>\n        <td>\n            ");
            
#line 1374 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Name"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"name\" name=\"name\" style=\"width: 300px;\" class=\"required\" />\n        </td>\n    </tr>\n    <tr>\n        <td valign=\"top\">\n            ");
            
#line 1379 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Text"));

#line default
#line hidden
            // The textarea has id templatetext but posts as "text". The hidden templatetextEncoded
            // field posts as "textEncoded".
            __w.Write(":\n        </td>\n        <td>\n            <textarea rows=\"10\" cols=\"170\" style=\"resize: none;\" id=\"templatetext\" name=\"text\" class=\"text required\" data-encode=\"1\"></textarea>\n        </td>\n    </tr>\n    <tr><td></td><td><img src=\"");
            
#line 1384 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                     __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/lightbulb.png\"/><span class=\"blueText\"> &nbsp;");
            
#line 1384 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                          __w.Write(LS.Tr.Do("Hint: You can add following variables to automatically insert user and/or agent information"));

#line default
#line hidden
            // The placeholders are written as literal text for the user to read. Nothing in this
            // method substitutes them.
            __w.Write(" : <br/><br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;%USERNAME% , %USERCOMPANY% , %USEREMAIL% , %AGENTNAME% , %AGENTEMAIL%</span></td></tr>\n    <tr>\n        <td>\n            <label for=\"category\">\n                ");
            
#line 1388 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Category"));

#line default
#line hidden
            __w.Write(":</label>\n        </td>\n        <td>\n            <select id=\"category\" data-testid=\"select-category\" name=\"category\">\n                ");
            
#line 1391 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                 // Writes one option per category row. With no category rows, the select is
                 // rendered with no options.
                 foreach (DataRow drCat in table.Rows)
                {

#line default
#line hidden
            __w.Write("\n                <option data-testid=\"");
            
#line 1393 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                      // categoryid is written as both data-testid and value, so
                                      // the select posts the chosen row's categoryid under the
                                      // name "category".
                                      __w.Write(drCat["categoryid"]);

#line default
#line hidden
            __w.Write("\" value=\"");
            
#line 1393 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                               __w.Write(drCat["categoryid"]);

#line default
#line hidden
            __w.Write("\">\n                    ");
            
#line 1394 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
               // Only the category name is HtmlEncoded, because it is the part shown as option
               // text.
               __w.Write(HttpUtility.HtmlEncode(drCat["name"]));

#line default
#line hidden
            __w.Write("</option>\n                ");
            
#line 1395 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                }

#line default
#line hidden
            __w.Write("\n            </select>\n        </td>\n    </tr>\n</table>\n<table>\n    <tbody>\n        <tr>\n            <td valign=\"top\">\n                <label for=\"templatefiles\" style=\"width: 55px;\">\n                    ");
            
#line 1404 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
               __w.Write(LS.Tr.Do("Files"));

#line default
#line hidden
            __w.Write(":</label>\n            </td>\n            <td>\n                <a id=\"ButtonBrowseOverlap\" title=\"");
            
#line 1406 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                  __w.Write(LS.Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once"));

#line default
#line hidden
            __w.Write(".\" class=\"btn infoIcon\" style=\"min-width: 105px;margin-left:0px;margin-bottom: 5px;\"><img alt=\"\" src=\"");
            
#line 1407 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                         __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
#line 1407 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                                       __w.Write(LS.Tr.Do("Add attachment"));

#line default
#line hidden
            // templatefiles is a single file input, and this form's multipart encoding is what
            // lets its content be posted.
            __w.Write("</a>\n                <input type=\"file\" name=\"templatefiles\" id=\"templatefiles\" />\n            </td>\n            <td>\n");
            __w.Write("                &nbsp;\n            </td>\n        </tr>\n    </tbody>\n</table>\n");
            
#line 1419 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
// The markup returned by LS.General.GetCsrfHtml is placed inside this form, so anything it renders
// is posted with the template fields.
__w.Write(LS.General.GetCsrfHtml());

#line default
#line hidden
            // inlineattachments starts at "0". It is posted as that value unless changed before
            // the form is submitted.
            __w.Write("\n<input type=\"hidden\" id=\"templatetextEncoded\" name=\"textEncoded\"/>\n<input type=\"hidden\" id=\"inlineattachmentsadded\" name=\"inlineattachments\" value=\"0\" />\n");
            
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the client form as a multipart post and registers __Renderaddclientfrm for its
        /// contents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControladdclientfrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field addclientfrm is set to this same instance before it is configured.
            this.addclientfrm = @__ctrl;
            @__ctrl.ID = "addclientfrm";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderaddclientfrm));
            return @__ctrl;
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Writes the new client fields with labels, a 100-pixel avatar image and a "New picture"
        /// button. Name and e-mail carry the required class, and e-mail also carries the email
        /// class.
        /// </summary>
        private void __Renderaddclientfrm(HtmlTextWriter __w, Control parameterContainer) {
            __w.Write(@"
<table cellpadding=""2"" style=""font-family: Arial, Helvetica, sans-serif; font-size: 12px"">
    <tr>
        <td>
            ");
            
#line 1438 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Name"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"name\" name=\"name\" class=\"required nospecialsigns\" />\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
#line 1444 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("E-mail"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"email\" name=\"email\" class=\"required email nospecialsigns\" style=\"width: 240px;\" />\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
#line 1450 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Picture"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <img width=\"100\" height=\"100\" class=\"picbox\" alt=\"\" src=\"");
            
#line 1453 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                 __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            // The avatar starts as a Thumbnail.aspx request with empty user, domain and name. The
            // picture input is a text field hidden with display: none, so it still posts under the
            // name "picture".
            __w.Write(@"Thumbnail.aspx?user=&domain=&name=&size=100"" />
            <input type=""text"" id=""picture"" name=""picture"" style=""display: none;"" />
        </td>
    </tr>
    <tr>
        <td>
        </td>
        <td>
            <a class=""btn"" id=""newuserpic"" href=""#"">
                <img width=""16"" height=""16"" src=""");
            
#line 1461 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                            __w.Write(LS.General.PathPrefix());

#line default
#line hidden
            __w.Write("images/108.png\" border=\"0\" style=\"margin-left: -3px;\" align=\"absbottom\"/>&nbsp;");
            
#line 1461 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                              __w.Write(LS.Tr.Do("New picture"));

#line default
#line hidden
            __w.Write("</a>\n        </td>\n    </tr>\n    <tr>\n        <td valign=\"top\">\n            ");
            
#line 1467 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Description"));

#line default
#line hidden
            // Description, address and department are textareas. The other details are single-line
            // inputs, and all carry the nospecialsigns class.
            __w.Write(":\n        </td>\n        <td>\n            <textarea id=\"description\" name=\"description\" rows=\"3\" cols=\"40\" class=\"nospecialsigns\"></textarea>\n        </td>\n    </tr>\n    <tr>\n        <td valign=\"top\">\n            ");
            
#line 1473 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Address"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <textarea id=\"address\" name=\"address\" rows=\"3\" cols=\"40\" class=\"nospecialsigns\"></textarea>\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
#line 1479 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Telephone"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"telephone\" name=\"telephone\" class=\"nospecialsigns\"/>\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
#line 1485 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Mobile"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"mobile\" name=\"mobile\" class=\"nospecialsigns\"/>\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
#line 1491 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Fax"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"fax\" name=\"fax\" class=\"nospecialsigns\" />\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
#line 1497 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Company"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <input type=\"text\" id=\"company\" name=\"company\" class=\"nospecialsigns\"/>\n        </td>\n    </tr>\n    <tr>\n        <td valign=\"top\">\n            ");
            
#line 1503 "C:\Users\User\Fenrivik\LansweeperHelpdeskv10.7.0.36828-GA\WebRoot\helpdesk\HelpdeskActions.aspx"
           __w.Write(LS.Tr.Do("Department"));

#line default
#line hidden
            __w.Write(":\n        </td>\n        <td>\n            <textarea id=\"department\" name=\"department\" rows=\"2\" cols=\"40\" class=\"nospecialsigns\"></textarea>\n        </td>\n    </tr>\n</table>\n");
            
        }
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        /// <summary>
        /// Creates the team change form. No Method or Enctype is set, so HtmlForm's default method
        /// of post applies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmChangeteams() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field frmChangeteams is assigned before the id and class are set, so it
            // refers to this same instance.
            this.frmChangeteams = @__ctrl;
            @__ctrl.ID = "frmChangeteams";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmChangeteams));
            return @__ctrl;
        }
        #pragma warning restore 1998
    }
}
