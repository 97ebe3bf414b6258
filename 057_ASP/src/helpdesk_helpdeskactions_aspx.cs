/*
 * Renders the edit form for one helpdesk ticket as HTML, using the ticket ID given in the
 * request's id value. It loads that ticket's row once at the start. Each block after that writes
 * one part of the form: type, state, priority, team and agent controls, an SLA panel and a
 * subscriber editor. Each part is shown or hidden by the current user's permissions and
 * preselected from the loaded row. The method also reads the request values closing and
 * sendingNote, the user from LS.User.Current(), and cached lists from the helpdesk controllers.
 * Custom-field markup comes from a nested Server.Execute with action=getcustfields, and the form
 * ends with hidden inputs that carry the ticket id and start-empty fields.
 */
namespace ASP {
    #line 1 "App_Web_cttgitgf.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "App_Web_cttgitgf.cs"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 3 "App_Web_cttgitgf.cs"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 4 "App_Web_cttgitgf.cs"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 5 "App_Web_cttgitgf.cs"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 6 "App_Web_cttgitgf.cs"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 7 "App_Web_cttgitgf.cs"
    using System.Web.UI.WebControls.WebParts;
    
    #line default
    #line hidden
    
    #line 8 "App_Web_cttgitgf.cs"
    
    #line default
    #line hidden
    
    #line 9 "App_Web_cttgitgf.cs"
    
    #line default
    #line hidden
    
    #line 10 "App_Web_cttgitgf.cs"
    
    #line default
    #line hidden
    
    #line 11 "App_Web_cttgitgf.cs"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 12 "App_Web_cttgitgf.cs"
    using System.Net.Mail;
    
    #line default
    #line hidden
    
    #line 13 "App_Web_cttgitgf.cs"
    using Ralvorix;
    
    #line default
    #line hidden
    using System.Data;
    
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Writes the whole form straight to __w in document order; parameterContainer is never
        /// read in this method. Every block below indexes the single ticket row loaded at the top,
        /// so that query has to run before any of them. Permission checks call LS.User.Current()
        /// again at each gate instead of holding one reference, so each gate uses whatever that
        /// call returns at that point.
        /// </summary>
        private void __Renderedittickfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\n        ");
			
