/*
 * Builds the HTML edit form for one helpdesk ticket, chosen by the request's id value. It loads
 * one ticket row first, with the remaining SLA time and the ticket's team worked out in SQL. That
 * row then drives every later choice: which option is preselected, which rows appear and which
 * icons are dimmed. Each block of the form is guarded by a permission check on LS.User.Current():
 * type, state, priority, team, agent, the SLA fieldset and the subscriber list. Custom-field rows
 * come from a nested Server.Execute of the same page. A fixed set of hidden inputs closes the form
 * whatever the user's permissions.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Linq;
using System.Web;
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;

namespace ASP
{
    
    
    /// <summary>
    ///helpdesk_helpdeskactions_aspx 的类
    ///</summary>
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Writes the whole form to __w strictly in document order, so each branch below adds or
        /// leaves out markup at its exact spot. The method reads the ticket once into dr and reuses
        /// that row everywhere. The current user is fetched again through LS.User.Current() at each
        /// check rather than being held in a local.
        /// </summary>
        private void __Renderedittickfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\r\n        ");

// The SQL returns every ticket column plus GETDATE() as datenow. It also returns slatime, which is
// slainitial minus now when resolvecalc is 0 and slaresolved minus now otherwise, and slatype, a
// copy of resolvecalc. The LEFT OUTER JOIN keeps a ticket that has no team row, and teamid is then
// DBNull. If several team rows exist, only the first returned row is used. Rows[0] throws
// IndexOutOfRangeException when the id matches no ticket, so nothing after this point renders.
DataRow dr = DB.ExecuteDataset("SELECT htblticket.*, GETDATE() AS datenow, CASE WHEN htblticket.resolvecalc = 0 THEN htblticket.slainitial - GETDATE() ELSE htblticket.slaresolved - GETDATE() END AS slatime, \r\n                                                    htblticket.resolvecalc AS slatype, htblticketteam.teamid FROM htblticket LEFT OUTER JOIN htblticketteam ON htblticket.ticketid = htblticketteam.ticketid WHERE htblticket.ticketid = @p1", DB.NewDBParameter("@p1", Request["id"])).Rows[0];

            __w.Write("\r\n        <input type=\"hidden\" name=\"sendingNote\" value=\"");
            
  // The comparison yields a bool, so the hidden field holds "True" when sendingNote is exactly "1"
  // and "False" for any other value or when the parameter is absent.
  __w.Write(HttpUtility.HtmlEncode(Request["sendingNote"]=="1"));

            __w.Write("\"/>\r\n        <div style=\"display: inline-block; margin-bottom: 20px;\">\r\n            " +
                    "<input type=\"text\" style=\"width: 0; height: 0; border: none; visibility:hidden\"" +
                    " />\r\n            <table data-tick=\"");
            
   // The ticket id is echoed from the request, HTML-encoded, into data-tick. It is the same raw
   // value that was bound as @p1 above, not a value read back from the row.
   __w.Write(HttpUtility.HtmlEncode(Request["id"]));

            __w.Write("\" id=\"newtickettable\">\r\n                ");
            
   // With TicketSetType the user gets a select of types. Without it, the else branch writes a
   // hidden input with the same name ttype, so the posted form carries ttype in both cases.
   if (LS.User.Current().IsInRole(Permission.TicketSetType)) { 
            
            __w.Write("\r\n                        <tr>\r\n                            <td>\r\n            " +
                    "                    <label for=\"type\">");
            
                                        __w.Write(Tr.Do("Type"));

            __w.Write(":</label>\r\n                            </td>\r\n                            <td>\r" +
                    "\n                                <select id=\"ttype\" name=\"ttype\" style=\"float: le" +
                    "ft;\" class=\"selectp\">\r\n                                    ");
            
       // Types are listed in the order the controller's Values collection gives them. No sorting
       // is applied here.
       foreach (TicketType tt in TicketTypeController.GetClonedCachedTicketTypes().Values) {
                                        // A disabled type is still listed when it is the ticket's
                                        // current type, so the select can show the stored value
                                        // instead of silently falling back to another option. The
                                        // (int) unboxing needs tickettypeid to be non-null; a
                                        // DBNull there throws InvalidCastException.
                                        if (tt.Enabled || tt.TicketTypeID == (int)dr["tickettypeid"])
                                        { 
            
            __w.Write("\r\n                                            <option style=\"background-image: u" +
                    "rl(");
            
            __w.Write(General.PathPrefix());

            __w.Write("helpdesk/icons/");
            
                                                                __w.Write(HttpUtility.HtmlEncode(tt.Icon));

            __w.Write("); background-repeat: no-repeat; background-position-y: center; padding-left" +
                    ": 20px; margin-left: 5px;\"\r\n                                                " +
                    "");
            
                                               // Only the option whose TicketTypeID equals the
                                               // ticket's tickettypeid gets selected. If the
                                               // current type is missing from the collection, no
                                               // option is marked and the browser shows the first
                                               // one.
                                               if (tt.TicketTypeID == (int)dr["tickettypeid"]) { 
            
            __w.Write(" selected=\"selected\"");
            
                                                                                                 }

            __w.Write(" value=\"");
            
                                                                                                                    __w.Write(HttpUtility.HtmlEncode(tt.TicketTypeID));

            __w.Write("\">\r\n                                                ");
            
                                           // The option text is the type name for the current
                                           // user's Lang, passed through Strings.UCaseFirst and
                                           // HTML-encoded. The icon path written above is also
                                           // encoded before it goes into the inline CSS url().
                                           __w.Write(HttpUtility.HtmlEncode(Strings.UCaseFirst(tt.GetNameTranslation(LS.User.Current().Lang))));

            __w.Write("\r\n                                            </option>\r\n                     " +
                    "                       ");
            
                                        }
                                    } 
            
            __w.Write("\r\n                                </select>\r\n                            </td>\r" +
                    "\n                        </tr>\r\n                        ");
            
   } 
   else { 
            
            __w.Write("\r\n                           <input type=\"hidden\"id=\"ttype\" name=\"ttype\" value=\"" +
                    "");
            
                                                                    // The current type id is posted back unchanged. The
                                                                    // form then submits the same ttype whether or not
                                                                    // the user may change it.
                                                                    __w.Write(HttpUtility.HtmlEncode((int)dr["tickettypeid"]));

            __w.Write("\">\r\n                       ");
            
   } 
            
   // The state row needs TicketSetState, and then either TicketChangeTicketsOfOtherAgents or
   // ownership of the ticket. Unlike the type field, there is no hidden fallback, so a user who
   // fails either check submits no state value at all.
   if (LS.User.Current().IsInRole(Permission.TicketSetState)) { 
            
       // Both sides are compared as strings. A DBNull agentid becomes "", which never equals a
       // numeric AgentId string, so an unassigned ticket shows the state field only to holders of
       // TicketChangeTicketsOfOtherAgents.
       if (LS.User.Current().IsInRole(Permission.TicketChangeTicketsOfOtherAgents) || LS.User.Current().AgentId.ToString() == dr["agentid"].ToString()) { 
            
            __w.Write("\r\n                        <tr>\r\n                            <td>\r\n            " +
                    "                    <label for=\"state\">\r\n                                   " +
                    " ");
            
                              __w.Write(Tr.Do("State"));

            __w.Write(":</label>\r\n                            </td>\r\n                            " +
                    "<td>\r\n                                ");
            
                           // When the request carries closing=1, the state is fixed to StateID 1.
                           // It is shown as coloured text with a hidden state input of value 1,
                           // instead of a select, so the user can't pick a different state.
                           if (Request["closing"]=="1") { 
                                    // State 1 is fetched by id from StateController. Its Color and
                                    // translated name fill the span below, inside a CSS
                                    // light-dark() pair whose dark half is always
                                    // var(--global-white-80).
                                    State s = StateController.GetCachedState(1);
            
            __w.Write("\r\n                                    <span style=\"color: light-dark(");
            
                                                          __w.Write(HttpUtility.HtmlEncode(s.Color));

            __w.Write(", var(--global-white-80));\">");
            
                                                                                                         __w.Write(HttpUtility.HtmlEncode(Strings.UCaseFirst(s.GetNameTranslation(LS.User.Current().Lang))));

            __w.Write("</span>\r\n                                    <input type=\"hidden\" id=\"state\"" +
                    " name=\"state\" value=\"1\"/>\r\n                                ");
            
                           } else { 
            
            __w.Write("\r\n\r\n                                <select id=\"state\" name=\"state\" clas" +
                    "s=\"selectp\">\r\n                                    ");
            
               // Every state from the controller's collection is offered, with no Enabled filter
               // as there is for types. Each option is coloured with its own Color.
               foreach (State s in StateController.GetClonedCachedStates().Values) { 
            
            __w.Write("\r\n                                    <option style=\"color: light-dark(");
            
                                                  __w.Write(HttpUtility.HtmlEncode(s.Color));

            __w.Write(", var(--global-white-80));\"\r\n                                        ");
            
                                               // Preselects the option whose StateID equals the
                                               // ticket's ticketstateid. The (int) cast needs
                                               // ticketstateid to be non-null.
                                               if ((Request["closing"]!="1" && s.StateID==(int)dr["ticketstateid"]) || (Request["closing"]=="1" && s.StateID == 1)) { 
            
            __w.Write(" selected=\"selected\"");
            
                                                                                                                                                                     }

            __w.Write(" value=\"");
            
                                                                                                                                               __w.Write(HttpUtility.HtmlEncode(s.StateID));

            __w.Write("\">\r\n                                        ");
            
                                           __w.Write(HttpUtility.HtmlEncode(Strings.UCaseFirst(s.GetNameTranslation(LS.User.Current().Lang))));

            __w.Write("\r\n                                    </option>\r\n                         " +
                    "           ");
            
               }
            
            __w.Write("\r\n                                </select>\r\n                                ");
            
                           } 
            
            __w.Write("\r\n                            </td>\r\n                        </tr>\r\n            " +
                    "            ");
            
       } 
   } 
            
   // Priority is shown only with TicketSetPriority. As with state, no hidden input is written
   // otherwise, so the posted form lacks priority for users without the permission.
   if (LS.User.Current().IsInRole(Permission.TicketSetPriority)) { 
            
            __w.Write("\r\n                        <tr>\r\n                            <td>\r\n            " +
                    "                    <label for=\"priority\">\r\n                                  " +
                    "  ");
            
                                 __w.Write(Tr.Do("Priority"));

            __w.Write(":</label>\r\n                            </td>\r\n                            <td" +
                    ">\r\n                                <select id=\"priority\" name=\"priority\" class" +
                    "=\"selectp\">\r\n                                    ");
            
               foreach (Priority p in PriorityController.GetClonedCachedPriorities().Values) { 
            
            __w.Write("\r\n                                    <option style=\"color: light-dark(");
            
                                                  __w.Write(HttpUtility.HtmlEncode(p.Color));

            __w.Write(", var(--global-white-80));\"\r\n                                        ");
            
                                           // The option matching the ticket's priority column is
                                           // preselected. For example, a ticket with priority 3
                                           // marks only the option whose PriorityID is 3.
                                           if (p.PriorityID == (int)dr["priority"]) { 
            
            __w.Write(" selected=\"selected\"");
            
                                                                                                  }

            __w.Write(" value=\"");
            
                                                                                                           __w.Write(HttpUtility.HtmlEncode(p.PriorityID));

            __w.Write("\">\r\n                                        ");
            
                                           __w.Write(HttpUtility.HtmlEncode(Strings.UCaseFirst(p.GetNameTranslation(LS.User.Current().Lang))));

            __w.Write("\r\n                                    </option>\r\n                         " +
                    "           ");
            
               }
            
            __w.Write("\r\n                                </select>\r\n                            </td>\r" +
                    "\n                        </tr>\r\n                        ");
            
   } 
            
   // Because && binds tighter than ||, this reads as (TicketRedirectOtherTeams and
   // (TicketAdministrator or any htblagentteam row for this agent in the ticket's team)) or a row
   // in that team with webroleid 2. So a user without TicketRedirectOtherTeams still sees the team
   // select when they hold a webroleid 2 row in the ticket's team. A user with the permission who
   // is neither an administrator nor a member of that team does not see it. Each query runs only
   // if the operands before it don't already decide the result.
   if (LS.User.Current().IsInRole(Permission.TicketRedirectOtherTeams) && (LS.User.Current().IsInRole(Permission.TicketAdministrator) || DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE teamid = @teamId AND agentid = @agentId", DB.NewDBParameter("@teamId", dr["teamid"]), DB.NewDBParameter("@agentId", LS.User.Current().AgentId)).Rows.Count > 0) || DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE teamid = @teamId AND agentid = @agentId AND webroleid = 2", DB.NewDBParameter("@teamId", dr["teamid"]), DB.NewDBParameter("@agentId", LS.User.Current().AgentId)).Rows.Count > 0) { 
            
            __w.Write("\r\n                        <tr>\r\n                            <td>\r\n            " +
                    "                    <label for=\"team\">\r\n                                    " +
                    "");
            
                                __w.Write(Tr.Do("Team"));

            __w.Write(":</label>\r\n                            </td>\r\n                            <td>\r" +
                    "\n                                <select id=\"team\" name=\"team\" class=\"selectp\">\r" +
                    "\n                                    ");
            
               // Teams are ordered by their name translation for the user's Lang when one exists,
               // and by Name otherwise. The ordered pairs are then turned back into a dictionary
               // and its Values are looped over. LS.User.Current() is called again inside the key
               // selector for every team.
               foreach (Team t in TeamController.GetClonedCachedTeams().OrderBy(kvp => kvp.Value.NameTranslations.ContainsKey(LS.User.Current().Lang) ? kvp.Value.NameTranslations[LS.User.Current().Lang] : kvp.Value.Name).ToDictionary(x => x.Key, x => x.Value).Values) { 
            
            __w.Write("\r\n                                    <option style=\"color: light-dark(");
            
                                                  __w.Write(HttpUtility.HtmlEncode(t.Color));

            __w.Write(", var(--global-white-80));\"\r\n                                        ");
            
                                           // A ticket with no team has a DBNull teamid, which
                                           // matches no team.
                                           if (t.TeamID.ToString() == dr["teamid"].ToString()) { 
            
            // Marks the ticket's current team as selected. Both sides are compared as strings, so
            // a DBNull teamid, which becomes "", leaves every option unselected.
            __w.Write(" selected=\"selected\"\r\n                                        ");
            
                                        } 
            
            __w.Write(" value=\"");
            
                                        // Option values are the numeric TeamID, while the visible
                                        // text below uses the translated name. The posted team
                                        // value is therefore an id, whatever the display language.
                                        __w.Write(HttpUtility.HtmlEncode(t.TeamID));

            __w.Write("\">\r\n                                        ");
            
                                   __w.Write(HttpUtility.HtmlEncode(Strings.UCaseFirst(t.GetNameTranslation(LS.User.Current().Lang))));

            __w.Write("</option>\r\n                                    ");
            
               } 
            
            __w.Write("\r\n                                </select>\r\n                            </td>\r" +
                    "\n                        </tr>\r\n                        ");
            
   } 
            
   // The agent row appears with either TicketAssign or TicketReassign. The "Set self" link further
   // down additionally requires TicketReassign.
   if (LS.User.Current().IsInRole(Permission.TicketAssign) || LS.User.Current().IsInRole(Permission.TicketReassign)) { 
            
            __w.Write("\r\n                            <tr>\r\n                                <td valign=" +
                    "\"top\">\r\n                                    <label for=\"agent\">");
            
                                                __w.Write(Tr.Do("Agent"));

            __w.Write(":</label>\r\n                                </td>\r\n                                " +
                    "<td>\r\n                                    ");
            
                                   int agentid = -10;
                                    // int.TryParse overwrites the out variable with 0 when parsing
                                    // fails, so a DBNull agentid, which becomes "", leaves agentid
                                    // at 0 rather than the initial -10. The lookup below then
                                    // receives 0.
                                    int.TryParse(dr["agentid"].ToString(), out agentid);
                                    // The null check that follows covers any id for which
                                    // GetCachedAgent returns nothing, including the unassigned
                                    // case.
                                    Agent agent = AgentController.GetCachedAgent(agentid);
            
            __w.Write("\r\n                                        <table>\r\n                         " +
                    "                   <tr>\r\n                                                <td>" +
                    "\r\n                                                    <div id=\"agentselecteddiv\"" +
                    ">");
            
                                                                                                  // The assigned agent's Client.Name is HTML-encoded
                                                                                                  // into agentselecteddiv. When no agent was found,
                                                                                                  // the div is written empty.
                                                                                                  if (agent!=null) { __w.Write("<span>" + HttpUtility.HtmlEncode(agent.Client.Name) + "</span>"); }

            __w.Write("</div>\r\n                                                    <div id=\"agentselec" +
                    "tdiv\">\r\n                                                        <a class=\"dela" +
                    "ssigned btn\" href=\"#\" ");
            
                                                                                                  // The Unassign link is always written. When there is
                                                                                                  // no agent it is only hidden with display:none, so
                                                                                                  // the element still exists in the page.
                                                                                                  if (agent==null) { 
            
            __w.Write("style=\"display: none;\"");
            
                                                                                                                     } 
            
            __w.Write("><img width=\"16\" height=\"16\" alt=\"\" src=\"");
            
                                                                                                                                                                             __w.Write(General.PathPrefix());

            __w.Write("images/agent--minus.png\" align=\"absbottom\"/>&nbsp;");
            
                                                                                                                                                                                                                                            __w.Write(Tr.Do("Unassign"));

            __w.Write("</a>\r\n                                                        <a id=\"agentassig" +
                    "nbtn\" class=\"btn\"><img width=\"16\" height=\"16\" alt=\"\" src=\"");
            
                                                                                                                            __w.Write(General.PathPrefix());

            __w.Write("images/agent.png\" align=\"absbottom\"/>&nbsp;");
            
                                                                                                                                                                                 __w.Write(Tr.Do("Select agent"));

            __w.Write("</a>\r\n                                                        ");
            
                                                    if (LS.User.Current().IsInRole(Permission.TicketReassign)) { 
            
            __w.Write("\r\n                                                            <a id=\"assigntos" +
                    "elfeddit\" class=\"btn\" ");
            
                                                                                      // "Set self" is hidden when the ticket already
                                                                                      // belongs to the current agent. For an unassigned
                                                                                      // ticket agentid is 0, so the link shows unless the
                                                                                      // current user's AgentId is also 0.
                                                                                      if (agentid==LS.User.Current().AgentId) { 
            
            __w.Write("style=\"display: none;\"");
            
                                                                                                                               } 
            
            __w.Write("><img width=\"16\" height=\"16\" alt=\"\" src=\"");
            
                                                                                                                                                                                      __w.Write(General.PathPrefix());

            __w.Write("images/user--arrow.png\" align=\"absbottom\"/>&nbsp;");
            
                                                                                                                                                                                                                                                       __w.Write(Tr.Do("Set self"));

            __w.Write("</a>\r\n                                                        ");
            
                                                   } 
            
            __w.Write("\r\n                                                    </div>\r\n              " +
                    "                                  </td>\r\n                                        " +
                    "    </tr>\r\n                                        </table>\r\n                     " +
                    "           </td>\r\n                            </tr>\r\n                        ");
            
   } 
            
            // A row of four non-breaking-space cells with white text and the id whiterow. It is
            // written for every user, whatever their permissions.
            __w.Write("\r\n                        <tr style=\"color: white;\" id=\"whiterow\">\r\n            " +
                    "                <td>\r\n                                &nbsp;\r\n         " +
                    "                   </td>\r\n                            <td>\r\n                   " +
                    "             &nbsp;\r\n                            </td>\r\n                          " +
                    "  <td>\r\n                                &nbsp;\r\n                            </t" +
                    "d>\r\n                            <td>\r\n                                &nbsp;\r" +
                    "\n                            </td>\r\n                        </tr>\r\n                " +
                    "\r\n                ");
            
            // Server.Execute processes the same page with action=getcustfields and this ticket's
            // id, and writes that request's output to the current response. The raw request id is
            // appended to the query string unencoded.
            Server.Execute(General.PathPrefix() + "helpdesk/HelpdeskActions.aspx?action=getcustfields&ticketid=" + Request["id"]);

            __w.Write("\r\n            </table>\r\n        </div>\r\n        <div style=\"display: inline-block" +
                    "; vertical-align: top;\">\r\n            ");
            
            // After removing the double negations, the SLA fieldset shows when the user has
            // TicketSetSla, or has an htblagentteam row for the ticket's team with webroleid 2.
            // The query runs only when the permission is missing, because && stops at the first
            // false operand.
            if (!(((!LS.User.Current().IsInRole(Permission.TicketSetSla)) && (!(DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE agentid = @p1 AND teamid = @p2 AND webroleid = 2", DB.NewDBParameter("@p1", LS.User.Current().AgentId), DB.NewDBParameter("@p2", dr["teamid"])).Rows.Count > 0)))))
 { 
            
            __w.Write("\r\n            <fieldset>\r\n                <legend><b>\r\n                    ");
            
                __w.Write(Tr.Do("Service-level agreement"));

            __w.Write("</b></legend>\r\n                <table width=\"100%\" id=\"secondtickettable\"" +
                    " style=\"margin-top: 5px;\">\r\n                    ");
            
               // A DBNull slaname also becomes "", so the current-SLA display, the new-time
               // pickers and the Remove SLA checkbox appear only for tickets with a named SLA. The
               // custom-SLA section further down is written either way.
               if (dr["slaname"].ToString()!="") { 
            
            __w.Write("\r\n                    <tr>\r\n                        <td valign=\"top\" style=\"" +
                    "margin-bottom: 10px;\">\r\n                            <label>\r\n               " +
                    "                 ");
            
                                 __w.Write(Tr.Do("Current SLA"));

            __w.Write(":</label>\r\n                        </td>\r\n                        <td valign=\"" +
                    "top\" style=\"margin-bottom: 10px;\">\r\n                            ");
            
                       // SQL Server represents a datetime difference as an offset from 1900-01-01
                       // 00:00, so subtracting that base gives the remaining time as a TimeSpan.
                       // For example, a slatime of 1900-01-02 03:00 gives +1d 3h. A slatime of
                       // 1899-12-31 22:00 gives -2h, which means the deadline passed two hours
                       // ago.
                       TimeSpan ts = (DateTime)dr["slatime"] - DateTime.Parse("1900-01-01 00:00:00.000"); 
                                        // TimeSpan components carry the sign of the whole span,
                                        // such as Hours = -2 for -2h. Multiplying by sign makes
                                        // every component non-negative for the tests and output
                                        // below.
                                        int sign = ts.Ticks < 0 ? -1 : 1;
                                        // The text turns red when the deadline has passed (sign
                                        // -1), or when under 31 minutes remain with zero days and
                                        // hours. For example, 0d 0h 30m is red and 0d 0h 31m is
                                        // not. 1d 0h 5m is not red either, because Days is
                                        // nonzero.
                                        string style = ((ts.Days * sign == 0 && ts.Hours * sign == 0 && ts.Minutes * sign < 31) || sign == -1) ?
                                            "light-dark(var(--global-red-100), var(--global-red-90))" : "light-dark(var(--global-dark-100), var(--global-white-100))";
            
            __w.Write("\r\n                            <span title=\" ");
            
                                  // bool.Parse reads the bit column's "True"/"False" text. A false
                                  // slatype (resolvecalc 0) labels the countdown as initial
                                  // response time; a true one labels it as resolve time. A DBNull
                                  // value would make bool.Parse throw FormatException.
                                  __w.Write(!bool.Parse(dr["slatype"].ToString()) ? Tr.Do("Initial response time") : Tr.Do("Resolve time"));

            __w.Write("\"\r\n                                style=\"color: ");
            
                                      __w.Write(HttpUtility.HtmlEncode(style));

            __w.Write(";\">\r\n                                ");
            
                           __w.Write(HttpUtility.HtmlEncode(dr["slaname"].ToString()));

            __w.Write(":&nbsp;<img style=\"margin-right: 5px;\" align=\"absbottom\" alt=\"\"\r\n       " +
                    "                             src=\"");
            
                                   __w.Write(General.PathPrefix());

            __w.Write("images/");
            
                                                     // The same slatype test picks between the two icon
                                                     // file names, so the icon always agrees with the
                                                     // title text above.
                                                     __w.Write(!bool.Parse(dr["slatype"].ToString()) ? "clock_green" : "alarm-clock-select-remain");

            __w.Write(".png\"\r\n                                    width=\"16\" height=\"16\" /><b style=" +
                    "\"margin-right: 2px;\">");
            
                                                                  // Prints the absolute days, hours and minutes, with
                                                                  // a leading "- " when overdue. For example, a span
                                                                  // of -(1d 3h 20m) has Days -1, Hours -3 and Minutes
                                                                  // -20, and prints "- 1d 3h 20m". Seconds are
                                                                  // dropped.
                                                                  __w.Write((sign < 0 ? "- " : "") + (ts.Days * sign).ToString() + "d " + (ts.Hours * sign).ToString() + "h " + (ts.Minutes * sign).ToString() + "m");

            __w.Write("</b></span>\r\n                        </td>\r\n                    </tr>\r\n           " +
                    "         <tr>\r\n                        <td>\r\n                            <td" +
                    ">\r\n                            </td>\r\n                        </td>\r\n           " +
                    "         </tr>\r\n                    <tr>\r\n                        <td valign=\"" +
                    "top\">\r\n                            <label style=\"margin-left: 10px;\">\r\n     " +
                    "                           <input type=\"checkbox\" id=\"changeslatime\" name=\"chang" +
                    "eslatime\" style=\"margin-top: 2px\" />&nbsp;");
            
        __w.Write(Tr.Do("New SLA time"));

            // Closes the first table and opens changeslatimeinput. It holds the day, hour and
            // minute selects, posted as sladay, slahour and slaminute.
            __w.Write(@":</label>
                        </td>
                        <td>
                            &nbsp;
                        </td>
                    </tr>
                </table>
                <br class=""clear"" />
                <div id=""changeslatimeinput"" style=""margin-left: 45px;"">
                    <select class=""selectp2"" name=""sladay"" id=""sladay"" data-width=""65px"">
                        ");
            
                   // The day select offers 0 to 30 with 1 preselected. The hour (0 to 23) and
                   // minute (0 to 59) selects below have no selected attribute, so they show their
                   // first option, 0. The default new time is therefore 1d 0h 0m.
                   for (int i = 0; i < 31; i++) { 
            
            __w.Write(@"
                        <option value=""");
            
                   __w.Write(i);

            __w.Write("\" ");
            
                          if (i==1) { 
            
            __w.Write("selected=\"selected\" ");
            
                                                      }

            __w.Write(">\r\n                            ");
            
                       __w.Write(i);

            __w.Write("</option>\r\n                        ");
            
                   } 
            
            __w.Write("\r\n                    </select>\r\n                    <span style=\"float: left; p" +
                    "adding-top: 4px; margin-left: 2px; margin-right: 5px;\">\r\n                       " +
                    " ");
            
                   __w.Write(Tr.Do("days"));

            __w.Write("\r\n                    </span>\r\n                    <select class=\"selectp2\" n" +
                    "ame=\"slahour\" id=\"slahour\" data-width=\"65px\">\r\n                        ");
            
                   for (int i = 0; i < 24; i++) { 
            
            __w.Write("\r\n                        <option value=\"");
            
                   __w.Write(i);

            __w.Write("\">\r\n                            ");
            
                       __w.Write(i);

            __w.Write("</option>\r\n                        ");
            
                   } 
            
            __w.Write("\r\n                    </select>\r\n                    <span style=\"float: left; p" +
                    "adding-top: 4px; margin-left: 2px; margin-right: 5px;\">\r\n                       " +
                    " ");
            
                   __w.Write(Tr.Do("hours"));

            __w.Write("\r\n                    </span>\r\n                    <select class=\"selectp2\" n" +
                    "ame=\"slaminute\" id=\"slaminute\" data-width=\"65px\">\r\n                        ");
            
                   for (int i = 0; i < 60; i++) { 
            
            __w.Write("\r\n                        <option value=\"");
            
                   __w.Write(i);

            __w.Write("\">\r\n                            ");
            
                       __w.Write(i);

            __w.Write("</option>\r\n                        ");
            
                   } 
            
            __w.Write("\r\n                    </select>\r\n                    <span style=\"float: left; p" +
                    "adding-top: 4px; margin-left: 2px; margin-right: 5px;\">\r\n                       " +
                    " ");
            
                   __w.Write(Tr.Do("minutes"));

            // Writes the Remove SLA checkbox and opens a new table. When a current SLA exists, the
            // "Create custom SLA" row that follows lands in this new table.
            __w.Write("</span>\r\n                </div>\r\n                <br class=\"clear\" />\r\n     " +
                    "           <table>\r\n                    <tr>\r\n                        <td va" +
                    "lign=\"top\">\r\n                            <label style=\"margin-left: 10px;\">\r\n" +
                    "                                <input type=\"checkbox\" id=\"removeticketsla\" n" +
                    "ame=\"removeticketsla\" style=\"margin-top: 2px\" />&nbsp;");
            
                __w.Write(Tr.Do("Remove SLA"));

            __w.Write("</label>\r\n                        </td>\r\n                        <td>\r\n        " +
                    "                    &nbsp;\r\n                        </td>\r\n                   " +
                    " </tr>\r\n                    ");
            
               } 
            
            // When the ticket has no SLA name, the block above is skipped, so this row goes into
            // secondtickettable instead. In both cases exactly one table is open here, and the
            // markup below closes it.
            __w.Write("\r\n                    <tr>\r\n                        <td valign=\"top\">\r\n       " +
                    "                     <label style=\"margin-left: 10px;\">\r\n                       " +
                    "         <input type=\"checkbox\" id=\"customticketsla\" name=\"customticketsla\" styl" +
                    "e=\"margin-top: 2px\" />&nbsp;");
            
                    __w.Write(Tr.Do("Create custom SLA"));

            __w.Write(@":</label>
                        </td>
                        <td>
                            &nbsp;
                        </td>
                    </tr>
                </table>
                <table id=""customticketslainput"" style=""margin-left: 45px;"">
                    <tr>
                        <td>
                            ");
            
                       __w.Write(Tr.Do("Name"));

            __w.Write(@":
                        </td>
                        <td>
                            <input type=""text"" id=""slaname"" name=""slaname"" class=""stylish"" value=""");
            
                                                                                              // The custom SLA name field starts with the text
                                                                                              // returned by Tr.Do("Custom SLA"). A user who
                                                                                              // submits without editing it posts that text as
                                                                                              // slaname.
                                                                                              __w.Write(Tr.Do("Custom SLA"));

            __w.Write("\"\r\n                                style=\"width: 198px;\" />\r\n              " +
                    "          </td>\r\n                    </tr>\r\n                    <tr>\r\n        " +
                    "                <td>\r\n                            ");
            
                       __w.Write(Strings.UCaseFirst(Tr.Do("Hours")));

            // The hours select posts 0 for the first option and 1 for the second. The 0 option
            // comes first and carries no selected attribute, so it is the default.
            __w.Write(":\r\n                        </td>\r\n                        <td>\r\n                 " +
                    "           <select class=\"selectp\" name=\"hours\" id=\"hours\">\r\n               " +
                    "                 <option value=\"0\">");
            
                                                  __w.Write(Tr.Do("Calendar hours"));

            __w.Write("</option>\r\n                                <option value=\"1\">");
            
                                             __w.Write(Tr.Do("Business hours"));

            __w.Write("</option>\r\n                            </select>\r\n                        </t" +
                    "d>\r\n                    </tr>\r\n                    <tr>\r\n                    " +
                    "    <td>\r\n                            ");
            
                       __w.Write(Tr.Do("Initial response time"));

            __w.Write(":\r\n                        </td>\r\n                        <td>\r\n                 " +
                    "           <div class=\"slashuve\">\r\n                                <select cl" +
                    "ass=\"selectp2\" id=\"sladay1\" name=\"sladay1\" data-width=\"65px\">\r\n              " +
                    "                      ");
            
                               // The initial-response pickers use suffix 1 (sladay1, slahour1,
                               // slaminute1) and default to 1 day, 0 hours and 0 minutes, as the
                               // new-time pickers do.
                               for (int i = 0; i < 31; i++) { 
            
            __w.Write("\r\n                                    <option value=\"");
            
                               __w.Write(i);

            __w.Write("\" ");
            
                                      if (i==1) { 
            
            __w.Write("selected=\"selected\" ");
            
                                                                  }

            __w.Write(">\r\n                                        ");
            
                                   __w.Write(i);

            __w.Write("</option>\r\n                                    ");
            
                               } 
            
            __w.Write("\r\n                                </select>\r\n                                <spa" +
                    "n style=\"float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;\">" +
                    "\r\n                                    ");
            
                               __w.Write(Tr.Do("days"));

            __w.Write("\r\n                                </span>\r\n                                <selec" +
                    "t class=\"selectp2\" id=\"slahour1\" name=\"slahour1\" data-width=\"65px\">\r\n          " +
                    "                          ");
            
                               for (int i = 0; i < 24; i++) { 
            
            __w.Write("\r\n                                    <option value=\"");
            
                               __w.Write(i);

            __w.Write("\">\r\n                                        ");
            
                                   __w.Write(i);

            __w.Write("</option>\r\n                                    ");
            
                               } 
            
            __w.Write("\r\n                                </select>\r\n                                <spa" +
                    "n style=\"float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;\">" +
                    "\r\n                                    ");
            
                               __w.Write(Tr.Do("hours"));

            __w.Write("\r\n                                </span>\r\n                                <selec" +
                    "t class=\"selectp2\" id=\"slaminute1\" name=\"slaminute1\" data-width=\"65px\">\r\n      " +
                    "                              ");
            
                               for (int i = 0; i < 60; i++) { 
            
            __w.Write("\r\n                                    <option value=\"");
            
                               __w.Write(i);

            __w.Write("\">\r\n                                        ");
            
                                   __w.Write(i);

            __w.Write("</option>\r\n                                    ");
            
                               } 
            
            __w.Write("\r\n                                </select>\r\n                                <spa" +
                    "n style=\"float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;\">" +
                    "\r\n                                    ");
            
                               __w.Write(Tr.Do("minutes"));

            __w.Write("</span>\r\n                            </div>\r\n                        </td>\r\n  " +
                    "                  </tr>\r\n                    <tr>\r\n                        <td>" +
                    "\r\n                            ");
            
                       __w.Write(Tr.Do("Resolve time"));

            __w.Write(":\r\n                        </td>\r\n                        <td>\r\n                 " +
                    "           <div class=\"slashuve\">\r\n                                <select cl" +
                    "ass=\"selectp2\" id=\"sladay2\" name=\"sladay2\" data-width=\"65px\">\r\n              " +
                    "                      ");
            
                               // The resolve-time pickers use suffix 2 and the same ranges: days 0
                               // to 30 with 1 preselected, hours 0 to 23, minutes 0 to 59.
                               for (int i = 0; i < 31; i++) { 
            
            __w.Write("\r\n                                    <option value=\"");
            
                               __w.Write(i);

            __w.Write("\" ");
            
                                      if (i==1) { 
            
            __w.Write("selected=\"selected\" ");
            
                                                                  }

            __w.Write(">\r\n                                        ");
            
                                   __w.Write(i);

            __w.Write("</option>\r\n                                    ");
            
                               } 
            
            __w.Write("\r\n                                </select>\r\n                                <spa" +
                    "n style=\"float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;\">" +
                    "\r\n                                    ");
            
                               __w.Write(Tr.Do("days"));

            __w.Write("\r\n                                </span>\r\n                                <selec" +
                    "t class=\"selectp2\" id=\"slahour2\" name=\"slahour2\" data-width=\"65px\">\r\n          " +
                    "                          ");
            
                               for (int i = 0; i < 24; i++) { 
            
            __w.Write("\r\n                                    <option value=\"");
            
                               __w.Write(i);

            __w.Write("\">\r\n                                        ");
            
                                   __w.Write(i);

            __w.Write("</option>\r\n                                    ");
            
                               } 
            
            __w.Write("\r\n                                </select>\r\n                                <spa" +
                    "n style=\"float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;\">" +
                    "\r\n                                    ");
            
                               __w.Write(Tr.Do("hours"));

            __w.Write("\r\n                                </span>\r\n                                <selec" +
                    "t class=\"selectp2\" id=\"slaminute2\" name=\"slaminute2\" data-width=\"65px\">\r\n      " +
                    "                              ");
            
                               for (int i = 0; i < 60; i++) { 
            
            __w.Write("\r\n                                    <option value=\"");
            
                               __w.Write(i);

            __w.Write("\">\r\n                                        ");
            
                                   __w.Write(i);

            __w.Write("</option>\r\n                                    ");
            
                               } 
            
            __w.Write("\r\n                                </select>\r\n                                <spa" +
                    "n style=\"float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;\">" +
                    "\r\n                                    ");
            
                               __w.Write(Tr.Do("minutes"));

            __w.Write("</span>\r\n                            </div>\r\n                        </td>\r\n  " +
                    "                  </tr>\r\n                    <tr>\r\n                        <td>" +
                    "\r\n                            <label style=\"font-weight: normal;\" for=\"nowdate" +
                    "\">\r\n                                ");
            
                           __w.Write(Tr.Do("Use now as start date"));

            // nowdate is rendered checked, so a custom SLA posts nowdate unless the user clears
            // the box.
            __w.Write("</label>\r\n                        </td>\r\n                        <td>\r\n       " +
                    "                     <input type=\"checkbox\" checked=\"checked\" id=\"nowdate\" name" +
                    "=\"nowdate\" />\r\n                        </td>\r\n                    </tr>\r\n     " +
                    "           </table>\r\n            </fieldset>\r\n            <br class=\"clear\" />" +
                    "\r\n            ");
            
            } 
            
            // The subscriber fieldset needs TicketListSubscribers. Without it no table is written,
            // but the editfrmsubscribers hidden inputs at the end are still written.
            if (LS.User.Current().IsInRole(Permission.TicketListSubscribers)) { 
            
            __w.Write("\r\n            <fieldset>\r\n                <legend><b>\r\n                    ");
            
                __w.Write(Tr.Do("Subscribers"));

            __w.Write("</b></legend>\r\n                ");
            
                // Inner joins to htblagents and htblusers mean a subscription whose agent or user
                // row is missing does not appear. Each row carries the user's name, the agentid
                // and the subscription type.
                DataTable ds = DB.ExecuteDataset("SELECT htblusers.name, htblagents.agentid, htblticketsubscribers.type FROM htblticketsubscribers \r\n                                                                        INNER JOIN htblagents ON htblagents.agentid = htblticketsubscribers.agentid INNER JOIN \r\n                                                                        htblusers ON htblusers.userid = htblagents.userid \r\n                                                                        WHERE htblticketsubscribers.ticketid = @p1", DB.NewDBParameter("@p1", Request["id"]));

            __w.Write(@"
                <table id=""editfrmsubscriberstable"" width=""540"">
                    <thead>
                        <tr>
                            <th width=""222"" style=""white-space: nowrap; padding-right: 7px;"">
                                ");
            
                           __w.Write(Tr.Do("Agent"));

            __w.Write(@"
                            </th>
                            <th width=""70"" style=""white-space: nowrap; padding-right: 7px;"">
                                ");
            
                           __w.Write(Tr.Do("Secondary agent"));

            __w.Write(@"
                            </th>
                            <th width=""70"" style=""white-space: nowrap; padding-right: 7px;"">
                                ");
            
                           __w.Write(Tr.Do("Internal notes only"));

            __w.Write(@"
                            </th>
                            <th width=""70"" style=""white-space: nowrap; padding-right: 7px;"">
                                ");
            
                           __w.Write(Tr.Do("Watch Only"));

            __w.Write(@"
                            </th>
                            <th width=""70"" style=""white-space: nowrap; padding-right: 7px;"">
                                &nbsp;
                            </th>
                        </tr>
                    </thead>
                    <tbody>
                        ");
            
                   // One table row per subscription. A ticket with no subscribers writes no rows
                   // here, leaving only the hidden template row below.
                   foreach (DataRow dr2 in ds.Rows) { 
            
            // data-aid and data-type carry the subscriber's agent id and type on the row itself,
            // so the row records which cell is currently active.
            __w.Write("\r\n                        <tr data-aid=\"");
            
                        __w.Write(dr2["agentid"]);

            __w.Write("\" data-type=\"");
            
                                                     __w.Write(dr2["type"]);

            __w.Write("\">\r\n                            <td style=\"white-space: nowrap;\">\r\n          " +
                    "                      ");
            
                           __w.Write(HttpUtility.HtmlEncode(dr2["name"]));

            __w.Write("\r\n                            </td>\r\n                            <td style=" +
                    "\"text-align: center; ");
            
                                              // Each of the three icon cells has a fixed data-type
                                              // of 1, 2 or 3, under the Secondary agent, Internal
                                              // notes only and Watch Only headers. Every cell
                                              // except the one matching the row's type is drawn at
                                              // 25% opacity. For example, a type 2 row dims cells
                                              // 1 and 3 and shows the note icon in full.
                                              if (dr2["type"].ToString()!="1") { 
            
            __w.Write("opacity: 0.25; filter: alpha(opacity=25); ");
            
                                                                                                              }

            __w.Write("\" data-type=\"1\" class=\"editfrmsubscriptionitem\">\r\n                          " +
                    "      <img alt=\"\" src=\"");
            
                                               __w.Write(General.PathPrefix());

            __w.Write("images/agent.png\" width=\"16\" height=\"16\" />\r\n                             " +
                    "           </td>\r\n                            <td style=\"text-align: center; ");
            
                                          if (dr2["type"].ToString()!="2") { 
            
            __w.Write("opacity: 0.25; filter: alpha(opacity=25); ");
            
                                                                                                          }

            __w.Write("\" data-type=\"2\" class=\"editfrmsubscriptionitem\">\r\n                          " +
                    "      <img alt=\"\" src=\"");
            
                                               __w.Write(General.PathPrefix());

            __w.Write("images/note.gif\" width=\"16\" height=\"16\" />\r\n                            </td" +
                    ">\r\n                            <td style=\"text-align: center; ");
            
                                          if (dr2["type"].ToString()!="3") { 
            
            __w.Write("opacity: 0.25; filter: alpha(opacity=25); ");
            
                                                                                                          }

            __w.Write("\" data-type=\"3\" class=\"editfrmsubscriptionitem\">\r\n                          " +
                    "      <img alt=\"\" src=\"");
            
                                               __w.Write(General.PathPrefix());

            __w.Write("images/eye.png\" width=\"16\" height=\"16\" />\r\n                            </td>" +
                    "\r\n                            <td style=\"text-align: center;\" data-type=\"0\" cla" +
                    "ss=\"remeditfrmsubscriber\">\r\n                                <img alt=\"\" src=\"" +
                    "");
            
                               __w.Write(General.PathPrefix());

            __w.Write("images/delete.png\" width=\"10\" height=\"10\" />\r\n                            </td" +
                    ">\r\n                        </tr>\r\n                        ");
            
                   }
            
            // A hidden template row for a new subscriber, starting with type 1. Its first cell is
            // full strength and cells 2 and 3 are dimmed, matching that type.
            __w.Write("\r\n                        <tr id=\"addsubscriptiontr\" data-type=\"1\" style=\"dis" +
                    "play: none;\">\r\n                            <td style=\"white-space: nowrap;\">\r" +
                    "\n                                <select>\r\n                                    <o" +
                    "ption value=\"\">\r\n                                    ");
            
                            __w.Write(Tr.Do("None selected"));

            __w.Write("...</option>\r\n                                    ");
            
            // Inactive agents and agents whose Client.ClientID is 0 or less are left out of the
            // picker. The first option has an empty value, labelled with Tr.Do("None selected").
            foreach (Agent a in AgentController.GetClonedCachedAgents().Values) { if (!a.Active || a.Client.ClientID<=0) continue; 
            
            __w.Write("\r\n                                            <option value=\"");
            
                       __w.Write(a.AgentID);

            __w.Write("\">");
            
                                                        __w.Write(HttpUtility.HtmlEncode(a.Client.Name));

            __w.Write("</option>\r\n                                        ");
            
            }
            
            __w.Write("\r\n                                </select>\r\n                            </td" +
                    ">\r\n                            <td style=\"text-align: center;\" data-type=\"1\" cl" +
                    "ass=\"editfrmsubscriptionitem\">\r\n                                <img alt=\"\" sr" +
                    "c=\"");
            
                               __w.Write(General.PathPrefix());

            __w.Write("images/agent.png\" width=\"16\" height=\"16\" />\r\n                            </td" +
                    ">\r\n                            <td style=\"text-align: center; opacity: 0.25; fil" +
                    "ter: alpha(opacity=25);\" data-type=\"2\"\r\n                                class=" +
                    "\"editfrmsubscriptionitem\">\r\n                                <img alt=\"\" src=\"" +
                    "");
            
                               __w.Write(General.PathPrefix());

            __w.Write("images/note.gif\" width=\"16\" height=\"16\" />\r\n                            </td" +
                    ">\r\n                            <td style=\"text-align: center; opacity: 0.25; fil" +
                    "ter: alpha(opacity=25);\" data-type=\"3\"\r\n                                class=" +
                    "\"editfrmsubscriptionitem\">\r\n                                <img alt=\"\" src=\"" +
                    "");
            
                               __w.Write(General.PathPrefix());

            __w.Write("images/eye.png\" width=\"16\" height=\"16\" />\r\n                            </td" +
                    ">\r\n                            <td style=\"text-align: center; data-type=\"0\" cla" +
                    "ss=\"remeditfrmsubscriber\">\r\n                                <img alt=\"\" src=\"" +
                    "");
            
                               __w.Write(General.PathPrefix());

            // Ends the subscriber table. It then writes the addeditfrmsubscriber link, whose title
            // and image alt both use Tr.Do("add subscriber").
            __w.Write("images/delete.png\" width=\"10\" height=\"10\" />\r\n                            </td" +
                    ">\r\n                        </tr>\r\n                    </tbody>\r\n                " +
                    "</table>\r\n                <div style=\"margin-top: 10px; margin-bottom: 5px;\">\r\n " +
                    "                   <a style=\"margin-left: 3px; margin-top: -4px;\" href=\"#\" id=\"ad" +
                    "deditfrmsubscriber\"\r\n                        class=\"btn\" title=\"");
            
                       __w.Write(Tr.Do("add subscriber"));

            __w.Write("\">\r\n                        <img src=\"");
            
                        __w.Write(General.PathPrefix());

            __w.Write("images/plus.png\" alt=\"");
            
                                                                   __w.Write(Tr.Do("add subscriber"));

            __w.Write("\" /></a>\r\n                </div>\r\n            </fieldset>\r\n            ");
            
        } 
            
            // These hidden inputs are written for every user after both fieldsets.
            // editfrmsubscribers and editfrmsubscribersremove start empty, and tid repeats the
            // HTML-encoded request id.
            __w.Write("\r\n        </div>\r\n        <br class=\"clear\" />\r\n        <input type=\"hidde" +
                    "n\" name=\"editfrmsubscribers\" id=\"editfrmsubscribers\" value=\"\" />\r\n        <inp" +
                    "ut type=\"hidden\" name=\"editfrmsubscribersremove\" id=\"editfrmsubscribersremov" +
                    "e\" value=\"\" />\r\n        <input type=\"hidden\" name=\"tid\" id=\"tid\" value=\"");
            
                                                                                          __w.Write(HttpUtility.HtmlEncode(Request["id"]));

            // Closes the form with the ticketisbeingedited div and three empty custom-field
            // inputs. It also writes a hidden input with id agent and an initial value of -2.
            __w.Write("\" />\r\n        <div style=\"display: none;\" id=\"ticketisbeingedited\">\r\n        <" +
                    "/div>\r\n        <input type=\"hidden\" id=\"customfields\" name=\"customfields\" />" +
                    "\r\n        <input type=\"hidden\" id=\"customfieldsIndependant\" name=\"customfields" +
                    "Independant\" />\r\n        <input type=\"hidden\" id=\"deletedCustomFields\" name=\"d" +
                    "eletedCustomFields\" />\r\n        <input type=\"hidden\" id=\"agent\" name=\"agent\" " +
                    "value=\"-2\"/>\r\n        ");
        }
    }
}

#pragma warning restore 1591