		// Loads the ticket with computed columns. datenow is the database clock. slatime is the
		// time left until the deadline that applies: slainitial while resolvecalc is 0, otherwise
		// slaresolved. slatype repeats resolvecalc. teamid comes from the left-joined team link,
		// so it is DBNull when the ticket has no team row. If no row matches the id, Rows[0]
		// throws and nothing after the leading whitespace is written. If several team rows match,
		// only the first returned row is used.
		System.Data.DataRow ticket = LS.DB.ExecuteDataset(@"SELECT htblticket.*, GETDATE() AS datenow, CASE WHEN htblticket.resolvecalc = 0 THEN htblticket.slainitial - GETDATE() ELSE htblticket.slaresolved - GETDATE() END AS slatime, 
                                                    htblticket.resolvecalc AS slatype, htblticketteam.teamid FROM htblticket LEFT OUTER JOIN htblticketteam ON htblticket.ticketid = htblticketteam.ticketid WHERE htblticket.ticketid = @p1", LS.DB.NewDBParameter("@p1", Request["id"])).Rows[0];
		
	

            // The sendingNote value is the result of comparing the request value with "1", not the
            // request text itself. HtmlEncode of that bool therefore writes True or False. For
            // example, sendingNote=1 gives True, and a missing or any other value gives False.
            __w.Write(@"
        <input type=""hidden"" name=""sendingNote"" value=""");
            
            #line 19 "helpdesk\HelpdeskActions.aspx"
             __w.Write(HttpUtility.HtmlEncode(Request["sendingNote"] == "1"));
            
            #line default
            #line hidden
            // Opens the left column. The table is tagged with the requested id through data-tick.
            // The rows inside this table depend on the permission blocks that follow, so a user
            // with few rights gets a short table with only the hidden fallbacks and the
            // custom-field output.
            __w.Write("\"/>\n        <div style=\"display: inline-block; margin-bottom: 20px;\">\n            <input type=\"text\" style=\"width: 0; height: 0; border: none; visibility:hidden\" />\n            <table data-tick=\"");
            
            #line 22 "helpdesk\HelpdeskActions.aspx"
                        // The id is HTML-encoded before it goes into the attribute, so quotes or
                        // angle brackets in the request value cannot end the data-tick attribute
                        // early.
                        __w.Write(HttpUtility.HtmlEncode(Request["id"]));
            
            #line default
            #line hidden
            __w.Write(@""" id=""newtickettable"">
                ");
            
            #line 23 "helpdesk\HelpdeskActions.aspx"
                  // Users with ChangeTicketType get a type dropdown. Everyone else goes to the
                  // else branch, which writes a hidden ttype input with the current type. Either
                  // way the posted form carries a ttype value.
                  if (LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTicketType)) { 
            
            #line default
            #line hidden
            __w.Write("\n                        <tr>\n                            <td>\n                                " +
                    "<label for=\"type\">");
            
            #line 26 "helpdesk\HelpdeskActions.aspx"
                                                    // Labels in this form come from LS.Tr.Do with a
                                                    // fixed English key, so the label text follows the
                                                    // translation the helper returns for that key.
                                                    __w.Write(LS.Tr.Do("Type"));
            
            #line default
            #line hidden
            __w.Write(":</label>\n                            </td>\n                            <td>\n       " +
                    "                         <select id=\"ttype\" name=\"ttype\" style=\"float: left;\" c" +
                    "lass=\"selectp\">\n                                    ");
            
            #line 29 "helpdesk\HelpdeskActions.aspx"
                                     // Walks the Values of the dictionary returned by
                                     // GetClonedCachedTicketTypes, in that dictionary's own
                                     // enumeration order. No sorting is applied here.
                                     foreach (LS.Models.Helpdesk.TicketType tp in LS.Controllers.Helpdesk.TicketTypeController.GetClonedCachedTicketTypes().Values) { 
            
            #line default
            #line hidden
            
            #line 29 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                               // A disabled type is skipped unless it is the
                                                                                                                                               // ticket's current type. This way a ticket already
                                                                                                                                               // using a disabled type still shows that type and
                                                                                                                                               // keeps it selected, and the browser does not fall
                                                                                                                                               // back to the first listed option. Example: type 3
                                                                                                                                               // is enabled and type 5 is disabled; a ticket of
                                                                                                                                               // type 5 lists both with 5 selected, while a ticket
                                                                                                                                               // of type 3 lists only 3. The (int) cast requires
                                                                                                                                               // tickettypeid to be a non-null integer.
                                                                                                                                               if (tp.Enabled || tp.TicketTypeID == (int)ticket["tickettypeid"]){ 
            
            #line default
            #line hidden
            __w.Write(@"
                                            <option style=""background-image: url(");
            
            #line 30 "helpdesk\HelpdeskActions.aspx"
                                                                            // The option background image path is built from the
                                                                            // site path prefix, the fixed folder
                                                                            // helpdesk/icons/, and the type's Icon value
                                                                            // HTML-encoded. Example: prefix "/" and icon
                                                                            // "bug.png" give url(/helpdesk/icons/bug.png).
                                                                            __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("helpdesk/icons/");
            
            #line 30 "helpdesk\HelpdeskActions.aspx"
                                                                                                                            __w.Write(HttpUtility.HtmlEncode(tp.Icon));
            
            #line default
            #line hidden
            __w.Write("); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;\"\n                                                ");
            
            #line 30 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                                                                                     // Only the option whose TicketTypeID equals the
                                                                                                                                                                                                                                                                     // ticket's tickettypeid gets selected="selected".
                                                                                                                                                                                                                                                                     // This uses the same cast as the filter above, so it
                                                                                                                                                                                                                                                                     // sees the same value.
                                                                                                                                                                                                                                                                     if (tp.TicketTypeID == (int)ticket["tickettypeid"]){ 
            
            #line default
            #line hidden
            __w.Write(" selected=\"selected\"");
            
            #line 30 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                                                                                                                                } 
            
            #line default
            #line hidden
            __w.Write(" value=\"");
            
            #line 30 "helpdesk\HelpdeskActions.aspx"
                                                                                  // The option value is the numeric TicketTypeID,
                                                                                  // encoded. The submitted ttype therefore carries an
                                                                                  // id, not the displayed name.
                                                                                  __w.Write(HttpUtility.HtmlEncode(tp.TicketTypeID));
            
            #line default
            #line hidden
            __w.Write("\">\n                                                ");
            
            #line 31 "helpdesk\HelpdeskActions.aspx"
                                           // The visible text is the type's name translated into
                                           // the current user's language. UCaseFirst then
                                           // capitalizes the first letter, and the result is
                                           // encoded, because translated names are data rather
                                           // than markup.
                                           __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(tp.GetNameTranslation(LS.User.Current().Lang))));
            
            #line default
            #line hidden
            __w.Write("\n                                            </option>\n                           " +
                    "                 ");
            
            #line 33 "helpdesk\HelpdeskActions.aspx"
                                } 
            
            #line default
            #line hidden
            
            #line 33 "helpdesk\HelpdeskActions.aspx"
                                         } 
            
            #line default
            #line hidden
            // Closes the type select and its row. The brace that follows ends the permission
            // branch, and the else branch supplies the hidden fallback.
            __w.Write("\n                                </select>\n                            </td>\n         " +
                    "               </tr>\n                        ");
            
            #line 37 "helpdesk\HelpdeskActions.aspx"
                                                        
                }  
                else
                {
            
            #line default
            #line hidden
            __w.Write("\n                           <input type=\"hidden\"id=\"ttype\" name=\"ttype\" value=\"");
            
            #line 40 "helpdesk\HelpdeskActions.aspx"
                                                                                               // The hidden fallback writes the ticket's current
                                                                                               // type id with the same (int) cast. A user without
                                                                                               // ChangeTicketType therefore submits the unchanged
                                                                                               // type. A null tickettypeid would fail this cast
                                                                                               // just as it fails in the dropdown branch.
                                                                                               __w.Write(HttpUtility.HtmlEncode((int)ticket["tickettypeid"]));
            
            #line default
            #line hidden
            __w.Write("\">\n                       ");
            
            #line 41 "helpdesk\HelpdeskActions.aspx"
            }
            
            #line default
            #line hidden
            
            #line 42 "helpdesk\HelpdeskActions.aspx"
                  // The state row needs ChangeTicketState plus one of two extra conditions.
                  // Without ChangeTicketState, nothing for state is written here at all, not even
                  // a hidden input.
                  if (LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTicketState))
                  { 
                      // The extra condition is ChangeAllTicketState, or being the agent the ticket
                      // is assigned to. The comparison is done on strings. A DBNull agentid turns
                      // into an empty string, which cannot equal a numeric AgentId, so on an
                      // unassigned ticket only ChangeAllTicketState opens the row. Example: a user
                      // with AgentId 12 on a ticket with agentid 12 compares "12" with "12" and
                      // sees the row; with agentid 7 the user sees it only with
                      // ChangeAllTicketState.
                      if (LS.User.Current().IsInRole(LS.Enums.Permission.ChangeAllTicketState) || (LS.User.Current().AgentId.ToString() == ticket["agentid"].ToString()))
                      { 
            
            #line default
            #line hidden
            __w.Write("\n                        <tr>\n                            <td>\n                     " +
                    "           <label for=\"state\">\n                                    ");
            
            #line 47 "helpdesk\HelpdeskActions.aspx"
                                                    __w.Write(LS.Tr.Do("State"));
            
            #line default
            #line hidden
            __w.Write(":</label>\n                            </td>\n                            <td>\n    " +
                    "                            ");
            
            #line 49 "helpdesk\HelpdeskActions.aspx"
                                    // In closing mode (closing=1) the state cannot be chosen. The
                                    // code takes the state with ID 1, held as closedstate, shows
                                    // it as a colored label, and writes a hidden state input fixed
                                    // at 1.
                                    if(Request["closing"] == "1"){ 
                                        LS.Models.Helpdesk.State closedstate = LS.Controllers.Helpdesk.StateController.GetCachedState(1);
            
            #line default
            #line hidden
            __w.Write(@"
                                    <span style=""color: light-dark(");
            
            #line 51 "helpdesk\HelpdeskActions.aspx"
                                                                // The state's Color goes in as the light-theme value
                                                                // of CSS light-dark(), with var(--global-white-80)
                                                                // as the dark-theme value. It is encoded because it
                                                                // sits inside a double-quoted style attribute.
                                                                __w.Write(HttpUtility.HtmlEncode(closedstate.Color));
            
            #line default
            #line hidden
            __w.Write(@"), var(--global-white-80);"">");
            
            #line 51 "helpdesk\HelpdeskActions.aspx"
                                                                                                            // The label text uses the same translate, capitalize
                                                                                                            // and encode chain as the option text, so
                                                                                                            // closedstate appears just as it would in the
                                                                                                            // dropdown.
                                                                                                            __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(closedstate.GetNameTranslation(LS.User.Current().Lang))));
            
            #line default
            #line hidden
            // The hidden state value is written as a literal 1 and is not read from closedstate.
            // If the cached state ID 1 changed identity, the label and the submitted value would
            // no longer describe the same thing.
            __w.Write("</span>\n                                    <input type=\"hidden\" id=\"state\" name=\"s" +
                    "tate\" value=\"1\"/>\n                                ");
            
            #line 53 "helpdesk\HelpdeskActions.aspx"
                                    }else{ 
            
            #line default
            #line hidden
            // Outside closing mode, all cached states are offered in a select named state, and
            // each option carries its own color styling.
            __w.Write("\n\n                                <select id=\"state\" name=\"state\" class=\"selectp\">\n" +
                    "                                    ");
            
            #line 55 "helpdesk\HelpdeskActions.aspx"
                                     // Walks the Values returned by GetClonedCachedStates in
                                     // enumeration order. Unlike the type list, no Enabled filter
                                     // is applied, so every cached state is offered.
                                     foreach (LS.Models.Helpdesk.State state in LS.Controllers.Helpdesk.StateController.GetClonedCachedStates().Values) {
            
            #line default
            #line hidden
            __w.Write("\n                                    <option style=\"color: light-dark(");
            
            #line 56 "helpdesk\HelpdeskActions.aspx"
                                                                                __w.Write(HttpUtility.HtmlEncode(state.Color));
            
            #line default
            #line hidden
            __w.Write("), var(--global-white-80);\"\n                                        ");
            
            #line 57 "helpdesk\HelpdeskActions.aspx"
                                                                     // The option whose StateID equals the ticket's
                                                                     // current ticketstateid is preselected. The (int)
                                                                     // cast requires ticketstateid to be non-null.
                                                                     if((Request["closing"] != "1" && state.StateID == (int)ticket["ticketstateid"])||(Request["closing"] == "1" && state.StateID == 1)){ 
            
            #line default
            #line hidden
            __w.Write(" selected=\"selected\"");
            
            #line 57 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                                            } 
            
            #line default
            #line hidden
            __w.Write(" value=\"");
            
            #line 57 "helpdesk\HelpdeskActions.aspx"
                                                  // The option value is the numeric StateID, encoded,
                                                  // matching the id format the closing branch posts in
                                                  // its hidden input.
                                                  __w.Write(HttpUtility.HtmlEncode(state.StateID));
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 58 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(state.GetNameTranslation(LS.User.Current().Lang))));
            
            #line default
            #line hidden
            __w.Write("\n                                    </option>\n                                    " +
                    "");
            
            #line 60 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            // Closes the state select. The brace after it ends the closing/else split, and the two
            // braces after that end the agent and permission checks opened above.
            __w.Write("\n                                </select>\n                                ");
            
            #line 62 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write("\n                            </td>\n                        </tr>\n                      " +
                    "  ");
            
            #line 65 "helpdesk\HelpdeskActions.aspx"
                      }
            
            #line default
            #line hidden
            
            #line 65 "helpdesk\HelpdeskActions.aspx"
                       }
            
            #line default
            #line hidden
            
            #line 66 "helpdesk\HelpdeskActions.aspx"
                  // The priority row depends only on ChangeTicketPriority. There is no hidden
                  // fallback, so users without that permission post no priority field.
                  if (LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTicketPriority)) { 
            
            #line default
            #line hidden
            __w.Write(@"
                        <tr>
                            <td>
                                <label for=""priority"">
                                    ");
            
            #line 70 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("Priority"));
            
            #line default
            #line hidden
            __w.Write(":</label>\n                            </td>\n                            <td>\n       " +
                    "                         <select id=\"priority\" name=\"priority\" class=\"selectp\">" +
                    "\n                                    ");
            
            #line 74 "helpdesk\HelpdeskActions.aspx"
                                     // Walks the cached priorities in enumeration order. Each
                                     // option is colored with the priority's Color inside
                                     // light-dark(), in the same way as the states.
                                     foreach (LS.Models.Helpdesk.Priority priority in LS.Controllers.Helpdesk.PriorityController.GetClonedCachedPriorities().Values) { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option style=\"color: light-dark(");
            
            #line 75 "helpdesk\HelpdeskActions.aspx"
                                                                                __w.Write(HttpUtility.HtmlEncode(priority.Color));
            
            #line default
            #line hidden
            __w.Write("), var(--global-white-80);\"\n                                        ");
            
            #line 76 "helpdesk\HelpdeskActions.aspx"
                                     // The current priority is preselected by comparing PriorityID
                                     // with the ticket's priority column. The (int) cast means a
                                     // null priority would throw here.
                                     if(priority.PriorityID == (int) ticket["priority"] ){ 
            
            #line default
            #line hidden
            __w.Write(" selected=\"selected\"");
            
            #line 76 "helpdesk\HelpdeskActions.aspx"
                                                               } 
            
            #line default
            #line hidden
            __w.Write(" value=\"");
            
            #line 76 "helpdesk\HelpdeskActions.aspx"
                                                     // The option value is the numeric PriorityID,
                                                     // encoded. The text is the translated, capitalized
                                                     // and encoded name.
                                                     __w.Write(HttpUtility.HtmlEncode(priority.PriorityID));
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 77 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(priority.GetNameTranslation(LS.User.Current().Lang))));
            
            #line default
            #line hidden
            __w.Write("\n                                    </option>\n                                    " +
                    "");
            
            #line 79 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            // Closes the priority select and row. The next block decides whether a team selector
            // is shown.
            __w.Write("\n                                </select>\n                            </td>\n    " +
                    "                    </tr>\n                        ");
            
            #line 82 "helpdesk\HelpdeskActions.aspx"
                }  
            
            #line default
            #line hidden
            
            #line 83 "helpdesk\HelpdeskActions.aspx"
                  // && binds tighter than ||, so the row shows in two cases. The first is
                  // ChangeTicketGroup together with either ChangeTicketGroupAll or any
                  // htblagentteam row linking this user to the ticket's team. The second is a row
                  // for that team with webroleid 2, which opens the row even without
                  // ChangeTicketGroup. Short-circuiting means the first query runs only for users
                  // who have ChangeTicketGroup but lack ChangeTicketGroupAll, and the second query
                  // runs only when the first part is false.
                  if (LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTicketGroup)
                      && (LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTicketGroupAll)
                          || LS.DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE teamid = @teamId AND agentid = @agentId", LS.DB.NewDBParameter(
                                "@teamId", ticket["teamid"]), LS.DB.NewDBParameter("@agentId",
                                    LS.User.Current().AgentId)).Rows.Count > 0)
                      || LS.DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE teamid = @teamId AND agentid = @agentId AND webroleid = 2", LS.DB.NewDBParameter(
                                "@teamId", ticket["teamid"]), LS.DB.NewDBParameter("@agentId",
                                    LS.User.Current().AgentId)).Rows.Count > 0)
                 { 
            
            #line default
            #line hidden
            __w.Write(@"
                        <tr>
                            <td>
                                <label for=""team"">
                                    ");
            
            #line 93 "helpdesk\HelpdeskActions.aspx"
                               // The team block follows the same label, select and option pattern
                               // as priority, with its own id and name team.
                               __w.Write(LS.Tr.Do("Team"));
            
            #line default
            #line hidden
            __w.Write(":</label>\n                            </td>\n                            <td>\n    " +
                    "                            <select id=\"team\" name=\"team\" class=\"selectp\">\n   " +
                    "                                 ");
            
            #line 97 "helpdesk\HelpdeskActions.aspx"
                                     // Teams are ordered by their name in the user's language when
                                     // NameTranslations has that key, and by Name otherwise. The
                                     // sorted pairs are copied into a new dictionary, and its
                                     // Values are enumerated. Example: the language is de; team A
                                     // has a de entry "Zentrale" and Name "Central"; team B has no
                                     // de entry and Name "Billing". The sort keys are then
                                     // "Zentrale" and "Billing", which puts B before A.
                                     foreach (LS.Models.Helpdesk.Team team in LS.Controllers.Helpdesk.TeamController.GetClonedCachedTeams().OrderBy(kvp => kvp.Value.NameTranslations.ContainsKey(LS.User.Current().Lang) ? kvp.Value.NameTranslations[LS.User.Current().Lang] : kvp.Value.Name).ToDictionary(tl => tl.Key, tl => tl.Value).Values) { 
            
            #line default
            #line hidden
            __w.Write(@"
                                    <option style=""color: light-dark(");
            
            #line 98 "helpdesk\HelpdeskActions.aspx"
                                                                                // Each team option is colored from team.Color inside
                                                                                // light-dark(), in the same way as states and
                                                                                // priorities.
                                                                                __w.Write(HttpUtility.HtmlEncode(team.Color));
            
            #line default
            #line hidden
            __w.Write("), var(--global-white-80);\"\n                                        ");
            
            #line 99 "helpdesk\HelpdeskActions.aspx"
                                     // The DBNull test comes first and && short-circuits, so the
                                     // (int) cast on teamid runs only when the ticket has a team
                                     // row. For a ticket without a team, no option is marked
                                     // selected.
                                     if (ticket["teamid"] != DBNull.Value && team.TeamID == (int)ticket["teamid"]){ 
            
            #line default
            #line hidden
            __w.Write(" selected=\"selected\"\n                                        ");
            
            #line 100 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(" value=\"");
            
            #line 100 "helpdesk\HelpdeskActions.aspx"
                                                      // The option value is the numeric TeamID. The text
                                                      // comes from GetNameTranslation for the current
                                                      // language, which can differ from the
                                                      // NameTranslations lookup used for sorting.
                                                      __w.Write(HttpUtility.HtmlEncode(team.TeamID));
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 101 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(team.GetNameTranslation(LS.User.Current().Lang))));
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 102 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write("\n                                </select>\n                            </td>\n    " +
                    "                    </tr>\n                        ");
            
            #line 105 "helpdesk\HelpdeskActions.aspx"
                 } 
            
            #line default
            #line hidden
            
            #line 105 "helpdesk\HelpdeskActions.aspx"
                  
                    // The agent row opens for TicketAssignAllAgents or
                    // AssignTicketToSelfWithoutAgent. Users who hold only the second of these
                    // still get the whole row, including the Select agent button.
                    if (LS.User.Current().IsInRole(LS.Enums.Permission.TicketAssignAllAgents) || LS.User.Current().IsInRole(LS.Enums.Permission.AssignTicketToSelfWithoutAgent))
                    { 
            
            #line default
            #line hidden
            __w.Write(@"
                            <tr>
                                <td valign=""top"">
                                    <label for=""agent"">");
            
            #line 110 "helpdesk\HelpdeskActions.aspx"
                                                   __w.Write(LS.Tr.Do("Agent"));
            
            #line default
            #line hidden
            __w.Write(@":</label>
                                </td>
                                <td>
                                    ");
            
            #line 112 "helpdesk\HelpdeskActions.aspx"
                               // TryParse reads agentid from its text form. A DBNull becomes an
                               // empty string, parsing fails, and agentid stays 0. A stored 42
                               // parses to 42. The return value is ignored, so any text that
                               // cannot be parsed also ends at 0.
                               int agentid; int.TryParse(ticket["agentid"].ToString(), out agentid); 
            
            #line default
            #line hidden
            
            #line 118 "helpdesk\HelpdeskActions.aspx"
                                                                         // Looks up the assigned agent in the cache by the
                                                                         // parsed id. The code below allows for a null result
                                                                         // and writes no name and a hidden Unassign link in
                                                                         // that case.
                                                                         LS.Models.Helpdesk.Agent agent = LS.Controllers.Helpdesk.AgentController.GetCachedAgent(agentid);
            
            #line default
            #line hidden
            __w.Write("\n                                        <table>\n                                            <tr>\n                  " +
                    "                              <td>\n                                                    " +
                    "<div id=\"agentselecteddiv\">");
            
            #line 118 "helpdesk\HelpdeskActions.aspx"
                                                                        // agentselecteddiv holds the encoded client name of
                                                                        // the assigned agent inside a span. When no agent
                                                                        // was found it is written empty.
                                                                        if(agent != null) {
            
            #line default
            #line hidden
            __w.Write("<span>");
            
            #line 118 "helpdesk\HelpdeskActions.aspx"
                                                                                                                __w.Write(HttpUtility.HtmlEncode(agent.Client.Name));
            
            #line default
            #line hidden
            __w.Write("</span>");
            
            #line 118 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                            }
            
            #line default
            #line hidden
            // The next container uses the separate id agentselectdiv. Its Unassign link (class
            // delassigned, href "#") gets an inline display:none when no agent was found, so an
            // unassigned ticket shows nothing to remove.
            __w.Write("</div>\n                                                    <div id=\"agentselec" +
                    "tdiv\">\n                                                        <a class=\"de" +
                    "lassigned btn\" href=\"#\" ");
            
            #line 120 "helpdesk\HelpdeskActions.aspx"
                                                                       if(agent == null){
            
            #line default
            #line hidden
            __w.Write("style=\"display: none;\"");
            
            #line 120 "helpdesk\HelpdeskActions.aspx"
                                                                                        }
            
            #line default
            #line hidden
            // The button icons use fixed image names under the path prefix's images/ folder, with
            // 16 by 16 size and absbottom alignment.
            __w.Write("><img width=\"16\" height=\"16\" alt=\"\" src=\"");
            
            #line 120 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                          __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/agent--minus.png\" align=\"absbottom\"/>&nbsp;");
            
            #line 120 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                          __w.Write(LS.Tr.Do("Unassign"));
            
            #line default
            #line hidden
            // The Select agent button agentassignbtn is written whenever this block runs, whatever
            // the current assignment.
            __w.Write("</a>\n                                                        <a id=\"agentassig" +
                    "nbtn\" class=\"btn\"><img width=\"16\" height=\"16\" alt=\"\" src=\"");
            
            #line 121 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                       __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/agent.png\" align=\"absbottom\"/>&nbsp;");
            
            #line 121 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                                     __w.Write(LS.Tr.Do("Select agent"));
            
            #line default
            #line hidden
            __w.Write("</a>\n                                                        ");
            
            #line 122 "helpdesk\HelpdeskActions.aspx"
                                                        // The Set self link is written only for users
                                                        // holding AssignTicketToSelfWithoutAgent. Users who
                                                        // reached this block through TicketAssignAllAgents
                                                        // alone do not get it.
                                                        if (LS.User.Current().IsInRole(LS.Enums.Permission.AssignTicketToSelfWithoutAgent))
                                                        { 
            
            #line default
            #line hidden
            __w.Write("\n                                                            <a id=\"assigntoself" +
                    "eddit\" class=\"btn\" ");
            
            #line 124 "helpdesk\HelpdeskActions.aspx"
                                                                                            // The link is hidden when the ticket is already
                                                                                            // assigned to the current user. Example: with
                                                                                            // AgentId 12, a ticket agentid of 12 hides it, while
                                                                                            // 0 (unassigned, or a null parsed to 0) or 7 shows
                                                                                            // it.
                                                                                            if(agentid == LS.User.Current().AgentId){
            
            #line default
            #line hidden
            __w.Write("style=\"display: none;\"");
            
            #line 124 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                   }
            
            #line default
            #line hidden
            __w.Write("><img width=\"16\" height=\"16\" alt=\"\" src=\"");
            
            #line 124 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                 __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/user--arrow.png\" align=\"absbottom\"/>&nbsp;");
            
            #line 124 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                                           __w.Write(LS.Tr.Do("Set self"));
            
            #line default
            #line hidden
            __w.Write("</a>\n                                                        ");
            
            #line 125 "helpdesk\HelpdeskActions.aspx"
                                                        } 
            
            #line default
            #line hidden
            // Closes the nested agent table, its cell and row. The brace that follows ends the
            // agent permission block.
            __w.Write("\n                                                    </div>\n                " +
                    "                                </td>\n                                            " +
                    "</tr>\n                                        </table>\n                       " +
                    "         </td>\n                            </tr>\n                        ");
            
            #line 132 "helpdesk\HelpdeskActions.aspx"
            }
            
            #line default
            #line hidden
            // Writes a row with id whiterow: white text and four cells that each hold only a
            // non-breaking space. This row is written whatever the permissions.
            __w.Write(@"
                        <tr style=""color: white;"" id=""whiterow"">
                            <td>
                                &nbsp;
                            </td>
                            <td>
                                &nbsp;
                            </td>
                            <td>
                                &nbsp;
                            </td>
                            <td>
                                &nbsp;
                            </td>
                        </tr>
                
                ");
            
            #line 153 "helpdesk\HelpdeskActions.aspx"
            // Runs helpdesk/HelpdeskActions.aspx with action=getcustfields and the requested id as
            // ticketid through Server.Execute. The output of that execution goes to the current
            // response. The path starts with the same prefix used for images.
            Server.Execute(LS.General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=getcustfields&ticketid=" + Request["id"]);
            
            #line default
            #line hidden
            // Closes the left table and its div, then opens a second inline-block div aligned to
            // the top, which holds the SLA and subscriber panels.
            __w.Write("\n            </table>\n        </div>\n        <div style=\"display: inline-block; vertical-align: top;\">\n            ");
            
            #line 156 "helpdesk\HelpdeskActions.aspx"
            // The SLA panel shows for CreatePrivateTicketTeam, or for users with a webroleid 2 row
            // in the ticket's team. Because of ||, the membership query runs only when the
            // permission check fails.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.CreatePrivateTicketTeam) || LS.DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE agentid = @p1 AND teamid = @p2 AND webroleid = 2", LS.DB.NewDBParameter("@p1", LS.User.Current().AgentId), LS.DB.NewDBParameter("@p2", ticket["teamid"])).Rows.Count > 0)
            { 
            
            #line default
            #line hidden
            __w.Write(@"
            <fieldset>
                <legend><b>
                    ");
            
            #line 159 "helpdesk\HelpdeskActions.aspx"
               __w.Write(LS.Tr.Do("Service-level agreement"));
            
            #line default
            #line hidden
            // The secondtickettable starts here. How many rows it gets depends on whether the
            // ticket already has a named SLA.
            __w.Write(@"</b></legend>
                <table width=""100%"" id=""secondtickettable"" style=""margin-top: 5px;"">
                    ");
            
            #line 161 "helpdesk\HelpdeskActions.aspx"
                     // The current-SLA section shows only when slaname is non-empty. ToString on
                     // DBNull gives an empty string, so a null slaname also skips the countdown,
                     // New SLA time and Remove SLA controls, and the panel goes straight to the
                     // custom SLA row.
                     if (ticket["slaname"].ToString() != "")
                     {
            
            #line default
            #line hidden
            __w.Write("\n                    <tr>\n                        <td valign=\"top\" style=\"margin-bot" +
                    "tom: 10px;\">\n                            <label>\n                                " +
                    "");
            
            #line 165 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("Current SLA"));
            
            #line default
            #line hidden
            __w.Write(":</label>\n                        </td>\n                        <td valign=\"top\"" +
                    " style=\"margin-bottom: 10px;\">\n                            ");
            
            #line 167 "helpdesk\HelpdeskActions.aspx"
                             // In SQL Server, subtracting two datetime values gives a datetime
                             // counted from the base date 1900-01-01. Subtracting that base here
                             // turns slatime back into a signed TimeSpan of time left. Example: a
                             // deadline 1 day 3 hours 15 minutes away gives slatime 1900-01-02
                             // 03:15 and a tSpan of 1.03:15. A deadline 2 hours overdue gives
                             // 1899-12-31 22:00 and a tSpan of -02:00. The cast requires the
                             // chosen deadline column to be non-null.
                             TimeSpan tSpan = (DateTime)ticket["slatime"] - DateTime.Parse("1900-01-01 00:00:00.000");
                                // increment is the sign of the span: -1 when Ticks is negative,
                                // otherwise 1, which includes exactly zero. In a negative TimeSpan
                                // the Days, Hours and Minutes parts are all zero or negative, so
                                // multiplying each by increment gives non-negative numbers for
                                // display. Example: -02:00 has Days 0, Hours -2 and Minutes 0,
                                // which become 0, 2 and 0.
                                int increment = tSpan.Ticks < 0 ? -1 : 1;
                                // Red is used when the span is negative, or when days and hours
                                // are both zero and fewer than 31 minutes remain. Example: 0d 0h
                                // 20m is red, 0d 0h 30m is red, 0d 0h 31m is dark, and 0d 1h 5m is
                                // dark. An exact zero gives increment 1 and 0 minutes, so it is
                                // red. Any overdue span is red.
                                string style = (((tSpan.Days * increment) == 0 && (tSpan.Hours * increment) == 0 && (tSpan.Minutes * increment) < 31) || increment == -1) ? "light-dark(var(--global-red-100), var(--global-red-90))" : "light-dark(var(--global-dark-100), var(--global-white-100))";
            
            #line default
            #line hidden
            __w.Write("\n                            <span title=\" ");
            
            #line 170 "helpdesk\HelpdeskActions.aspx"
                      // The title shows "Initial response time" when slatype is false and "Resolve
                      // time" when it is true. This matches the SQL CASE, which takes slainitial
                      // when resolvecalc is 0. bool.Parse accepts only True or False text, in any
                      // case, so slatype has to turn into one of those; a bit column read as a
                      // Boolean does.
                      __w.Write(!bool.Parse(ticket["slatype"].ToString()) ? LS.Tr.Do("Initial response time") : LS.Tr.Do("Resolve time"));
            
            #line default
            #line hidden
            __w.Write("\"\n                                style=\"color: ");
            
            #line 171 "helpdesk\HelpdeskActions.aspx"
                                      // The computed style string is encoded before it goes into
                                      // the style attribute. It holds only one of the two fixed
                                      // light-dark() expressions chosen above.
                                      __w.Write(HttpUtility.HtmlEncode(style));
            
            #line default
            #line hidden
            __w.Write(";\">\n                                ");
            
            #line 172 "helpdesk\HelpdeskActions.aspx"
                           // The SLA name comes from the ticket row and is encoded. It is followed
                           // by a colon, an icon, and the bold countdown.
                           __w.Write(HttpUtility.HtmlEncode(ticket["slaname"].ToString()));
            
            #line default
            #line hidden
            __w.Write(":&nbsp;<img style=\"margin-right: 5px;\" align=\"absbottom\" alt=\"\"\n                " +
                    "                    src=\"");
            
            #line 174 "helpdesk\HelpdeskActions.aspx"
                                     __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/");
            
            #line 174 "helpdesk\HelpdeskActions.aspx"
                                                   // The icon follows the same slatype test as the
                                                   // title: clock_green while the initial-response
                                                   // deadline applies, alarm-clock-select-remain once
                                                   // the resolve deadline applies.
                                                   __w.Write(!bool.Parse(ticket["slatype"].ToString()) ? "clock_green" : "alarm-clock-select-remain");
            
            #line default
            #line hidden
            __w.Write(".png\"\n                                    width=\"16\" height=\"16\" /><b style=\"" +
                    "margin-right: 2px;\">");
            
            #line 175 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                    // Builds text such as "1d 3h 15m", or "- 0d 2h 0m"
                                                                                                                                    // when overdue. Seconds are dropped without
                                                                                                                                    // rounding, so 0:20:59 shows as "0d 0h 20m". Days
                                                                                                                                    // are not wrapped into larger units, so 45 days
                                                                                                                                    // shows as "45d".
                                                                                                                                    __w.Write(((increment < 0 ? "- " : "") + (tSpan.Days * increment).ToString() + "d " + 
                                                  (tSpan.Hours * increment).ToString() + "h " + 
                                                  (tSpan.Minutes * increment).ToString() + "m"));
            
            #line default
            #line hidden
            // The changeslatime checkbox has no checked attribute, so it starts cleared. The
            // sladay, slahour and slaminute selects inside changeslatimeinput are written right
            // after it.
            __w.Write(@"</b></span>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            <td>
                            </td>
                        </td>
                    </tr>
                    <tr>
                        <td valign=""top"">
                            <label style=""margin-left: 10px;"">
                                <input type=""checkbox"" id=""changeslatime"" name=""changeslatime"" style=""margin-top: 2px"" />&nbsp;");
            
            #line 188 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                __w.Write(LS.Tr.Do("New SLA time"));
            
            #line default
            #line hidden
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
            
            #line 196 "helpdesk\HelpdeskActions.aspx"
                        // The day select offers 0 to 30, which is 31 options. Only day 1 is marked
                        // selected. The hour and minute selects that follow have no preselected
                        // option, so the browser shows 0 for them, and the starting value is 1d 0h
                        // 0m.
                        for (int i = 0; i < 31; i++)
                        { 
            
            #line default
            #line hidden
            __w.Write("\n                        <option value=\"");
            
            #line 197 "helpdesk\HelpdeskActions.aspx"
                                   // Option value and text are both the loop counter written as a
                                   // plain integer. No encoding is needed because the values come
                                   // only from the loop bounds.
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 197 "helpdesk\HelpdeskActions.aspx"
                                        if (i == 1)
                                        { 
            
            #line default
            #line hidden
            __w.Write("selected=\"selected\" ");
            
            #line 198 "helpdesk\HelpdeskActions.aspx"
                                        } 
            
            #line default
            #line hidden
            __w.Write(">\n                            ");
            
            #line 199 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                        ");
            
            #line 200 "helpdesk\HelpdeskActions.aspx"
                        } 
            
            #line default
            #line hidden
            __w.Write(@"
                    </select>
                    <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                        ");
            
            #line 202 "helpdesk\HelpdeskActions.aspx"
                   __w.Write(LS.Tr.Do("days"));
            
            #line default
            #line hidden
            __w.Write(@"
                    </span>
                    <select class=""selectp2"" name=""slahour"" id=""slahour"" data-width=""65px"">
                        ");
            
            #line 204 "helpdesk\HelpdeskActions.aspx"
                        // The hour select offers 0 to 23, which is 24 options, with no default
                        // marked.
                        for (int i = 0; i < 24; i++)
                        { 
            
            #line default
            #line hidden
            __w.Write("\n                        <option value=\"");
            
            #line 205 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\">\n                            ");
            
            #line 206 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                        ");
            
            #line 207 "helpdesk\HelpdeskActions.aspx"
                        } 
            
            #line default
            #line hidden
            __w.Write(@"
                    </select>
                    <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                        ");
            
            #line 209 "helpdesk\HelpdeskActions.aspx"
                   __w.Write(LS.Tr.Do("hours"));
            
            #line default
            #line hidden
            __w.Write(@"
                    </span>
                    <select class=""selectp2"" name=""slaminute"" id=""slaminute"" data-width=""65px"">
                        ");
            
            #line 211 "helpdesk\HelpdeskActions.aspx"
                        // The minute select offers 0 to 59, which is 60 options, with no default
                        // marked. Together with the day and hour selects this allows up to 30d 23h
                        // 59m.
                        for (int i = 0; i < 60; i++)
                        { 
            
            #line default
            #line hidden
            __w.Write("\n                        <option value=\"");
            
            #line 212 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\">\n                            ");
            
            #line 213 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                        ");
            
            #line 214 "helpdesk\HelpdeskActions.aspx"
                        } 
            
            #line default
            #line hidden
            __w.Write(@"
                    </select>
                    <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                        ");
            
            #line 216 "helpdesk\HelpdeskActions.aspx"
                   __w.Write(LS.Tr.Do("minutes"));
            
            #line default
            #line hidden
            // Closes changeslatimeinput and starts a new table whose first row holds the
            // removeticketsla checkbox, which also starts cleared.
            __w.Write("</span>\n                </div>\n                <br class=\"clear\" />\n         " +
                    "       <table>\n                    <tr>\n                        <td valign=\"to" +
                    "p\">\n                            <label style=\"margin-left: 10px;\">\n             " +
                    "                   <input type=\"checkbox\" id=\"removeticketsla\" name=\"removetickets" +
                    "la\" style=\"margin-top: 2px\" />&nbsp;");
            
            #line 221 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                                          __w.Write(LS.Tr.Do("Remove SLA"));
            
            #line default
            #line hidden
            __w.Write("</label>\n                        </td>\n                        <td>\n            " +
                    "                &nbsp;\n                        </td>\n                    </tr>\n  " +
                    "                  ");
            
            #line 227 "helpdesk\HelpdeskActions.aspx"
                    }
            
            #line default
            #line hidden
            // The brace just above ends only the slaname-dependent part. The custom SLA checkbox
            // and its inputs are written whenever the SLA panel is shown, so a ticket without an
            // SLA can still get one here.
            __w.Write(@"
                    <tr>
                        <td valign=""top"">
                            <label style=""margin-left: 10px;"">
                                <input type=""checkbox"" id=""customticketsla"" name=""customticketsla"" style=""margin-top: 2px"" />&nbsp;");
            
            #line 232 "helpdesk\HelpdeskActions.aspx"
                                                                                                                                      __w.Write(LS.Tr.Do("Create custom SLA"));
            
            #line default
            #line hidden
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
            
            #line 241 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(LS.Tr.Do("Name"));
            
            #line default
            #line hidden
            __w.Write(":\n                        </td>\n                        <td>\n                 " +
                    "           <input type=\"text\" id=\"slaname\" name=\"slaname\" class=\"stylish\" value=" +
                    "\"");
            
            #line 244 "helpdesk\HelpdeskActions.aspx"
                                                                                                   // The slaname text box starts with the translated
                                                                                                   // text for Custom SLA. This input shares its name
                                                                                                   // with the ticket column slaname read above, but
                                                                                                   // this one is a posted form field.
                                                                                                   __w.Write(LS.Tr.Do("Custom SLA"));
            
            #line default
            #line hidden
            __w.Write(@"""
                                style=""width: 198px;"" />
                        </td>
                    </tr>
                    <tr>
                        <td>
                            ");
            
            #line 249 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Hours")));
            
            #line default
            #line hidden
            // The hours select posts 0 for calendar hours and 1 for business hours, going by its
            // labels. The first option, 0, is the default.
            __w.Write(@":
                        </td>
                        <td>
                            <select class=""selectp"" name=""hours"" id=""hours"">
                                <option value=""0"">");
            
            #line 252 "helpdesk\HelpdeskActions.aspx"
                                              __w.Write(LS.Tr.Do("Calendar hours"));
            
            #line default
            #line hidden
            __w.Write("</option>\n                                <option value=\"1\">");
            
            #line 253 "helpdesk\HelpdeskActions.aspx"
                                             __w.Write(LS.Tr.Do("Business hours"));
            
            #line default
            #line hidden
            __w.Write(@"</option>
                            </select>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            ");
            
            #line 258 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(LS.Tr.Do("Initial response time"));
            
            #line default
            #line hidden
            // The initial-response selects have the suffix 1 (sladay1, slahour1, slaminute1). They
            // use the same 0–30, 0–23 and 0–59 ranges and the same day-1 default, so this starts
            // at 1d 0h 0m.
            __w.Write(@":
                        </td>
                        <td>
                            <div class=""slashuve"">
                                <select class=""selectp2"" id=""sladay1"" name=""sladay1"" data-width=""65px"">
                                    ");
            
            #line 262 "helpdesk\HelpdeskActions.aspx"
                                    for (int i = 0; i < 31; i++)
                                    { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option value=\"");
            
            #line 263 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 263 "helpdesk\HelpdeskActions.aspx"
                                                    // As in the New SLA time selects, only day 1 is
                                                    // preselected, so the custom deadline defaults to
                                                    // exactly one day until changed.
                                                    if (i == 1)
                                                    { 
            
            #line default
            #line hidden
            __w.Write("selected=\"selected\" ");
            
            #line 264 "helpdesk\HelpdeskActions.aspx"
                                                    } 
            
            #line default
            #line hidden
            __w.Write(">\n                                        ");
            
            #line 265 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 266 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(@"
                                </select>
                                <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                    ");
            
            #line 268 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("days"));
            
            #line default
            #line hidden
            __w.Write(@"
                                </span>
                                <select class=""selectp2"" id=""slahour1"" name=""slahour1"" data-width=""65px"">
                                    ");
            
            #line 270 "helpdesk\HelpdeskActions.aspx"
                                    for (int i = 0; i < 24; i++)
                                    { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option value=\"");
            
            #line 271 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 272 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 273 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(@"
                                </select>
                                <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                    ");
            
            #line 275 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("hours"));
            
            #line default
            #line hidden
            __w.Write(@"
                                </span>
                                <select class=""selectp2"" id=""slaminute1"" name=""slaminute1"" data-width=""65px"">
                                    ");
            
            #line 277 "helpdesk\HelpdeskActions.aspx"
                                    for (int i = 0; i < 60; i++)
                                    { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option value=\"");
            
            #line 278 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 279 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 280 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(@"
                                </select>
                                <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                    ");
            
            #line 282 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("minutes"));
            
            #line default
            #line hidden
            __w.Write("</span>\n                            </div>\n                        </td>\n         " +
                    "           </tr>\n                    <tr>\n                        <td>\n        " +
                    "                    ");
            
            #line 285 "helpdesk\HelpdeskActions.aspx"
                       __w.Write(LS.Tr.Do("Resolve time"));
            
            #line default
            #line hidden
            // The resolve-time selects have the suffix 2 (sladay2, slahour2, slaminute2) and use
            // identical ranges and defaults. Both custom deadlines therefore start equal at 1d 0h
            // 0m.
            __w.Write(@":
                        </td>
                        <td>
                            <div class=""slashuve"">
                                <select class=""selectp2"" id=""sladay2"" name=""sladay2"" data-width=""65px"">
                                    ");
            
            #line 289 "helpdesk\HelpdeskActions.aspx"
                                    for (int i = 0; i < 31; i++)
                                    { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option value=\"");
            
            #line 290 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 290 "helpdesk\HelpdeskActions.aspx"
                                                    // Day 1 is preselected for the resolve time as well.
                                                    // A user who changes only the initial response time
                                                    // posts a resolve time of one day.
                                                    if (i == 1)
                                                    { 
            
            #line default
            #line hidden
            __w.Write("selected=\"selected\" ");
            
            #line 291 "helpdesk\HelpdeskActions.aspx"
                                                    } 
            
            #line default
            #line hidden
            __w.Write(">\n                                        ");
            
            #line 292 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 293 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(@"
                                </select>
                                <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                    ");
            
            #line 295 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("days"));
            
            #line default
            #line hidden
            __w.Write(@"
                                </span>
                                <select class=""selectp2"" id=""slahour2"" name=""slahour2"" data-width=""65px"">
                                    ");
            
            #line 297 "helpdesk\HelpdeskActions.aspx"
                                    for (int i = 0; i < 24; i++)
                                    { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option value=\"");
            
            #line 298 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 299 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 300 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(@"
                                </select>
                                <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                    ");
            
            #line 302 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("hours"));
            
            #line default
            #line hidden
            __w.Write(@"
                                </span>
                                <select class=""selectp2"" id=""slaminute2"" name=""slaminute2"" data-width=""65px"">
                                    ");
            
            #line 304 "helpdesk\HelpdeskActions.aspx"
                                    for (int i = 0; i < 60; i++)
                                    { 
            
            #line default
            #line hidden
            __w.Write("\n                                    <option value=\"");
            
            #line 305 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("\">\n                                        ");
            
            #line 306 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(i);
            
            #line default
            #line hidden
            __w.Write("</option>\n                                    ");
            
            #line 307 "helpdesk\HelpdeskActions.aspx"
                                    } 
            
            #line default
            #line hidden
            __w.Write(@"
                                </select>
                                <span style=""float: left; padding-top: 4px; margin-left: 2px; margin-right: 5px;"">
                                    ");
            
            #line 309 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(LS.Tr.Do("minutes"));
            
            #line default
            #line hidden
            __w.Write("</span>\n                            </div>\n                        </td>\n       " +
                    "             </tr>\n                    <tr>\n                        <td>\n     " +
                    "                       <label style=\"font-weight: normal;\" for=\"nowdate\">\n        " +
                    "                        ");
            
            #line 313 "helpdesk\HelpdeskActions.aspx"
                                   __w.Write(LS.Tr.Do("Use now as start date"));
            
            #line default
            #line hidden
            // The nowdate checkbox starts checked, so unless it is cleared the form asks for the
            // custom SLA to count from now. Then the table, fieldset and SLA permission block
            // close.
            __w.Write(@"</label>
                        </td>
                        <td>
                            <input type=""checkbox"" checked=""checked"" id=""nowdate"" name=""nowdate"" />
                        </td>
                    </tr>
                </table>
            </fieldset>
            <br class=""clear"" />
            ");
            
            #line 321 "helpdesk\HelpdeskActions.aspx"
            }
            
            #line default
            #line hidden
            
            #line 322 "helpdesk\HelpdeskActions.aspx"
            // The subscriber editor depends only on EditTicketSubscribers and is independent of
            // the SLA gate, so either panel can appear without the other.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.EditTicketSubscribers))
            { 
            
            #line default
            #line hidden
            __w.Write(@"
            <fieldset>
                <legend><b>
                    ");
            
            #line 325 "helpdesk\HelpdeskActions.aspx"
               __w.Write(LS.Tr.Do("Subscribers"));
            
            #line default
            #line hidden
            __w.Write("</b></legend>\n                ");
            
            #line 326 "helpdesk\HelpdeskActions.aspx"
                 // Lists the ticket's subscribers with their user names and subscription type. The
                 // inner joins drop any subscriber whose agent or user row is missing. The id is
                 // passed as a parameter, in the same way as the ticket query.
                 DataTable subscribers = LS.DB.ExecuteDataset(@"SELECT htblusers.name, htblagents.agentid, htblticketsubscribers.type FROM htblticketsubscribers 
                                                                        INNER JOIN htblagents ON htblagents.agentid = htblticketsubscribers.agentid INNER JOIN 
                                                                        htblusers ON htblusers.userid = htblagents.userid 
                                                                        WHERE htblticketsubscribers.ticketid = @p1", LS.DB.NewDBParameter("@p1", Request["id"]));
            
            #line default
            #line hidden
            // The table header has four labeled columns (Agent, Secondary agent, Internal notes
            // only, Watch Only) and a blank fifth column for the remove icon.
            __w.Write("\n                <table id=\"editfrmsubscriberstable\" width=\"540\">\n                    <thead>\n                        <tr>\n                            <th width=\"222\" style=\"white-space: nowrap; padding-right: 7px;\">\n                                ");
            
            #line 332 "helpdesk\HelpdeskActions.aspx"
                           __w.Write(LS.Tr.Do("Agent"));
            
            #line default
            #line hidden
            __w.Write("\n                            </th>\n                            <th width=\"70\" style=\"white-space: nowrap; padding-right: 7px;\">\n                                ");
            
            #line 335 "helpdesk\HelpdeskActions.aspx"
                           __w.Write(LS.Tr.Do("Secondary agent"));
            
            #line default
            #line hidden
            __w.Write("\n                            </th>\n                            <th width=\"70\" style=\"white-space: nowrap; padding-right: 7px;\">\n                                ");
            
            #line 338 "helpdesk\HelpdeskActions.aspx"
                           __w.Write(LS.Tr.Do("Internal notes only"));
            
            #line default
            #line hidden
            __w.Write("\n                            </th>\n                            <th width=\"70\" style=\"white-space: nowrap; padding-right: 7px;\">\n                                ");
            
            #line 341 "helpdesk\HelpdeskActions.aspx"
                           __w.Write(LS.Tr.Do("Watch Only"));
            
            #line default
            #line hidden
            __w.Write("\n                            </th>\n                            <th width=\"70\" style=\"white-space: nowrap; padding-right: 7px;\">\n                                &nbsp;\n                            </th>\n                        </tr>\n                    </thead>\n                    <tbody>\n                        ");
            
            #line 347 "helpdesk\HelpdeskActions.aspx"
                         // Writes one row per subscriber. With no subscribers the body holds only
                         // the hidden template row written after this loop.
                         foreach (DataRow row in subscribers.Rows) { 
            
            #line default
            #line hidden
            __w.Write("\n                        <tr data-aid=\"");
            
            #line 348 "helpdesk\HelpdeskActions.aspx"
                                     // data-aid and data-type carry the subscriber's agentid and
                                     // type as stored. Each row's current choice can therefore be
                                     // read from its attributes without parsing cell styling.
                                     __w.Write(row["agentid"]);
            
            #line default
            #line hidden
            __w.Write("\" data-type=\"");
            
            #line 348 "helpdesk\HelpdeskActions.aspx"
                                                                  __w.Write(row["type"]);
            
            #line default
            #line hidden
            __w.Write("\">\n                            <td style=\"white-space: nowrap;\">\n                   " +
                    "             ");
            
            #line 350 "helpdesk\HelpdeskActions.aspx"
                               __w.Write(HttpUtility.HtmlEncode(row["name"].ToString()));
            
            #line default
            #line hidden
            __w.Write("\n                            </td>\n                            <td style=\"" +
                    "text-align: center; ");
            
            #line 352 "helpdesk\HelpdeskActions.aspx"
                                                                                    // Each of the three icon cells is dimmed to 25%
                                                                                    // opacity unless its own data-type matches the row's
                                                                                    // type. Example: type 2 dims the agent and eye icons
                                                                                    // and leaves the note icon at full strength. A type
                                                                                    // outside 1–3 dims all three.
                                                                                    if (row["type"].ToString() != "1"){ 
            
            #line default
            #line hidden
            __w.Write("opacity: 0.25; filter: alpha(opacity=25); ");
            
            #line 352 "helpdesk\HelpdeskActions.aspx"
                                                             } 
            
            #line default
            #line hidden
            __w.Write("\" data-type=\"1\" class=\"editfrmsubscriptionitem\">\n" +
                    "                                <img alt=\"\" src=\"");
            
            #line 354 "helpdesk\HelpdeskActions.aspx"
                                            __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/agent.png\" width=\"16\" height=\"16\" />\n                            </td>\n      " +
                    "                      <td style=\"text-align: center; ");
            
            #line 356 "helpdesk\HelpdeskActions.aspx"
                                                                                        // The middle cell stands for type 2 and shows
                                                                                        // note.gif. It is dimmed on the same string test as
                                                                                        // the other two cells.
                                                                                        if (row["type"].ToString() != "2"){ 
            
            #line default
            #line hidden
            __w.Write("opacity: 0.25; filter: alpha(opacity=25); ");
            
            #line 356 "helpdesk\HelpdeskActions.aspx"
                                                             } 
            
            #line default
            #line hidden
            __w.Write("\" data-type=\"2\" class=\"editfrmsubscriptionitem\">\n" +
                    "                                <img alt=\"\" src=\"");
            
            #line 358 "helpdesk\HelpdeskActions.aspx"
                                            __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/note.gif\" width=\"16\" height=\"16\" />\n                            </td>\n     " +
                    "                       <td style=\"text-align: center; ");
            
            #line 360 "helpdesk\HelpdeskActions.aspx"
                                                                                        // The third cell stands for type 3 and shows
                                                                                        // eye.png. The three tests together leave at most
                                                                                        // one cell undimmed per row.
                                                                                        if (row["type"].ToString() != "3"){ 
            
            #line default
            #line hidden
            __w.Write("opacity: 0.25; filter: alpha(opacity=25); ");
            
            #line 360 "helpdesk\HelpdeskActions.aspx"
                                                             } 
            
            #line default
            #line hidden
            __w.Write("\" data-type=\"3\" class=\"editfrmsubscriptionitem\">\n" +
                    "                                <img alt=\"\" src=\"");
            
            #line 362 "helpdesk\HelpdeskActions.aspx"
                                            __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The last cell has data-type 0 and the class remeditfrmsubscriber, and shows a 10 by
            // 10 delete icon. It is never dimmed.
            __w.Write(@"images/eye.png"" width=""16"" height=""16"" />
                            </td>
                            <td style=""text-align: center;"" data-type=""0"" class=""remeditfrmsubscriber"">
                                <img alt="""" src=""");
            
            #line 365 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/delete.png\" width=\"10\" height=\"10\" />\n                            </td>" +
                    "\n                        </tr>\n                        ");
            
            #line 367 "helpdesk\HelpdeskActions.aspx"
                         } 
            
            #line default
            #line hidden
            // The template row addsubscriptiontr is written hidden, with data-type 1. Its first
            // icon cell is full strength and the other two are dimmed, which matches how a real
            // type-1 row is drawn.
            __w.Write("\n                        <tr id=\"addsubscriptiontr\" data-type=\"1\" style=\"display: none;\">\r".TrimEnd('\r') +
                    "\n                            <td style=\"white-space: nowrap;\">\n                    " +
                    "            <select>\n                                    <option value=\"\">\n    " +
                    "                                ");
            
            #line 371 "helpdesk\HelpdeskActions.aspx"
                               // The agent picker starts with an empty-valued option, so an
                               // untouched picker posts an empty string rather than an agent id.
                               __w.Write(LS.Tr.Do("None selected"));
            
            #line default
            #line hidden
            __w.Write("...</option>\n                                    ");
            
            #line 372 "helpdesk\HelpdeskActions.aspx"
                                     // Enumerates every cached agent. Agents already subscribed to
                                     // this ticket are not filtered out.
                                     foreach (LS.Models.Helpdesk.Agent agent in LS.Controllers.Helpdesk.AgentController.GetClonedCachedAgents().Values)
                                    { 
                                        // Only agents that are Active and have a ClientID above 0
                                        // are offered. An inactive agent, or one whose client id
                                        // is 0 or negative, never appears in the picker.
                                        if (agent.Active == true && agent.Client.ClientID > 0)
                                        { 
            
            #line default
            #line hidden
            __w.Write("\n                                            <option value=\"");
            
            #line 375 "helpdesk\HelpdeskActions.aspx"
                                                       // The option value is the numeric AgentID, and the
                                                       // text is the agent's client name, encoded.
                                                       __w.Write(agent.AgentID);
            
            #line default
            #line hidden
            __w.Write("\">");
            
            #line 375 "helpdesk\HelpdeskActions.aspx"
                                                                              __w.Write(HttpUtility.HtmlEncode(agent.Client.Name));
            
            #line default
            #line hidden
            __w.Write("</option>\n                                        ");
            
            #line 376 "helpdesk\HelpdeskActions.aspx"
                                        } 
                                    } 
            
            #line default
            #line hidden
            // The template's icon cells repeat the ones in the subscriber rows, but with fixed
            // dimming for type 1. Unlike the rows above, they carry no data-aid.
            __w.Write("\n                                </select>\n                            </td>\n       " +
                    "                     <td style=\"text-align: center;\" data-type=\"1\" class=\"editfrmsubscriptionitem\">\n" +
                    "                                <img alt=\"\" src=\"");
            
            #line 380 "helpdesk\HelpdeskActions.aspx"
                                        __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/agent.png\" width=\"16\" height=\"16\" />\n                            </td>\n                            <td style=\"text-align: center; opacity: 0.25; filter: alpha(opacity=25);\" data-type=\"2\"\n                                class=\"editfrmsubscriptionitem\">\n                                <img alt=\"\" src=\"");
            
            #line 383 "helpdesk\HelpdeskActions.aspx"
                                           __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/note.gif\" width=\"16\" height=\"16\" />\n                            </td>\n                            <td style=\"text-align: center; opacity: 0.25; filter: alpha(opacity=25);\" data-type=\"3\"\n                                class=\"editfrmsubscriptionitem\">\n                                <img alt=\"\" src=\"");
            
            #line 386 "helpdesk\HelpdeskActions.aspx"
                                           __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/eye.png\" width=\"16\" height=\"16\" />\n                            </td>\n                            <td style=\"text-align: center;\" data-type=\"0\" class=\"remeditfrmsubscriber\">\n                                <img alt=\"\" src=\"");
            
            #line 389 "helpdesk\HelpdeskActions.aspx"
                                               __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Closes the template row, table body and table, then writes the add subscriber
            // button. Its title and alt text both come from the same translation key.
            __w.Write("images/delete.png\" width=\"10\" height=\"10\" />\n                            </td>\n                        </tr>\n                    </tbody>\n                </table>\n                <div style=\"margin-top: 10px; margin-bottom: 5px;\">\n                    <a style=\"margin-left: 3px; margin-top: -4px;\" href=\"#\" id=\"addeditfrmsubscriber\"\n                        class=\"btn\" title=\"");
            
            #line 394 "helpdesk\HelpdeskActions.aspx"
                                       __w.Write(LS.Tr.Do("add subscriber"));
            
            #line default
            #line hidden
            __w.Write("\">\n                        <img src=\"");
            
            #line 395 "helpdesk\HelpdeskActions.aspx"
                              __w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/plus.png\" alt=\"");
            
            #line 395 "helpdesk\HelpdeskActions.aspx"
                                                                     __w.Write(LS.Tr.Do("add subscriber"));
            
            #line default
            #line hidden
            __w.Write("\" /></a>\n                </div>\n            </fieldset>\n            ");
            
            #line 397 "helpdesk\HelpdeskActions.aspx"
            } 
            
            #line default
            #line hidden
            // editfrmsubscribers and editfrmsubscribersremove are written with empty values, and
            // nothing in this method fills them.
            __w.Write(@"
        </div>
        <br class=""clear"" />
        <input type=""hidden"" name=""editfrmsubscribers"" id=""editfrmsubscribers"" value="""" />
        <input type=""hidden"" name=""editfrmsubscribersremove"" id=""editfrmsubscribersremove"" value="""" />
        <input type=""hidden"" name=""tid"" id=""tid"" value=""");
            
            #line 401 "helpdesk\HelpdeskActions.aspx"
                                              // tid repeats the requested id, HTML-encoded. The
                                              // posted form therefore names the same ticket that
                                              // was loaded at the top.
                                              __w.Write(HttpUtility.HtmlEncode(Request["id"]));
            
            #line default
            #line hidden
            // Writes the empty ticketisbeingedited div and the empty customfields,
            // customfieldsIndependant and deletedCustomFields inputs. The hidden input with id and
            // name agent is fixed at -2, and it is the target of the agent label's for attribute
            // above.
            __w.Write(@""" />
        <div style=""display: none;"" id=""ticketisbeingedited"">
        </div>
        <input type=""hidden"" id=""customfields"" name=""customfields"" />
        <input type=""hidden"" id=""customfieldsIndependant"" name=""customfieldsIndependant"" />
        <input type=""hidden"" id=""deletedCustomFields"" name=""deletedCustomFields"" />
        <input type=""hidden"" id=""agent"" name=""agent"" value=""-2""/>
        ");
        }
    }
}
