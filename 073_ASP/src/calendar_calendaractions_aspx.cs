/*
 * Renders the dialog for viewing, creating or cloning a calendar event, and the client script that
 * drives it. FrameworkInitialize builds a control tree holding one form. The page's render
 * delegate __Render__control1 runs only on a non-postback request whose action is "scheduleinfo"
 * or "cloneevent". It writes a script and style block and then renders the form. The form's own
 * delegate, __RenderfrmScheduleEvent, queries the event, its repeat settings, its assigned agents
 * and teams, and writes every input field. The script copies the agent and team selections into
 * the hidden inputs agentsHdn and teamsHdn as JSON. Each render method works out its own canEdit
 * flag from the id in the request.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    
    
    /// <summary>
    ///calendar_calendaractions_aspx 的类封装。
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class calendar_calendaractions_aspx : global::Calendar_CalendarActions, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true by the first constructor call, so the dependency list is built once per type
        /// rather than once per request; it is static, so every instance shares it.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the object returned by GetWrappedFileDependencies for the markup and code-behind
        /// paths. It is shared by all instances and handed to AddWrappedFileDependencies in
        /// FrameworkInitialize, so it must be filled by the constructor before the framework
        /// initializes the page.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// The constructor records the page's app-relative path on every instance. Only on the
        /// first construction does it build the two-entry dependency list and store it in the
        /// static fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public calendar_calendaractions_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Calendar/CalendarActions.aspx";
            if ((global::ASP.calendar_calendaractions_aspx.__initialized == false)) {
                // The array has exactly two entries, the page markup and its code-behind file, and
                // the order matches the indexes filled below.
                dependencies = new string[2];
                dependencies[0] = "~/Calendar/CalendarActions.aspx";
                dependencies[1] = "~/Calendar/CalendarActions.aspx.cs";
                global::ASP.calendar_calendaractions_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Setting the flag after the dependencies are stored means a later instance never
                // reads __fileDependencies before it has been assigned on this path.
                global::ASP.calendar_calendaractions_aspx.__initialized = true;
            }
        }

        /// <summary>
        /// Creates the single HtmlForm of the page, names it frmScheduleEvent and sets it to post
        /// as multipart/form-data. Its body is written by __RenderfrmScheduleEvent through a render
        /// delegate rather than by child controls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmScheduleEvent() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When the application has registered a WebObjectActivator, the form is created
            // through it so that service can supply the instance; otherwise a plain new HtmlForm
            // is used.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The form is stored in frmScheduleEvent before its properties are set, so the member
            // and the returned control are the same object.
            this.frmScheduleEvent = @__ctrl;
            @__ctrl.ID = "frmScheduleEvent";
            @__ctrl.Method = "post";
            // The multipart encoding has to match whatever reads the posted fields, because the
            // client script submits this form's inputs together with the hidden JSON fields.
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["style"] = "height: 625px; width: 661px;";
            // With a render method delegate, the form writes its tag and then calls
            // __RenderfrmScheduleEvent for its content, so all field markup comes from that method
            // and not from parsed child controls.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderfrmScheduleEvent));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the body of the event form. It first loads the event and its related data, then
        /// either writes the full field table and returns, or, when an id was given but no row came
        /// back, writes a script that reports the event as deleted. Each field gets its initial
        /// value from the event row, from the request parameters tid, date and allday for a new
        /// event, or from a fixed default.
        /// </summary>
        private void __RenderfrmScheduleEvent(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {

    __w.Write("\n");


// A new event (no id) is always editable; an existing event is editable only when
// EventController.IsEventEditable says so. The flag adds a disabled attribute or class to nearly
// every field below.
var canEdit = true;
LS.Models.Helpdesk.Event thisEvent = null;

if (Request["id"] != null) {
	// The id must be numeric: int.Parse throws on any other text, so the rendering stops before
	// any of the form is written.
	thisEvent = LS.Controllers.Helpdesk.EventController.GetCachedEvent(int.Parse(Request["id"]));
	canEdit = LS.Controllers.Helpdesk.EventController.IsEventEditable(thisEvent);
}

// Loads at most the one schedule row for the id. It joins the creator's user name through the
// agents table, the repeat settings, the linked ticket's subject, and the last alterer's name
// through a second alias of the users table (name2). All joins are LEFT JOINs, so missing related
// rows come back as DBNull and their ToString() is empty. Without an id the parameter is "0", and
// the code below handles both an empty and a filled result.
DataTable event2 = LS.DB.ExecuteDataset("SELECT htblschedule.title, htblschedule.description, htblschedule.[date], htblschedule.[enddate], htblschedule.typeid, htblschedule.allday,\n                                        htblschedule.createdby, htblusers.name, htblschedule.status, htblschedule.ticketid, htblschedulerepeat.repeatid, htblschedulerepeat.repeattype, htblschedulerepeat.amount, htblschedulerepeat.dayofmonth, \n                                        htblschedulerepeat.ends, htblschedulerepeat.occurrences, htblschedulerepeat.weekdays, htblschedulerepeat.day, htblschedulerepeat.enddate AS repeatenddate,\n                                        htblticket.subject, htblschedule.reminder, htblschedule.[public], htblusers_2.name AS name2 FROM htblschedule \n                                        LEFT JOIN htblagents ON htblagents.agentid = htblschedule.createdBy\n                                        LEFT JOIN htblusers ON htblusers.userid = htblagents.userid \n                                        LEFT JOIN htblschedulerepeat ON htblschedule.scheduleid = htblschedulerepeat.scheduleid \n                                        LEFT JOIN htblticket ON htblticket.ticketid = htblschedule.ticketid \n                                        LEFT JOIN htblusers AS htblusers_2 ON htblusers_2.userid = htblschedule.alteredby\n                                        WHERE htblschedule.scheduleid=@p1",
			LS.DB.NewDBParameter("@p1", Request["id"] ?? "0"));
 
// Lists the agents already assigned to the schedule, with their editAllowed and active flags,
// ordered by user name. The table is used both to keep these agents out of the selectable lists
// and to fill the Selected list.
DataTable associateSelected = LS.DB.ExecuteDataset("SELECT htblscheduleagents.AgentID, htblscheduleagents.editAllowed, htblusers.name, htblagents.active FROM htblscheduleagents \n                                        JOIN htblagents on htblagents.agentid = htblscheduleagents.AgentID\n                                        JOIN htblusers on htblusers.userid = htblagents.userid\n                                        JOIN htblschedule on htblschedule.scheduleid = htblscheduleagents.ScheduleID\n                                        WHERE htblschedule.scheduleid = @scheduleid\n                                        ORDER BY htblusers.name", LS.DB.NewDBParameter("@scheduleid", Request["id"] ?? "0"));

// Lists the teams already assigned to the schedule, with editAllowed, colour and team name,
// ordered by team name. It plays the same two roles for teams that associateSelected plays for
// agents.
DataTable teamSelected = LS.DB.ExecuteDataset("SELECT htblscheduleteams.TeamID, htblscheduleteams.editAllowed, htblteams.color, htblteams.teamname FROM htblscheduleteams \n                                        JOIN htblschedule on htblschedule.scheduleid = htblscheduleteams.ScheduleID\n                                        JOIN htblteams on htblteams.teamid = htblscheduleteams.teamid\n                                        WHERE htblschedule.scheduleid = @scheduleid\n                                        ORDER BY htblteams.teamname", LS.DB.NewDBParameter("@scheduleid", Request["id"] ?? "0"));

// Event types are ordered by their translated names before being copied into a dictionary; the
// Type select below walks its Values to build the options.
var eventTypes = LS.Controllers.Helpdesk.EventTypeController.GetClonedCachedEventTypes()
    .OrderBy(key => key.Value.GetNameTranslation()).ToDictionary(key => key.Key, key => key.Value);

// The form is written only for a new event (no id) or when the event row exists. An id with no row
// skips to the script after this block, which reports the event as deleted.
if (event2.Rows.Count > 0 || Request["id"] == null) {

    __w.Write("\n    <table width=\"100%\">\n    ");
 // The delete button, the take-ownership link and the Owner and Last-altered rows exist only for
 // an existing event.
 if (Request["id"] != null) { 
        __w.Write("\n        <tr>\n            <td>\n            </td>\n            <td>\n                  <a href=\"#\" id=\"deleteevent\" class=\"btn\" style=\"float: right; ");

            // The delete button is hidden with display:none rather than left out, so enableEdit in
            // the page script can show it after the user takes ownership.
            if (!canEdit) {
				__w.Write("display: none;");
            }
            
            __w.Write("\">\n                    <img align=\"absbottom\" src=\"");
             __w.Write(LS.General.PathPrefix()); 
            __w.Write("images/delete16.png\" alt=\"\" width=\"16\" height=\"16\" />&nbsp;");
             __w.Write(LS.Tr.Do("Delete")); 
            __w.Write("</a>\n                \n                ");
 // make me creator
                if (
                    thisEvent != null &&
                    LS.User.Current().IsInRole(LS.Enums.Permission.ManagerRole) &&
                    LS.Controllers.Helpdesk.EventController.IsTeamleadOfCreator(thisEvent.EventID)) { 
                    // The Take ownership link needs all of these: a loaded event, the manager
                    // role, the user being team lead of the event's creator, and the user not
                    // already being the creator. An event with no Creator also shows the link.
                    if (thisEvent.Creator == null || thisEvent.Creator.AgentID != LS.User.Current().AgentId) {
                        __w.Write("<a href=\"#\" id=\"makeMeCreator\" class=\"btn\" style=\"float: right; margin-right: 10px\" data-eventid=\"");
                        // The event id is HTML-encoded into data-eventid; the makeMeCreator click
                        // handler in the page script reads it and posts action=makemecreator with
                        // that id.
                        __w.Write(HttpUtility.HtmlEncode(Request["id"]));
                        __w.Write("\">\n                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix()); 
                        __w.Write("images/agent_transfer.png\" alt=\"\" width=\"16\" height=\"16\" />&nbsp;");
                        __w.Write(LS.Tr.Do("Take ownership")); 
                        __w.Write("</a>\n                ");
                    }
                }
			
                __w.Write("\n                \n            </td>\n        </tr>\n        <tr>\n            <td>\n                <label>\n                    ");
 __w.Write(LS.Tr.Do("Owner")); 
                __w.Write("</label>\n            </td>\n            <td id=\"creatorCell\">\n                ");
 // A blank or DBNull creator name, as the LEFT JOIN yields when the creator maps to no user, is
 // shown as "System".
 __w.Write(HttpUtility.HtmlEncode(!string.IsNullOrWhiteSpace(event2.Rows[0]["name"].ToString()) ? event2.Rows[0]["name"] : "System")); 
                __w.Write("\n            </td>\n        </tr>\n        ");
 // The Last altered by row appears only when the joined alterer name is non-empty, so an event
 // never altered or altered by an unmatched user has no such row.
 if (event2.Rows[0]["name2"].ToString() != "") { 
            __w.Write("\n            <tr>\n            <td>\n                <label>\n                    ");
 __w.Write(LS.Tr.Do("Last altered by")); 
                __w.Write("</label>\n            </td>\n            <td>\n                ");
 __w.Write(HttpUtility.HtmlEncode(event2.Rows[0]["name2"])); 
                __w.Write("\n            </td>\n        </tr> \n        ");
 } } 
        __w.Write("\n        <tr>\n            <td style=\"width: 170px;\">\n                <label for=\"title\">");
 __w.Write(LS.Tr.Do("Title")); 
        __w.Write("</label>\n            </td>\n            <td>\n                ");
 // Title source: the stored title for an existing event. For a new event whose tid names a ticket
 // the user may access, it is "#" + tid + ": " + subject; for tid 42 with subject "Printer" that
 // is "#42: Printer". Otherwise it stays empty.
 var title = "";
				if (event2.Rows.Count > 0) {
					// The direct string cast expects a non-null title column; a DBNull value makes
					// the cast throw.
					title = (string) event2.Rows[0]["title"];
                } else if ( Request["tid"] != null && LS.Controllers.Helpdesk.TicketController.HasTicketAccess(int.Parse(Request["tid"]))) {
					// The ticket is fetched again here even though HasTicketAccess was just called
					// with the same number, and tid must parse as an integer for both calls.
					title = "#" + Request["tid"] + ": " + LS.Controllers.Helpdesk.TicketController.GetTicket(int.Parse(Request["tid"])).Subject;
                } 
                __w.Write("\n                <input id=\"title\" data-testid=\"input-title\" type=\"text\" name=\"title\" value=\"");
 __w.Write(HttpUtility.HtmlEncode(title)); 
                __w.Write("\" style=\"width: 100%;\" class=\"required stylish\" ");
 // The same pattern repeats for every input: when the event is not editable the bare disabled
 // attribute is appended just before the tag closes.
 if (!canEdit) {
				__w.Write("disabled"); } 
                __w.Write("/>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <label for=\"description\">");
 __w.Write(LS.Tr.Do("Description")); 
                // The maxlength of 1000 is the limit that the keyup counter script in
                // __Render__control1 checks against and names in its message.
                __w.Write("</label>\n            </td>\n            <td>\n                <textarea id=\"description\" name=\"description\" rows=\"5\" cols=\"36\" maxlength=\"1000\" style=\"width: 100%;\"\n                        class=\"stylish\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                __w.Write(">");
 __w.Write(HttpUtility.HtmlEncode(event2.Rows.Count > 0 ? event2.Rows[0]["description"] : "")); 
                __w.Write("</textarea><span id=\"counter\" style=\"display: none;\"></span>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                <label for=\"type\" style=\"margin-top: -6px;\">\n                    ");
 __w.Write(LS.Tr.Do("Type")); 
                __w.Write("</label>\n            </td>\n            <td>\n                <select id=\"type\" name=\"type\" class=\"stylish\" style=\"width: 248px\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                __w.Write(">\n                    ");
 // One option per event type; the value is the type id and the option text is coloured with the
 // type's colour, both HTML-encoded.
 foreach (var entry in eventTypes.Values) { 
                    __w.Write("\n                    <option value=\"");
 __w.Write(HttpUtility.HtmlEncode(entry.EventTypeID)); 
                    __w.Write("\" style=\"color: ");
 __w.Write(HttpUtility.HtmlEncode(entry.Color)); 
                    __w.Write("\" ");
 // An existing event selects the option whose id equals its typeid; a new event selects the type
 // flagged IsDefault. Any exception from the int cast, such as a DBNull typeid, is caught, so that
 // option is written without a selection and the loop goes on.
 try {
							if (event2.Rows.Count > 0 && entry.EventTypeID == (int)event2.Rows[0]["typeid"]
								|| event2.Rows.Count == 0 && entry.IsDefault) {
							__w.Write("selected=\"selected\"\n                        "); } } catch {} 
                    __w.Write(">\n                        ");
 __w.Write(HttpUtility.HtmlEncode(entry.GetNameTranslation())); 
                    __w.Write("</option>\n                    ");
 } 
                
                __w.Write("\n                </select>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <label for=\"changescheduleticket\">");
 __w.Write(LS.Tr.Do("Ticket")); 
                __w.Write("</label>\n            </td>\n            <td id=\"scheduletickettd\">\n                ");
 // The ticket cell has three cases. A tid in the request shows that ticket's number, with its
 // subject only when the user has access. An existing event with a linked subject shows a link, or
 // only the number without access. Anything else shows a Select button.
 if (Request["tid"] != null) {
					if (LS.Controllers.Helpdesk.TicketController.HasTicketAccess(int.Parse(Request["tid"]))) { 
                        __w.Write("\n                                    <div style=\"color: #00A1FF;width: 230px; overflow: hidden; white-space: normal; text-overflow: ellipsis\">#");
 __w.Write(Request["tid"]); 
                        __w.Write(": ");
 __w.Write(HttpUtility.HtmlEncode(LS.Controllers.Helpdesk.TicketController.GetTicket(int.Parse(Request["tid"])).Subject)); 
                        __w.Write("</div>\n                            ");
 } else { 
                        __w.Write("\n                                    <span style=\"color: #00A1FF;\">#");
 __w.Write(Request["tid"]); 
                        __w.Write("</span>\n                            ");
 } 
                } else if ((event2.Rows.Count > 0 ? event2.Rows[0]["subject"].ToString() : "") != "") {
					// ticketid is cast to int here; the branch is entered only when the joined
					// subject is non-empty, which means a ticket row was found for that id.
					if (LS.Controllers.Helpdesk.TicketController.HasTicketAccess((int)event2.Rows[0]["ticketid"])) {
                    __w.Write("\n                                <a href=\"");
 __w.Write(LS.General.PathPrefix()); 
                    __w.Write("helpdesk/Ticket.aspx?tid=");
 // The ticket number is written into the link's query string and shown again as "#<id>:" before
 // the encoded subject.
 __w.Write(event2.Rows[0]["ticketid"]); 
                    __w.Write("\" style=\"white-space: normal;\">#");
 __w.Write(event2.Rows[0]["ticketid"]); 
                    __w.Write(":&nbsp;");
 __w.Write(HttpUtility.HtmlEncode(event2.Rows[0]["subject"])); 
                    __w.Write("</a>\n                        ");
 } else { 
                    __w.Write("\n                                <span style=\"color: #00A1FF;\">#");
 __w.Write(event2.Rows[0]["ticketid"]); 
                    __w.Write("</span>\n                        ");
 }
                    __w.Write("\n                        <br/>\n                        ");
 // The Remove and Change buttons are written only when the event is editable. Their ids match the
 // deletescheduleticket and changescheduleticket click handlers, which rewrite this cell and the
 // hidden ticketid field.
 if (canEdit) { 
                        __w.Write("\n                            <a href=\"#\" id=\"deletescheduleticket\" class=\"btn\" style=\"margin-top: 5px; margin-right: 5px;\"><img align=\"absbottom\" alt=\"\" src=\"");
 __w.Write(LS.General.PathPrefix()); 
                        __w.Write("images/delete16.png\" width=\"16\" height=\"16\"/>&nbsp;");
 __w.Write(LS.Tr.Do("Remove")); 
                        __w.Write("</a>\n                            <a href=\"#\" id=\"changescheduleticket\" class=\"btn\" style=\"margin-top: 5px;\"><img align=\"absbottom\" alt=\"\" src=\"");
 __w.Write(LS.General.PathPrefix()); 
                        __w.Write("images/page_edit.png\" width=\"16\" height=\"16\"/>&nbsp;");
 __w.Write(LS.Tr.Do("Change")); 
                        __w.Write("</a>\n                        ");
 }
                } else { 
                    // When no ticket is linked the Select button is an anchor, so not being
                    // editable adds a disabled class instead of a disabled attribute.
                    __w.Write("\n                        <a href=\"#\" id=\"changescheduleticket\" class=\"btn ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("\"><img align=\"absbottom\" alt=\"\" src=\"");
 __w.Write(LS.General.PathPrefix()); 
                    __w.Write("images/page_edit.png\" width=\"16\" height=\"16\"/>&nbsp;");
 __w.Write(LS.Tr.Do("Select")); 
                    __w.Write("</a>\n                    ");
 } 
                
                __w.Write("\n                <br class=\"clear\"/>\n            </td>\n        </tr>\n        <tr>\n            <td>\n            <td valign=\"top\">\n                ");
 // All-day checkbox: an existing event takes its state from the allday column, and a new event is
 // checked when the request carries allday=1. Its id and name are spelled alllday, and the
 // script's #alllday handlers and the posted field name rely on that spelling.
 if (Request["id"] != null) { 
                    __w.Write("\n                <input id=\"alllday\" name=\"alllday\" type=\"checkbox\" style=\"margin-left: 0px;\" ");

                    // The row guard keeps the bool cast from running on an empty table.
                    if (event2.Rows.Count > 0 && (bool) event2.Rows[0]["allday"]) {
                        __w.Write("checked=\"checked\"\n                    ");
                    }
                    
                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                ");
 } else { 
                    __w.Write("\n                <input id=\"alllday\" style=\"margin-left: 0px;\" name=\"alllday\" type=\"checkbox\" ");

                    try {
                        if (Request["allday"] == "1") {
                            __w.Write("checked=\"checked\"\n                    ");
                        }
                    } catch (Exception) {
                    }

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                ");
 } 
                __w.Write("\n                <label style=\"white-space: nowrap;\" for=\"alllday\">\n                    ");
 __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("All day"))); 
                __w.Write("</label>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                <label for=\"startdate\" style=\"margin-top: -6px;\">\n                    ");
 __w.Write(LS.Tr.Do("Start")); 
                __w.Write("</label>\n            </td>\n            <td>\n                ");
 {
                    // Start date and time. An existing event formats its date column with the
                    // user's DateFormat for the date box and HH:mm for the time box. A new event
                    // parses the date request parameter for both.
                    if (Request["id"] != null) { 
                        __w.Write("\n                <input class=\"datepicker stylish start\" style=\"width: 106px;\" type=\"text\" id=\"startdate\"\n                    value=\"");

                    // When the cast or formatting fails, the current date is written through
                    // Response.Write instead of the form writer.
                    try {
                        __w.Write(((DateTime)event2.Rows[0]["date"]).ToString(LS.User.Current().DateFormat));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.ToString(LS.User.Current().DateFormat));
                    }
                    
                    __w.Write("\"\n                    name=\"startdate\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                &nbsp;<input style=\"width: 107px; margin: 0 auto;\" id=\"txtStart\" name=\"txtStart\" class=\"time stylish start\"\n                    value=\"");

                    try {
                        // The time comes from re-parsing the column's string form and printing
                        // hours and minutes; for a stored 14:05 the box shows 14:05.
                        __w.Write(DateTime.Parse(event2.Rows[0]["date"].ToString()).ToString("HH:mm"));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.ToString("HH:mm"));
                    }
                    
                    __w.Write("\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                ");
 } else { 
                        __w.Write("\n                <input class=\"datepicker stylish start\" style=\"width: 106px;\" type=\"text\" id=\"startdate\"\n                    value=\"");

                    try {
                        // A missing or unparsable date parameter makes DateTime.Parse throw, and
                        // the fallback writes the current date; the time box below falls back the
                        // same way to the current time.
                        __w.Write(DateTime.Parse(Request["date"]).ToString(LS.User.Current().DateFormat));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.ToString(LS.User.Current().DateFormat));
                    }
                    
                    __w.Write("\"\n                    name=\"startdate\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                &nbsp;<input style=\"width: 107px; margin: 0 auto;\" id=\"txtStart\" name=\"txtStart\" class=\"time stylish start\"\n                    value=\"");

                    try {
                        __w.Write(DateTime.Parse(Request["date"]).ToString("HH:mm"));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.ToString("HH:mm"));
                    }
                    
                    __w.Write("\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                ");
 } 
                    __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td>\n                <label for=\"enddate\" style=\"margin-top: -6px;\">\n                    ");
 __w.Write(LS.Tr.Do("End")); 
                    __w.Write("</label>\n            </td>\n            <td>\n                ");
 // End date and time mirror the start fields: the enddate column for an existing event, or the
 // date request parameter for a new one.
 if (Request["id"] != null) { 
                        __w.Write("\n                <input class=\"datepicker stylish end\" style=\"width: 106px;\" type=\"text\" id=\"enddate\"\n                    value=\"");

                    try {
                        __w.Write(((DateTime)event2.Rows[0]["enddate"]).ToString(LS.User.Current().DateFormat));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.ToString(LS.User.Current().DateFormat));
                    }
                    
                    __w.Write("\"\n                    name=\"enddate\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write(" />\n                &nbsp;<input style=\"width: 107px; margin: 0 auto;\" id=\"txtEnd\" name=\"txtEnd\" class=\"time stylish end\"\n                    value=\"");

                    try {
                        // Formatting with the invariant culture fixes the ':' separator, which the
                        // txtStart change script relies on when it splits the end time on ':'.
                        __w.Write(DateTime.Parse(event2.Rows[0]["enddate"].ToString()).ToString("HH:mm",
							System.Globalization.CultureInfo.InvariantCulture));
                    } catch (Exception) {
                        // The end-time fallback is one hour after the current time, so the default
                        // end follows the default start.
                        Response.Write(DateTime.Now.AddHours(1).ToString("HH:mm"));
                    }
                    
                    __w.Write("\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                ");
 } else { 
                        __w.Write("\n                <input class=\"datepicker stylish end\" style=\"width: 106px;\" type=\"text\" id=\"enddate\"\n                    value=\"");

                    try {
                        __w.Write(DateTime.Parse(Request["date"]).ToString(LS.User.Current().DateFormat));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.ToString(LS.User.Current().DateFormat));
                    }
                    
                    __w.Write("\"\n                    name=\"enddate\" />\n                &nbsp;<input style=\"width: 107px; margin: 0 auto;\" id=\"txtEnd\" name=\"txtEnd\" class=\"time stylish end\"\n                    value=\"");

                    try {
						// A new event ends one hour after the requested time unless allday is "1",
						// when the end time equals the start. A date parameter at 09:30 gives
						// txtEnd 10:30 without allday and 09:30 with allday=1.
						__w.Write(((Request["allday"] != "1")
							? DateTime.Parse(Request["date"]).AddHours(1)
							: DateTime.Parse(Request["date"])).ToString("HH:mm",
							System.Globalization.CultureInfo.InvariantCulture));
                    } catch (Exception) {
                        Response.Write(DateTime.Now.AddHours(1).ToString("HH:mm"));
                    }
                    
                    __w.Write("\" ");

                    if (!canEdit) {
                        __w.Write("disabled");
                    }
                    
                    __w.Write("/>\n                ");
 } 
                    __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td>\n                <label for=\"reminder\" style=\"margin-top: -6px;\">\n                    ");
 __w.Write(LS.Tr.Do("Reminder")); 
                    // Reminder values are minutes before the event, and -1 means none. Each option
                    // compares the stored reminder column as a string with its own value to decide
                    // whether it is selected.
                    __w.Write("</label>\n            </td>\n            <td>\n                <select id=\"reminder\" name=\"reminder\" class=\"stylish\" style=\"width: 248px\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(">\n                    <option value=\"-1\">");
 __w.Write(LS.Tr.Do("None")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "0") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"0\">0 ");
 __w.Write(LS.Tr.Do("minutes")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "5") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"5\">5 ");
 __w.Write(LS.Tr.Do("minutes")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "10") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"10\">10 ");
 __w.Write(LS.Tr.Do("minutes")); 
                    __w.Write("</option>\n                    <option ");
 // && binds tighter than ||, so this reads as (row exists and reminder is 15) or no row. A new
 // event therefore starts with the 15-minute reminder selected.
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "15" || event2.Rows.Count == 0) { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"15\">15 ");
 __w.Write(LS.Tr.Do("minutes")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "30") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"30\">30 ");
 __w.Write(LS.Tr.Do("minutes")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "60") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"60\">1 ");
 __w.Write(LS.Tr.Do("hour")); 
                    __w.Write("</option> \n                    ");
 // The loop writes the whole-hour choices from 2 to 11 hours as minute values. For example, i = 3
 // gives value 180 labelled "3 hours", and the list ends at 660 before the fixed 720 entry.
 for (int i = 2; i < 12; i++){
                    __w.Write("\n                        <option ");
 if (event2.Rows.Count > 0) { var val = event2.Rows[0]["reminder"].ToString(); if (val == (i * 60).ToString()) { __w.Write("selected=\"selected\""); } }
                        __w.Write(" value=\"");
 __w.Write(i * 60); 
                        __w.Write("\">");
 __w.Write(i); 
                        __w.Write(" ");
 __w.Write(LS.Tr.Do("hours")); 
                        __w.Write("</option>    \n                    ");
 } 
                    
                    __w.Write("\n                    <option ");
 // The fixed options that follow continue in minutes: 720 is half a day, 1080 is 18 hours, 1440
 // one day, 2880 two days, 4320 three, 5760 four, 10080 one week and 20160 two weeks.
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "720") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"720\">0.5 ");
 __w.Write(LS.Tr.Do("days")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "1080") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"1080\">18 ");
 __w.Write(LS.Tr.Do("hours")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "1440") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"1440\">1 ");
 __w.Write(LS.Tr.Do("day")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "2880") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"2880\">2 ");
 __w.Write(LS.Tr.Do("days")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "4320") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"4320\">3 ");
 __w.Write(LS.Tr.Do("days")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "5760") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"5760\">4 ");
 __w.Write(LS.Tr.Do("days")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "10080") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"10080\">1 ");
 __w.Write(LS.Tr.Do("week")); 
                    __w.Write("</option>\n                    <option ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["reminder"].ToString() == "20160") { __w.Write("selected=\"selected\""); } 
                    __w.Write(" value=\"20160\">2 ");
 __w.Write(LS.Tr.Do("weeks")); 
                    __w.Write("</option>\n                </select>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"vertical-align: top\"><label for=\"repeat\">");
 __w.Write(LS.Tr.Do("Repeat")); 
                    __w.Write("</label></td>\n            <td>\n                <input type=\"checkbox\" id=\"repeat\" name=\"repeat\" style=\"margin-left: 0px\" ");
 // A repeat row exists exactly when the LEFT JOIN produced a repeatid, so a non-empty repeatid
 // string checks the Repeat box and gates every repeat field below.
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "") { __w.Write("checked=\"checked\" "); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                <table style=\"border-collapse: collapse;\" id=\"repeatTbl\">\n                    <tr>\n                        <td valign=\"top\" style=\"padding-left: 0\">\n                            <div style=\"position: relative; width: 330px;z-index: 1000\" id=\"repeatdiv\">\n                                <table style=\"border-collapse: separate; display: block; background-color: #FBFBFB; border-radius: 3px; padding: 5px;border: 1px solid #D0D0D0; width: 396px;\">\n                                    <tr>\n                                        <td>\n                                            <label>\n                                                ");
 __w.Write(LS.Tr.Do("Summary")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td colspan=\"2\">\n                                            <div id=\"repeatsummary\" style=\"font-weight: bold;\">\n                                            </div>\n                                        </td>\n                                    </tr>\n                                    <tr>\n                                        <td>\n                                            <label for=\"repeattype\">\n                                                ");
 __w.Write(LS.Tr.Do("Type")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td colspan=\"2\">\n                                            <select id=\"repeattype\" name=\"repeattype\" style=\"width: 180px;\" class=\"stylish\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    // Repeat type codes are 1 Daily, 2 Weekly, 3 Monthly and 4 Yearly.
                    // repeattypeChange and setSummary in the page script switch on the same string
                    // values.
                    __w.Write(">\n                                                <option value=\"1\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeattype"].ToString() == "1") { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Daily")); 
                    __w.Write("</option>\n                                                <option value=\"2\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeattype"].ToString() == "2") { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Weekly")); 
                    __w.Write("</option>\n                                                <option value=\"3\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeattype"].ToString() == "3") { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Monthly")); 
                    __w.Write("</option>\n                                                <option value=\"4\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeattype"].ToString() == "4") { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Yearly")); 
                    __w.Write("</option>\n                                            </select>\n                                        </td>\n                                                    \n                                    </tr>\n                                    <tr id=\"repeatamounttr\">\n                                        <td>\n                                            <label for=\"amount\">");
 __w.Write(LS.Tr.Do("Every")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td colspan=\"2\">\n                                            <select id=\"amount\" name=\"amount\" style=\"width: auto;\" class=\"stylish\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(">\n                                                ");
 // The interval runs from 1 to 50, and the stored amount is matched as a string; amount 3 with
 // type Weekly means every three weeks.
 for (int i = 1; i < 51; i++) { 
                                                __w.Write("\n                                                <option value=\"");
 __w.Write(i); 
                                                __w.Write("\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["amount"].ToString() == i.ToString()) {
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                                                __w.Write(">\n                                                    ");
 __w.Write(i); 
                                                __w.Write("</option>\n                                                ");
 } 
                    __w.Write("\n                                            </select>\n                                            &nbsp; \n                                            <span id=\"repeatamount\">");
 // The unit text starts as days; repeattypeChange replaces it with weeks, months or years once the
 // page script runs.
 __w.Write(LS.Tr.Do("days")); 
                    __w.Write("</span>\n                                        </td>\n                                    </tr>\n\n                                    <tr id=\"weekdayslist\">\n                                        <td valign=\"top\">\n                                            <label style=\"white-space: nowrap;\">");
 __w.Write(LS.Tr.Do("On these days")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td colspan=\"2\">\n                                            <table>\n                                                <tr>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday1\" name=\"weekday1\" ");
 // The weekdays column is read as a string of at least seven flags, Monday first, where '1' means
 // the day is on. "1010100" checks Monday, Wednesday and Friday. Each of the seven checks reads
 // one index, so a shorter string would throw here.
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[0] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday1\">");
 __w.Write(LS.Tr.Do("Mon")); 
                    __w.Write("</label>\n                                                    </td>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday2\" name=\"weekday2\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[1] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday2\">\n                                                            ");
 __w.Write(LS.Tr.Do("Tue")); 
                    __w.Write("</label>\n                                                    </td>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday3\" name=\"weekday3\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[2] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday3\">\n                                                            ");
 __w.Write(LS.Tr.Do("Wed")); 
                    __w.Write("</label>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday4\" name=\"weekday4\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[3] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday4\">\n                                                            ");
 __w.Write(LS.Tr.Do("Thu")); 
                    __w.Write("</label>\n                                                    </td>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday5\" name=\"weekday5\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[4] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday5\">\n                                                            ");
 __w.Write(LS.Tr.Do("Fri")); 
                    __w.Write("</label>\n                                                    </td>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday6\" name=\"weekday6\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[5] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday6\">\n                                                            ");
 __w.Write(LS.Tr.Do("Sat")); 
                    __w.Write("</label>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td>\n                                                        <input type=\"checkbox\" id=\"weekday7\" name=\"weekday7\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["weekdays"].ToString()[6] == '1') { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"weekday7\">");
 __w.Write(LS.Tr.Do("Sun")); 
                    __w.Write("</label>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </td>\n                                    </tr>\n                                    <tr id=\"repeatbytr\">\n                                        <td valign=\"top\">\n                                            <label style=\"white-space: nowrap;\">");
 __w.Write(LS.Tr.Do("Repeat by")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td valign=\"top\">\n                                            <table>\n                                                <tr>\n                                                    <td><input type=\"radio\" id=\"repeatby1\" name=\"repeatby\" value=\"0\" ");
 // The Day of the week radio is the default. It is checked when there is no row, no repeat, or
 // dayofmonth is false, and Day of the month is checked only when dayofmonth is true. Because of
 // the || chain, the bool cast runs only when a repeat row exists.
 if (event2.Rows.Count == 0 || event2.Rows[0]["repeatid"].ToString() == "" || !(bool) event2.Rows[0]["dayofmonth"]) { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(" /></td>\n                                                    <td>\n                                                        <label for=\"repeatby1\">");
 __w.Write(LS.Tr.Do("Day of the week")); 
                    __w.Write("</label>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td><input type=\"radio\" id=\"repeatby2\" name=\"repeatby\" value=\"1\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && (bool) event2.Rows[0]["dayofmonth"]) { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/></td>\n                                                    <td>\n                                                        <label for=\"repeatby2\"> ");
 __w.Write(LS.Tr.Do("Day of the month")); 
                    __w.Write("</label>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </td>\n                                    </tr>\n                                    <tr id=\"monthdaytr\">\n                                        <td valign=\"top\">\n                                            <label for=\"monthday\">\n                                                ");
 __w.Write(LS.Tr.Do("Day")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td colspan=\"2\">\n                                            <select id=\"monthday\" name=\"monthday\" style=\"width: auto;\" class=\"stylish\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(">\n                                                ");
 // Days 1 to 31 for the monthly by-date repeat; the option equal to the stored day column is
 // selected.
 for (int i = 1; i < 32; i++) { 
                                                __w.Write("\n                                                <option value=\"");
 __w.Write(i); 
                                                __w.Write("\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString() == i.ToString()) { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                                                __w.Write(">\n                                                    ");
 __w.Write(i); 
                                                __w.Write("</option>\n                                                ");
 } 
                    __w.Write("\n                                            </select>\n                                        </td>\n                                    </tr>\n                                    <tr id=\"monthweekdaytr\">\n                                        <td>\n                                            <label for=\"monthweekday\">\n                                                ");
 __w.Write(LS.Tr.Do("Day")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td colspan=\"2\" style=\"white-space: nowrap\">\n                                            <select id=\"monthweekday\" name=\"monthweekday\" style=\"width: auto;\" class=\"stylish\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(">\n                                                <option value=\"1\" ");
 // For the monthly by-weekday repeat, the day column's first character is the ordinal, 1 to 4 or 5
 // for Last. Its second character is the weekday, 1 Monday to 6 Saturday and 0 Sunday. "32"
 // selects Third and Tuesday. The by-date list above reads the same column.
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString()[0] == '1') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("First")); 
                    __w.Write("</option>\n                                                <option value=\"2\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString()[0] == '2') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Second")); 
                    __w.Write("</option>\n                                                <option value=\"3\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString()[0] == '3') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Third")); 
                    __w.Write("</option>\n                                                <option value=\"4\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString()[0] == '4') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Fourth")); 
                    __w.Write("</option>\n                                                <option value=\"5\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString()[0] == '5') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Last")); 
                    __w.Write("</option>\n                                            </select>\n                                            <select id=\"monthweekdayday\" name=\"monthweekdayday\" style=\"width: auto; margin-left: 2px;\" class=\"stylish\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(">\n                                                <option value=\"1\" ");
 // The length check guards the second character. A one-digit day such as "7" selects First in the
 // ordinal list and nothing in this weekday list.
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '1') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Monday")); 
                    __w.Write("</option>\n                                                <option value=\"2\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '2') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Tuesday")); 
                    __w.Write("</option>\n                                                <option value=\"3\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '3') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Wednesday")); 
                    __w.Write("</option>\n                                                <option value=\"4\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '4') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Thursday")); 
                    __w.Write("</option>\n                                                <option value=\"5\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '5') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Friday")); 
                    __w.Write("</option>\n                                                <option value=\"6\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '6') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Saturday")); 
                    __w.Write("</option>\n                                                <option value=\"0\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["day"].ToString().Length > 1 && event2.Rows[0]["day"].ToString()[1] == '0') { 
                                                    __w.Write("selected=\"selected\"\n                                                    "); } 
                    __w.Write(">\n                                                    ");
 __w.Write(LS.Tr.Do("Sunday")); 
                    __w.Write("</option>\n                                            </select>\n                                        </td>\n                                    </tr>\n                                    <tr>\n                                        <td valign=\"top\">\n                                            <label>");
 __w.Write(LS.Tr.Do("Ends")); 
                    __w.Write("</label>\n                                        </td>\n                                        <td valign=\"top\">\n                                            <table>\n                                                <tr>\n                                                    <td>\n                                                        <input value=\"1\" type=\"radio\" id=\"ends1\" name=\"ends\" ");
 // Ends codes are 1 Never, 2 After a count and 3 On a date. Never is checked by default for a new
 // or non-repeating event, or when ends is 1.
 if (event2.Rows.Count == 0 || event2.Rows[0]["repeatid"].ToString() == "" || event2.Rows[0]["ends"].ToString() == "1") { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/>\n                                                    </td>\n                                                    <td>\n                                                        <label for=\"ends1\">");
 __w.Write(LS.Tr.Do("Never")); 
                    __w.Write("</label>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td><input value=\"2\" type=\"radio\" id=\"ends2\" name=\"ends\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["ends"].ToString() == "2") { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/></td>\n                                                    <td style=\"white-space: nowrap\">\n                                                            <label id=\"ends2label\">\n                                                            <span>");
 __w.Write(LS.Tr.Do("After")); 
                    __w.Write("&nbsp;</span>\n                                                            <input class=\"stylish\" value=\"");
 // The occurrence count defaults to 15 unless a repeat row exists; the page script later raises
 // any value below 1 to 1.
 __w.Write(event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" ? event2.Rows[0]["occurrences"] : "15"); 
                    __w.Write("\"\n                                                                type=\"text\" class=\"number\" id=\"occurrences\" name=\"occurrences\" style=\"width: 50px;float: none\" ");
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write(" /><span>&nbsp;");
 __w.Write(LS.Tr.Do("occurrences")); 
                    __w.Write("</span></label>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td><input value=\"3\" type=\"radio\" id=\"ends3\" name=\"ends\" ");
 if (event2.Rows.Count > 0 && event2.Rows[0]["repeatid"].ToString() != "" && event2.Rows[0]["ends"].ToString() == "3") { __w.Write("checked=\"checked\""); } 
 if (!canEdit) {
				__w.Write("disabled"); } 
                    __w.Write("/></td>\n                                                    <td style=\"white-space: nowrap\">\n                                                        <label for=\"ends3\">");
 __w.Write(LS.Tr.Do("On")); 
                    __w.Write("&nbsp;</label>\n                                                        <input class=\"datepicker stylish\" style=\"width: 85px;\" type=\"text\" id=\"repeatenddate\"\n                                                            value=\"");

        // For a new event Rows[0] throws because the table is empty. The catch then fills
        // tomorrow's date in the user's format, and any failure in FormatDateTime ends the same
        // way.
        try {
           __w.Write(LS.CF.LicenseActions.FormatDateTime(event2.Rows[0]["repeatenddate"].ToString()));
        } catch (Exception) {
            __w.Write(DateTime.Now.AddDays(1).ToString(LS.User.Current().DateFormat));
        }
        
        __w.Write("\"\n                                                            name=\"repeatenddate\" ");

        if (!canEdit) {
            __w.Write("disabled");
        }
        
        __w.Write("/>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </td>\n                                    </tr>\n                                </table>\n                            </div>\n                        </td>\n                        </tr>\n                </table>\n            </td>\n        </tr>\n        <tr>\n            <td><label for=\"public\">");
 __w.Write(LS.Tr.Do("Visible to all agents")); 
        __w.Write("</label></td>\n            <td>\n                <input id=\"public\" name=\"public\" style=\"margin-left: 0px;\" type=\"checkbox\" ");

        // A non-null id at this point means the row exists, because of the check before the form,
        // so Rows[0] is present. The DBNull test runs before the bool cast so a null public column
        // leaves the box unchecked.
        if (Request["id"] != null && event2.Rows[0]["public"] != System.DBNull.Value && (bool) event2.Rows[0]["public"]) {
            __w.Write("checked=\"checked\" ");
        }
        
        if (!canEdit) {
            __w.Write("disabled");
        }
        
        __w.Write("/>\n            </td>\n        </tr>\n        <tr>\n            <td colspan=\"2\">\n              <div>\n                <div class=\"agents\">\n                  <div class=\"tableMultiselect-wrapper\">\n                    <nav>\n                      <ul >\n                        <li class=\"selectedTab\" data-tabid=\"1\"><a>");
 __w.Write(LS.Tr.Do("My Team Agents")); 
        __w.Write("</a></li>\n                        <li data-tabid=\"2\"><a>");
 __w.Write(LS.Tr.Do("All Agents")); 
        __w.Write("</a></li>\n                        </ul>\n                      </nav>\n                    <div id=\"teamAgents\" class=\"tableMultiselect-scroll\" data-tabid=\"1\">\n                      <table class=\"selectable tableMultiselect\">\n                        <thead>\n                          <tr>\n                            <th>");
 __w.Write(LS.Tr.Do("Agent")); 
        __w.Write("</th>\n                            </tr>\n                          </thead>\n                        <tbody>\n                          ");
 // selecting is true when an existing event is edited. For a new event the current agent is placed
 // straight into the Selected list further down and left out of both pick lists.
 var selecting = Request["id"] != null;
                          // Finds, without duplicates, every agent who shares a team with the
                          // current agent. User -1 is excluded, and only agents who are active or
                          // already assigned to this schedule are kept. Keeping assigned inactive
                          // agents here matters later, when the Selected rows record which tab
                          // they came from.
                          var teamAgentsDataTable = LS.DB.ExecuteDataset(
                              "SELECT DISTINCT htblagentteam_1.agentid, htblusers.name, htblagents.active \n                                                    FROM htblagentteam \n                                                    JOIN htblagentteam AS htblagentteam_1 ON htblagentteam.teamid = htblagentteam_1.teamid \n                                                    JOIN htblagents ON htblagentteam_1.agentid = htblagents.agentid\n                                                    JOIN htblusers ON htblusers.userid = htblagents.userid\n                                                    WHERE (htblagentteam.agentid = @agentid) and htblusers.userid <> -1 and (htblagents.active = 1 OR htblagents.agentid IN (SELECT htblscheduleagents.AgentID\n                                                                                                                                                                            FROM htblscheduleagents \n                                                                                                                                                                            WHERE htblscheduleagents.scheduleid = @scheduleid))\n                                                    ORDER BY htblusers.name",
                              LS.DB.NewDBParameter("@agentid", LS.User.Current().AgentId),
                              LS.DB.NewDBParameter("@scheduleid", Request["id"] ?? "0"));
                          foreach (DataRow agent in teamAgentsDataTable.Rows) {
                              // An agent already assigned to the schedule appears only in the
                              // Selected list, never also in the pick list.
                              if (associateSelected.AsEnumerable().All(selectedAgent =>
                                      (int) selectedAgent["agentid"] != (int) agent["agentid"])) {
                                  // While creating a new event the current agent is skipped here,
                                  // because the else branch of the Selected list adds them.
                                  if (selecting || (int) agent["agentid"] != LS.User.Current().AgentId) {
                                    __w.Write("\n                                        <tr data-id=\"");
 __w.Write(agent["agentid"]); 
                                    __w.Write("\" class=\"");
 if (!canEdit) {
				__w.Write("disabled"); } 
                                    __w.Write("\">\n                                        <td class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(agent["name"])); 
                                    __w.Write("</td>\n                                        </tr>\n                                        ");
 } } }
                                  
                    
                    __w.Write("\n                          </tbody>\n                        </table>\n                      </div>\n                    <div id=\"allAgents\" class=\"tableMultiselect-scroll\" data-tabid=\"2\"  style=\"display: none\">\n                      <table class=\"selectable tableMultiselect\">\n                        <thead>\n                          <tr>\n                            <th>");
 __w.Write(LS.Tr.Do("Agent")); 
                    __w.Write("</th>\n                            </tr>\n                          </thead>\n                        <tbody>\n                          ");
 // The All Agents tab lists every active cached agent whose Client.ClientID is not -1, in the
 // dictionary's order.
 var agents = LS.Controllers.Helpdesk.AgentController.GetClonedCachedAgents()
                                            .Where(agent => agent.Value.Active && agent.Value.Client.ClientID != -1)
                                            .ToDictionary(agent => agent.Key, agent => agent.Value);
                          foreach (var agent in agents.Values) {
                              if (associateSelected.AsEnumerable().All(selectedAgent =>
                                      (int) selectedAgent["agentid"] != agent.AgentID)) {
                                  if (selecting || agent.AgentID != LS.User.Current().AgentId) {
                                      __w.Write("\n                                        <tr data-id=\"");
 __w.Write(agent.AgentID); 
                                      __w.Write("\" class=\"");
 if (!canEdit) {
				__w.Write("disabled"); } 
                                      __w.Write("\">\n                                            <td class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(agent.Client.Name)); 
                                      __w.Write("</td>\n                                        </tr>\n                                    ");
 } } }
                                      
                    
                    __w.Write("\n                          </tbody>\n                        </table>\n                      </div>\n                    </div>\n                  <img src=\"");
 __w.Write(LS.General.PathPrefix()); 
                    __w.Write("img/switch.png\" class=\"swapImage\"/>\n                  <div class=\"tableMultiselect-wrapper\">\n                    <p class=\"selectTitle\" style=\"margin-top: 0\">\n                      ");
 __w.Write(LS.Tr.Do("Selected")); 
                    __w.Write("\n                     </p>\n                    <div class=\"tableMultiselect-scroll\">\n                      <table class=\"selecteds tableMultiselect\">\n                        <thead>\n                          <tr>\n                            <th>");
 __w.Write(LS.Tr.Do("Name")); 
                    __w.Write("</th>\n                            <th>");
 __w.Write(LS.Tr.Do("Allow Edit")); 
                    __w.Write("</th>\n                            </tr>\n                          </thead>\n                        <tbody>\n                          ");

                          // For an existing event each assigned agent gets a data-source listing
                          // the tabs the row goes back to when deselected: "1" for My Team Agents,
                          // "2" for All Agents. An agent in both becomes "1," then "1,2"; one only
                          // in the team query ends as "1," and is trimmed to "1".
                          if (selecting) {
     foreach (DataRow agent in associateSelected.Rows) {
         var source = "";
         if (teamAgentsDataTable.AsEnumerable().Any(teamAgent => (int)teamAgent["agentid"] == (int)agent["agentid"])) {
             source += "1,";
         }
         if (agents.Any(allAgent => allAgent.Value.AgentID == (int)agent["agentid"])) {
             source += "2";
         }
         source = source.TrimEnd(',');
                          __w.Write("\n                                    <tr data-id=\"");
 __w.Write(HttpUtility.HtmlEncode(agent["agentid"])); 
                          __w.Write("\" data-source=\"");
 __w.Write(source); 
                          __w.Write("\" class=\"");

                              if (!canEdit) {
                                  __w.Write("disabled");
                              }
                              
                              // Inactive assigned agents stay in the Selected list but get the
                              // nonActive class, which the page style greys out.
                              if (!(bool)agent["active"]) { 
                                  __w.Write(" nonActive");
                              }
                              
                          __w.Write("\">\n                                    <td class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(agent["name"])); 
                          __w.Write("</td>\n                                    <td><input type='checkbox' class='allowEdit' ");

                              // The Allow Edit box starts from the stored editAllowed flag, and
                              // the page script copies it into the agents JSON through
                              // setMemberValues.
                              if ((bool)agent["editAllowed"]) {
                                  __w.Write("checked");
                              }
                              
                              if (!canEdit) {
                                  __w.Write(" disabled");
                              }
                              
                              __w.Write("/></td>\n                                    </tr>\n                                ");
 } } else {
                                __w.Write("\n                                <tr data-id=\"");
 __w.Write(HttpUtility.HtmlEncode(LS.User.Current().AgentId)); 
                                __w.Write("\" data-source=\"1,2\">\n                                    <td class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(LS.User.Current().Displayname)); 
                                __w.Write("</td>\n                                    <td><input type=\'checkbox\' class=\'allowEdit\' checked/></td>\n                                </tr>\n                          ");
 } 
                          __w.Write("\n                          </tbody>\n                        </table>\n                     </div>\n                    </div>\n                  <input type=\"hidden\" id=\"agentsHdn\" name=\"agents\"/>\n                  </div>\n                \n                <div class=\"teams\" style=\"margin-top: 10px;\">\n                  <div class=\"tableMultiselect-wrapper teams\" style=\"vertical-align: top\">\n                    <nav class=\"tableMultiselect\">\n                      <ul >\n                        <li class=\"selectedTab\" data-tabid=\"1\"><a>");
 __w.Write(LS.Tr.Do("My Teams")); 
                    __w.Write("</a></li>\n                        <li data-tabid=\"2\"><a>");
 __w.Write(LS.Tr.Do("All Teams")); 
                    __w.Write("</a></li>\n                        </ul>\n                      </nav>\n                    <div class=\"tableMultiselect-scroll\" data-tabid=\"1\">\n                      <table class=\"selectable tableMultiselect\">\n                        <thead>\n                          <tr>\n                            <th>");
 __w.Write(LS.Tr.Do("Team")); 
                    __w.Write("</th>\n                            </tr>\n                          </thead>\n                        <tbody>\n                          ");
                          // The My Teams tab lists the current agent's teams ordered by name.
                          // Later this dictionary is looked up by team id to find out whether a
                          // selected team came from this tab.
                          var teams = LS.Controllers.Helpdesk.AgentController.GetCachedAgent(LS.User.Current().AgentId).Teams.OrderBy(team => team.Value.Name).ToDictionary(team => team.Key, team => team.Value);
                          foreach (var team in teams.Values) {
                              // Teams already assigned to the schedule are left out of both pick
                              // lists, as agents are.
                              if (teamSelected.AsEnumerable().All(selectedTeam =>
                                      (int) selectedTeam["teamid"] != team.TeamID)) {
                                  __w.Write("\n                              <tr data-id=\"");
 __w.Write(team.TeamID); 
                                  __w.Write("\" class=\"");
 if (!canEdit) {
				    __w.Write("disabled"); } 
                                  __w.Write("\">\n                                <td style=\"color: ");
 __w.Write(HttpUtility.HtmlEncode(team.Color)); 
                                  __w.Write("\" class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(team.GetNameTranslation())); 
                                  __w.Write("</td>\n                                </tr>\n                              ");
                              } } 
                              
                    __w.Write("\n                          </tbody>\n                        </table>\n                      </div>\n                    <div class=\"tableMultiselect-scroll\" data-tabid=\"2\" style=\"display: none\">\n                      <table class=\"selectable tableMultiselect\">\n                        <thead>\n                          <tr>\n                            <th>");
 __w.Write(LS.Tr.Do("Team")); 
                    __w.Write("</th>\n                            </tr>\n                          </thead>\n                        <tbody>\n                          ");
 // The All Teams tab uses every cached team, ordered by name.
 var allTeams = LS.Controllers.Helpdesk.TeamController.GetClonedCachedTeams()
    .OrderBy(team => team.Value.Name).ToDictionary(team => team.Key, team => team.Value); 
                              foreach (var team in allTeams.Values) {
                                  if (teamSelected.AsEnumerable().All(selectedTeam =>
                                      (int) selectedTeam["teamid"] != team.TeamID)) {
                                  __w.Write("\n                          <tr data-id=\"");
 __w.Write(team.TeamID); 
                                  __w.Write("\" class=\"");
 if (!canEdit) {
				    __w.Write("disabled"); } 
                                  __w.Write("\">\n                            <td style=\"color: ");
 __w.Write(HttpUtility.HtmlEncode(team.Color)); 
                                  __w.Write("\" class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(team.GetNameTranslation())); 
                                  __w.Write("</td>\n                            </tr>\n                          ");
                                  } } 
                                  
                    __w.Write("\n                          </tbody>\n                        </table>\n                      </div>\n                    </div>\n                  <img src=\"");
 __w.Write(LS.General.PathPrefix()); 
                    __w.Write("img/switch.png\" class=\"swapImage\"/>\n                  <div class=\"tableMultiselect-wrapper\">\n                    <div class=\"tableMultiselect-scroll\">\n                      <table class=\"selecteds tableMultiselect\">\n                        <thead>\n                          <tr>\n                            <th>");
 __w.Write(LS.Tr.Do("Team")); 
                    __w.Write("</th>\n                            <th>");
 __w.Write(LS.Tr.Do("Allow Edit")); 
                    __w.Write("</th>\n                            </tr>\n                          </thead>\n                        <tbody>\n                          ");

                              // Selected team rows are written only when an existing event is
                              // edited. Each row's data-source is built like the agents' one: "1"
                              // when it is one of the user's teams, "2" when it is in the full
                              // list, joined by a comma.
                              foreach (DataRow team in teamSelected.Rows) {
                                  if (selecting) {
                                      string source = "";
                                      if (teams.ContainsKey((int) team["teamid"])) {
                                          source += "1,";
                                      }
                                      if (allTeams.Any(allTeam => allTeam.Value.TeamID == (int)team["teamid"])) {
                                          source += "2";
                                      }

                                      source = source.TrimEnd(',');
                                      __w.Write("\n                                <tr data-id=\"");
 __w.Write(team["teamid"]); 
                                      __w.Write("\" data-source=\"");
 __w.Write(source); 
                                      __w.Write("\" class=\"");
 if (!canEdit) {
				                            __w.Write("disabled"); } 
                                      __w.Write("\">\n                                <td style=\"color: ");
 __w.Write(HttpUtility.HtmlEncode(team["color"])); 
                                      __w.Write("\" class=\"name\">");
 __w.Write(HttpUtility.HtmlEncode(team["teamname"])); 
                                      __w.Write("</td>\n                                <td><input type='checkbox' class='allowEdit' ");
 // A team's Allow Edit box reflects its stored flag. Teams picked later in the browser start
 // unchecked, because addTeam defaults editAllowed to false, while agents start checked.
 if ((bool) team["editAllowed"]) { __w.Write("checked"); } 
 if (!canEdit) {
                                        __w.Write(" disabled");
                                    } 
                                      __w.Write("/></td>\n                                </tr>\n                                ");
 } }
                                    
                    // The hidden delete field starts as "false"; the delete confirmation script
                    // sets it to "true" before submitting. The hidden ticketid starts as the tid
                    // parameter, and the ticket select and remove scripts overwrite it, with -1
                    // for removal.
                    __w.Write("\n                          </tbody>\n                        </table>\n                     </div>\n                    </div>\n                  <input type=\"hidden\" id=\"teamsHdn\" name=\"teams\"/>\n                  </div>\n                </div>            </td>\n        </tr>\n    </table>\n    <input type=\"hidden\" id=\"delete\" name=\"delete\" value=\"false\" />\n    <input type=\"hidden\" id=\"ticketid\" name=\"ticketid\" value=\"");

    if (Request["tid"] != null) {
        Response.Write(Request["tid"]);
    }
    
    __w.Write("\" />\n");
// Returning here keeps the deleted-event alert below from being written after a successfully
// rendered form.
return;
}}
    // Reached only when an id was given but the schedule query found no row. The script shows an
    // error alert, then destroys and removes the #DialogLoader dialog.
    __w.Write("\n   <script>\n       $(document).ready(function () {\n           CustomAlert('");
        // The JavaScript encoding keeps the translated text valid inside the single-quoted string
        // literal.
        __w.Write(LS.Tr.Do("This event seems to have been deleted", LS.Tr.TranslationEncoding.JavaScript));
        __w.Write(".', 'Error', 'error');\n           $('#DialogLoader').dialog(\"destroy\");\n           $('#DialogLoader').remove();\n       });\n   </script>\n");

        }

        /// <summary>
        /// Configures the page and builds its tree. View state and event validation are turned off,
        /// UTF-8 output is set, the culture is initialized, and the form is added as the only
        /// parsed child. The page's rendering is then routed to __Render__control1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.calendar_calendaractions_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableEventValidation = false;
            // The culture is set up before the form is built and before any translated text is
            // rendered.
            this.InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.__BuildControlfrmScheduleEvent();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // The form becomes the first child of the page. That is the control __Render__control1
            // reaches as parameterContainer.Controls[0].
            @__parser.AddParsedSubObject(@__ctrl1);
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// Writes the page output. On a postback, or when the action is neither scheduleinfo nor
        /// cloneevent, nothing is written, not even the form. Otherwise the script block and style
        /// come first and the form is rendered after them.
        /// </summary>
        private void __Render__control1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            // Buffered output and the no-cache headers with an already-expired date make the
            // browser fetch the dialog anew each time instead of reusing an earlier copy.
            this.Response.BufferOutput = true;
            this.Response.CacheControl = "no-cache";
            this.Response.Expires = -1;
 if (!IsPostBack) { 
                
        if ((this.Request["action"] == "scheduleinfo") || (this.Request["action"] == "cloneevent")) {

            // canEdit is computed here again, apart from the form's own copy, and only decides
            // whether the script hides the OK button.
            bool canEdit = true;
            
            if (this.Request["id"] != null) {
                canEdit = LS.Controllers.Helpdesk.EventController.IsEventEditable(LS.Controllers.Helpdesk.EventController.GetCachedEvent(Int32.Parse(this.Request["id"])));
            }
            
            __w.Write("\n<script type=\"text/javascript\">\n    ");

            // For scheduleinfo on an event marked Deleted, the script removes the matching event
            // element from the calendar by data-id, shows an info alert and closes the dialog. The
            // form is still rendered after this block.
            if (!string.IsNullOrEmpty(this.Request["id"]) && this.Request["action"] == "scheduleinfo" &&
                LS.Controllers.Helpdesk.EventController.GetCachedEvent(int.Parse(this.Request["id"])).Deleted) {
                __w.Write("\n        $(document).ready(function () {\n            $('.fc-event-inner[data-id=\"");

                __w.Write(HttpUtility.HtmlEncode(this.Request["id"]));
                __w.Write("\"]').parent().remove();\n            CustomAlert('");
 __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("this event has been deleted", LS.Tr.TranslationEncoding.JavaScript))); 
                __w.Write(".', 'Info', 'info');\n            $(\"#DialogLoader\").dialog('close');\n            $(\"#DialogLoader\").remove();\n        });  \n    ");

            } else {
                // selectedAgents and selectedTeams mirror the Selected tables as objects keyed by
                // id and are serialized into the hidden fields. starttime keeps the previous start
                // time so a start change can shift the end by the same amount. Every handler is
                // bound on document with off before on, so reopening the dialog does not stack
                // duplicate handlers.
                __w.Write("\n\n        var selectedAgents = new Object();\n        var selectedTeams = new Object();\n        var starttime = '00:00';\n\n        $(document).off('click', '#deleteevent');\n        $(document).on('click', '#deleteevent', function (e) {\n            e.preventDefault();\n            CustomConfirmdialog(htmlEncode('");

                // Confirming the delete sets the hidden delete field to true and then clicks the
                // first button of the dialog's button set, which submits the form with the delete
                // flag.
                __w.Write(LS.Tr.Do("Are you sure", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("?'), function (data) {\n                if (data) {\n                    $('#delete').val('true');\n                    $('#DialogLoader').next().find('.ui-dialog-buttonset button:nth-child(1)').click();\n                }\n                else return false;\n            });\n        });\n\n        $(document).ready(function () {\n            $('#occurrences').numeric();\n            $(\".time\").LSTimePicker();\n            $(\"#frmScheduleEvent .datepicker\").datepicker({ dateFormat: '");

                // The datepickers use the user's jQuery date format and first day of week. The
                // same format is used later to parse both date boxes when the start date is
                // compared with the end date.
                __w.Write(LS.User.Current().JDateFormat);
                __w.Write("', firstDay: '");

                __w.Write(LS.User.Current().Firstdayofweek);
                __w.Write("' });\n            if ($('#alllday').prop('checked')) {\n                $('#txtStart').attr('disabled', true);\n                $('#txtEnd').attr('disabled', true);\n            }\n        \n            repeatChange();\n            repeattypeChange();\n            setSummary();\n            $(\"#repeatenddate\").on('click', function () {\n                $(\"#ends3\").attr('checked', 'checked');\n            });\n\n            $('#reminder').LSSlimSelect(false);\n            $('#type').LSSlimSelect(false);\n\n            starttime = $('#txtStart').val();\n\n            ");

                // For a read-only event the OK button is hidden and Cancel is relabelled Ok;
                // enableEdit reverses both when the user takes ownership.
                if (!canEdit) {
                    __w.Write(" \n                $(\"#dialogOK\").hide();\n                $(\"#dialogCancel\").find(\".ui-button-text\").text('");

                    __w.Write(LS.Tr.Do("Ok", LS.Tr.TranslationEncoding.JavaScript));
                    __w.Write("');\n            ");

                }

                // repeattypeChange shows only the rows a repeat type needs. Weekly shows the
                // weekday list, Monthly shows the Repeat by choice and lets repeatbyChange pick
                // between the day-of-month and ordinal-weekday rows, and Yearly and Daily show
                // only the interval. It also sets the unit label next to the interval.
                __w.Write("\n\n            setMemberValues();\n        });\n\n        $(document).off('change', '#repeat');\n        $(document).on('change', '#repeat', function () {\n            repeatChange();\n        });\n\n        $(document).off('change', '#occurrences');\n        $(document).on('change', '#occurrences', function () {\n            if (parseInt($(this).val()) < 1) {\n                $(this).val(1);\n            }\n        });\n\n        $(document).off('change', '#alllday');\n        $(document).on('change', '#alllday', function () {\n            if ($(this).prop('checked')) {\n                $('#txtStart').attr('disabled', true);\n                $('#txtEnd').attr('disabled', true);\n            }\n            else {\n                $('#txtStart').attr('disabled', false);\n                $('#txtEnd').attr('disabled', false);\n            }\n        });\n\n        $(document).off('change', '#repeat');\n        $(document).on('change', '#repeat', function () {\n            repeatChange();\n        });\n\n        function repeatChange() {\n            if ($('#repeat').prop('checked')) {\n                $('#repeatdiv').show();\n            }\n            else {\n                $('#repeatdiv').hide();\n            }\n        }\n\n        $(document).off('change', '#repeattype');\n        $(document).on('change', '#repeattype', function () {\n            repeattypeChange();\n        });\n\n        function repeattypeChange() {\n            var rt = '");

                // Daily is the default case, so its unit is written first and the switch
                // overwrites it for types 2, 3 and 4.
                __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("';\n            switch ($('#repeattype').val()) {\n            case '2': rt = '");

                __w.Write(LS.Tr.Do("weeks", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; $('#weekdayslist').show(); $('#repeatbytr').hide(); $('#repeatamounttr').show(); $('#monthdaytr').hide(); $('#monthweekdaytr').hide(); break;\n            case '3': rt = '");

                __w.Write(LS.Tr.Do("months", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; $('#weekdayslist').hide(); $('#repeatbytr').show(); $('#repeatamounttr').show(); repeatbyChange(); break;\n            case '4': rt = '");

                __w.Write(LS.Tr.Do("years", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; $('#weekdayslist').hide(); $('#repeatbytr').hide(); $('#repeatamounttr').show(); $('#monthdaytr').hide(); $('#monthweekdaytr').hide(); break; \n            default: $('#weekdayslist').hide(); $('#repeatbytr').hide(); $('#repeatamounttr').show(); $('#monthdaytr').hide(); $('#monthweekdaytr').hide(); break;\n            }\n            $('#repeatamount').text(rt);\n        }\n\n        $(document).off('change', '#repeatby1, #repeatby2');\n        $(document).on('change', '#repeatby1, #repeatby2', function () {\n            repeatbyChange();\n        });\n\n        function repeatbyChange() {\n            if ($('#repeatby2').prop('checked')) {\n                $('#monthdaytr').show();\n                $('#monthweekdaytr').hide();\n            }\n            else {\n                $('#monthdaytr').hide();\n                $('#monthweekdaytr').show();\n            }\n        }\n\n        $(document).off('click', '#ends2label');\n        $(document).on('click', '#ends2label', function () { $('#ends2').trigger('click'); });\n\n        $(document).off('change', '#frmScheduleEvent input, #frmScheduleEvent select');\n        $(document).on('change', '#frmScheduleEvent input, #frmScheduleEvent select', function () {\n            setSummary();\n        });\n\n        function setSummary() {\n            var summary = '';\n            if ($('#amount').val() == '1') {\n                switch ($('#repeattype').val()) {\n                case '2': summary = '");

                // setSummary builds the repeat text from the current fields. In English, interval
                // 2, Weekly, Monday and Wednesday checked, and ending after 10 gives "Every 2
                // weeks on Monday, Wednesday , 10 times". With interval 1 the text starts with the
                // single word for the type instead.
                __w.Write(LS.Tr.Do("Weekly on", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                case '3': summary = '");

                __w.Write(LS.Tr.Do("Monthly", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                case '4': summary = '");

                __w.Write(LS.Tr.Do("Yearly", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                default: summary = '");

                __w.Write(LS.Tr.Do("Daily", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                }\n            }\n            else {\n                summary = '");

                __w.Write(LS.Tr.Do("Every", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" ' + $('#amount').val() + ' ';\n                switch ($('#repeattype').val()) {\n                case '2': summary += '");

                __w.Write(LS.Tr.Do("weeks on", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                case '3': summary += '");

                __w.Write(LS.Tr.Do("months", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                case '4': summary += '");

                __w.Write(LS.Tr.Do("years", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                default: summary += '");

                __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" '; break;\n                }\n            }\n\n            if ($('#repeattype').val() == '2') {\n                var weekdays = '';\n                var dayscount = 0;\n                $('#weekdayslist input:checked').each(function () {\n                    if (weekdays != '') weekdays += ', ';\n                    switch ($(this).attr('id')) {\n                    case 'weekday1': weekdays += '");

                __w.Write(LS.Tr.Do("Monday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    case 'weekday2': weekdays += '");

                __w.Write(LS.Tr.Do("Tuesday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    case 'weekday3': weekdays += '");

                __w.Write(LS.Tr.Do("Wednesday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    case 'weekday4': weekdays += '");

                __w.Write(LS.Tr.Do("Thursday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    case 'weekday5': weekdays += '");

                __w.Write(LS.Tr.Do("Friday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    case 'weekday6': weekdays += '");

                __w.Write(LS.Tr.Do("Saturday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    case 'weekday7': weekdays += '");

                __w.Write(LS.Tr.Do("Sunday", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("'; break;\n                    }\n                    dayscount++;\n                });\n                if (weekdays == '' || dayscount == 7) summary += '");

                // Checking no weekday or all seven gives the same "all days" wording, since
                // dayscount counts the checked boxes.
                __w.Write(LS.Tr.Do("all days", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" ';\n                else summary += weekdays + ' ';\n            }\n            else if ($('#repeattype').val() == '3') {\n                if ($('#repeatby1').prop('checked')) {\n                    summary += '");

                // For Monthly by weekday the summary uses the texts of the two selected options,
                // such as "on the Third Tuesday"; by date it appends "on day" and the day number.
                __w.Write(LS.Tr.Do("on the ", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("' + $('#monthweekday option:selected').text() + ' ' + $('#monthweekdayday option:selected').text();\n                }\n                else {\n                    summary += '");

                __w.Write(LS.Tr.Do("on day", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" ' + $('#monthday').val();\n                }\n            }\n\n            if ($('#ends2').prop('checked')) summary += ', ' + $('#occurrences').val() + ' ");

                __w.Write(LS.Tr.Do("times", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("';\n            else if ($('#ends3').prop('checked')) summary += ', ");

                __w.Write(LS.Tr.Do("until", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write(" ' + $('#repeatenddate').val();\n\n            $('#repeatsummary').text(summary);\n        }\n\n        $(document).off('click', '#changescheduleticket');\n        $(document).on('click', '#changescheduleticket', function (e) {\n            e.preventDefault();\n            StandardAppendDialog('");

                __w.Write(LS.General.PathPrefix());
                __w.Write("helpdesk/HelpdeskActions2.aspx?action=selectticketforevent', '");

                __w.Write(LS.Tr.Do("Select ticket", LS.Tr.TranslationEncoding.JavaScript));
                __w.Write("', function (data) {\n                data = JSON.parse(data);\n                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                else {\n                    var row = '<a href=\"");

                __w.Write(LS.General.PathPrefix());
                __w.Write("helpdesk/Ticket.aspx?tid=' + data.AddedRows[0][0] + '\" ");

                // For a new event the ticket link chosen in the picker opens in a new browser tab,
                // so leaving the link does not lose the unsaved dialog.
                if (this.Request["id"] == null) {
                    this.Response.Write("target=\"_blank\"");
                }
                
                __w.Write(" style=\"white-space: normal;\">#' + data.AddedRows[0][0] + ':&nbsp;' + data.AddedRows[0][1] + '</a><br/>';\n                    row += '<a href=\"#\" id=\"deletescheduleticket\" class=\"btn\" style=\"margin-top: 5px; margin-right: 5px;\"><img align=\"absbottom\" alt=\"\" src=\"");

                __w.Write(LS.General.PathPrefix());
                __w.Write("images/delete16.png\" width=\"16\" height=\"16\"/>&nbsp;Remove</a>';\n                    row += '<a href=\"#\" id=\"changescheduleticket\" class=\"btn\" style=\"margin-top: 5px;\"><img align=\"absbottom\" alt=\"\" src=\"");

                __w.Write(LS.General.PathPrefix());
                __w.Write("images/page_edit.png\" width=\"16\" height=\"16\"/>&nbsp;Change</a>';\n                    $('#scheduletickettd').html(row);\n                    $('#ticketid').val(data.AddedRows[0][0]);\n                }\n            });\n        });\n\n        $(document).off('click', '#deletescheduleticket');\n        $(document).on('click', '#deletescheduleticket', function (e) {\n            e.preventDefault();\n            $('#scheduletickettd').html('<a href=\"#\" id=\"changescheduleticket\" class=\"btn\"><img align=\"absbottom\" alt=\"\" src=\"");

                __w.Write(LS.General.PathPrefix());
                // When start and end are on the same date, changing the start moves the end by the
                // same hours and minutes. From start 09:00 and end 10:00, a new start of 09:30
                // gives 10 + 0 hours and 0 + 30 minutes, so the end is 10:30. An end hour not
                // after the start hour becomes the start hour plus one, and anything past 23 is
                // clamped to 23:59.
                __w.Write("images/page_edit.png\" width=\"16\" height=\"16\"/>&nbsp;Select</a>');\n            $('#ticketid').val(-1);\n        });\n\n        $(document).off('change', '#txtStart');\n        $(document).on('change', '#txtStart', function () {\n            if ($('#startdate').val() == $('#enddate').val()) {\n                var diff1 = parseInt($('#txtEnd').val().split(':')[0]) + (parseInt($(this).val().split(':')[0]) - parseInt(starttime.split(':')[0]));\n                var diff2 = parseInt($('#txtEnd').val().split(':')[1]) + (parseInt($(this).val().split(':')[1]) - parseInt(starttime.split(':')[1]));\n                if (diff1 <= parseInt($('#txtStart').val().split(':')[0])) diff1 = parseInt($('#txtStart').val().split(':')[0]) + 1;\n                if (diff2 > 59) { diff1++; diff2 -= 60; }\n                if (diff2 < 0) { diff2 += 60; diff1 = diff1 == 0 ? 0 : diff1 - 1; }\n                if (diff1 > 23) { diff1 = 23; diff2 = 59; }\n                $('#txtEnd').val((diff1.toString().length == 1 ? '0' : '') + diff1 + ':' + (diff2.toString().length == 1 ? '0' : '') + diff2);\n                $(\"#txtEnd\").LSTimePicker();\n                starttime = $('#txtStart').val();\n            }\n        });\n\n        $(document).off('change', '#startdate');\n        $(document).on('change', '#startdate', function () {\n            if (jQuery.datepicker.parseDate('");

                __w.Write(LS.User.Current().JDateFormat);
                // When the start date parses later than the end date, the end date is set to the
                // start date, so the range never runs backwards.
                __w.Write("', $('#startdate').val()) > jQuery.datepicker.parseDate('");

                __w.Write(LS.User.Current().JDateFormat);
                __w.Write("', $('#enddate').val())) {\n                $('#enddate').val($('#startdate').val());\n                $(\"#enddate\").datepicker({ dateFormat: \'");

                __w.Write(LS.User.Current().JDateFormat);
                __w.Write("\', firstDay: \'");

                __w.Write(LS.User.Current().Firstdayofweek);
                // Clicking a pick-list row moves it to Selected, with a checked Allow Edit box for
                // agents. The row records in data-source which tabs held it, the Selected table is
                // re-sorted by name HTML, every copy is removed from the tabs, and addAgent
                // updates the JSON. Deselecting clones the row back into each tab named in
                // data-source. The hidden field then holds JSON such as
                // {"7":{"id":7,"editAllowed":true}}.
                __w.Write("' });\n            }\n        });\n\n        $(document).off(\"click\",\".agents .selectable > tbody > tr\");\n        $(document).on(\"click\",\".agents .selectable > tbody > tr\", function() {\n            if(!$(this).is(\".disabled\")){\n                var selectedTable = $(\".agents .selecteds\");\n                var selectableTable = $(\".agents .selectable\");\n                var row = $(this);\n                var id = $(this).data(\"id\");\n\n                $(this).append(\"<td><input type='checkbox' class='allowEdit' checked/></td>\");\n\n                //remember from where the row came from\n                var sources=\"\";\n                $.each(selectableTable, function() {\n                    if($(this).find(\"tr[data-id='\"+id+\"']\").length != 0) {\n                        if(sources != \"\") sources += \",\";\n                        sources += $(this).parents(\".tableMultiselect-scroll\").data(\"tabid\");\n                    }\n                });\n                row.data(\"source\",sources);\n\n                selectedTable.find(\"tbody\").append($(this));\n\n                var agentRows = selectedTable.find(\"tbody tr\");\n                agentRows.sort(function(a,b){\n\t                var aName = $(a).find(\"td.name\").html(),\n\t\t                bName = $(b).find(\"td.name\").html();\n\n\t                if(aName > bName) {\n\t\t                return 1;\n\t                }\n\t                if(aName < bName) {\n\t\t                return -1;\n\t                }\n\t                return 0;\n                });\n                agentRows.detach().appendTo(selectedTable);\n\n                selectableTable.find(\"tr[data-id='\"+id+\"']\").remove();\n                addAgent(id);\n            }\n        });\n\n        $(document).off(\"click\",\".agents .selecteds > tbody > tr\");\n        $(document).on(\"click\",\".agents .selecteds > tbody > tr\", function() {\n            if(!$(this).is(\".disabled\")){\n                var selectableTable = $(\".agents .selectable\");\n                var row = $(this);\n                row.find(\"input\").parent().remove();\n\n                var source = row.data(\"source\").toString().split(\",\");\n                $.each(selectableTable, function() {\n                    var tabid = $(this).parents(\".tableMultiselect-scroll\").data(\"tabid\").toString();\n                    if($.inArray(tabid, source) != -1){\n                        $(this).append(row.clone().data(\"source\",\"\"));\n                        var agentRows = $(this).find(\"tbody tr\");\n                        agentRows.sort(function(a,b){\n\t                        var aName = $(a).find(\"td.name\").html(),\n\t\t                        bName = $(b).find(\"td.name\").html();\n\n\t                        if(aName > bName) {\n\t\t                        return 1;\n\t                        }\n\t                        if(aName < bName) {\n\t\t                        return -1;\n\t                        }\n\t                        return 0;\n                        });\n\n                        agentRows.detach().appendTo($(this));\n                    }\n                });\n\n                $(this).remove();\n                removeAgent($(this).data(\"id\"));\n            }\n        });\n\n        $(document).on(\"click\", \".agents .selecteds > tbody > tr td:last-child\", function (ev) {\n            ev.stopPropagation();\n        });\n\n        $(document).off(\"click\",\".agents .selecteds input.allowEdit\");\n        $(document).on(\"click\",\".agents .selecteds input.allowEdit\", function(e) {\n            e.stopPropagation();\n            var row = $(this).parents(\"tr\").first();\n            allowAgentEdit(row.data(\"id\"), $(this).is(\":checked\"));\n        });\n\n        function addAgent(id, editAllowed) {\n            if(editAllowed == undefined) editAllowed = true;\n            selectedAgents[id] = { id: parseInt(id), editAllowed: editAllowed };      \n            $(\"#agentsHdn\").val(JSON.stringify(selectedAgents));\n        }\n\n        function removeAgent(id) {\n            delete selectedAgents[id];      \n            $(\"#agentsHdn\").val(JSON.stringify(selectedAgents));\n        }\n\n        function allowAgentEdit(id, allowed) {\n            selectedAgents[id].editAllowed = allowed;    \n            $(\"#agentsHdn\").val(JSON.stringify(selectedAgents));\n        }\n\n        $(document).off(\"click\",\".teams .selectable > tbody > tr\");\n        $(document).on(\"click\",\".teams .selectable > tbody > tr\", function() {\n            if(!$(this).is(\".disabled\")){\n                var row = $(this);\n                var id = row.data(\"id\");\n                var selectedTable = $(\".teams .selecteds\");\n                var selectableTable = $(\".teams .selectable\");\n                $(this).append(\"<td><input type='checkbox' class='allowEdit'/></td>\");\n\n                //remember from where the row came from\n                var sources=\"\";\n                $.each(selectableTable, function() {\n                    if($(this).find(\"tr[data-id='\"+id+\"']\").length != 0) {\n                        if(sources != \"\") sources += \",\";\n                        sources += $(this).parents(\".tableMultiselect-scroll\").data(\"tabid\");\n                    }\n                });\n                row.data(\"source\",sources);\n\n                selectedTable.find(\"tbody\").append(row);\n\n                var teamRows = selectedTable.find(\"tbody tr\");\n\n                //sort\n                teamRows.sort(function(a,b){\n\t                var aName = $(a).find(\"td.name\").html(),\n\t\t                bName = $(b).find(\"td.name\").html();\n\n\t                if(aName > bName) {\n\t\t                return 1;\n\t                }\n\t                if(aName < bName) {\n\t\t                return -1;\n\t                }\n\t                return 0;\n                });\n                teamRows.detach().appendTo(selectedTable);\n\n                selectableTable.find(\"tr[data-id='\"+id+\"']\").remove();\n                addTeam(id);\n            }\n        });\n\n        $(document).off(\"click\",\".teams .selecteds > tbody > tr\");\n        $(document).on(\"click\",\".teams .selecteds > tbody > tr\", function() {\n            if(!$(this).is(\".disabled\")){\n                var row = $(this);\n                var selectableTable = $(\".teams .selectable\");\n                $(this).find(\"input\").parent().remove();\n                var source = row.data(\"source\").toString().split(\",\");\n                $.each(selectableTable, function() {\n                    var tabid = $(this).parents(\".tableMultiselect-scroll\").data(\"tabid\").toString();\n                    if($.inArray(tabid, source) != -1){\n                        $(this).append(row.clone().data(\"source\",\"\"));\n                        var teamRows = $(this).find(\"tbody tr\");\n\n                        //sort\n                        teamRows.sort(function(a,b){\n\t                        var aName = $(a).find(\"td.name\").html(),\n\t\t                        bName = $(b).find(\"td.name\").html();\n\n\t                        if(aName > bName) {\n\t\t                        return 1;\n\t                        }\n\t                        if(aName < bName) {\n\t\t                        return -1;\n\t                        }\n\t                        return 0;\n                        });\n                        teamRows.detach().appendTo($(this));\n                    }\n                });\n                $(this).remove();\n                removeTeam($(this).data(\"id\"));\n            }\n        });\n\n        $(document).on(\"click\", \".teams .selecteds > tbody > tr td:last-child\", function (ev) {\n            ev.stopPropagation();\n        });\n\n        $(document).off(\"click\",\".teams .selecteds input.allowEdit\");\n        $(document).on(\"click\",\".teams .selecteds input.allowEdit\", function(e) {\n            e.stopPropagation();\n            var row = $(this).parents(\"tr\").first();\n            allowTeamEdit(row.data(\"id\"), $(this).is(\":checked\"));\n        });\n\n        function addTeam(id, editAllowed) {\n            if(editAllowed == undefined) editAllowed = false;\n            selectedTeams[id] = { id: parseInt(id), editAllowed: editAllowed };      \n            $(\"#teamsHdn\").val(JSON.stringify(selectedTeams));\n        }\n\n        function removeTeam(id) {\n            delete selectedTeams[id];      \n            $(\"#teamsHdn\").val(JSON.stringify(selectedTeams));\n        }\n\n        function allowTeamEdit(id, allowed) {\n            selectedTeams[id].editAllowed = allowed;    \n            $(\"#teamsHdn\").val(JSON.stringify(selectedTeams));\n        }\n\n        $(document).off(\"click\", \"nav li\");\n        $(document).on(\"click\", \"nav li\", function() {\n            switchTabs($(this));\n        });\n\n        $(document).on(\"click\", \"#makeMeCreator\", function (e) {\n            e.preventDefault();\n            var eventid = $(this).data(\"eventid\");\n            var dit = $(this);\n            $.post(\"");

                __w.Write(LS.General.PathPrefix());
                // Take ownership posts action=makemecreator with the event id. After the calendar
                // re-renders, the script removes the link, shows the user's name as owner, makes
                // the form editable and clears the event's notification.
                __w.Write("Calendar/CalendarActions.aspx?action=makemecreator&eventid=\" + eventid, function () {\n" +
                    "                renderCalendar(undefined, function () {\n                    dit" +
                    ".remove();\n                    $(\"#creatorCell\").text(\"");

                // The display name is HTML-encoded into the script string that sets the owner
                // cell's text.
                __w.Write(HttpUtility.HtmlEncode(LS.User.Current().Displayname));
                __w.Write("\");\n                    enableEdit();\n                    removeEventNotification(eventid);\n                });\n            });\n        });\n\n        function enableEdit() {\n            $(\"#dialogOK\").show();\n            $(\"#dialogCancel\").find(\".ui-button-text\").text('");

                __w.Write(LS.Tr.Do("Cancel", LS.Tr.TranslationEncoding.JavaScript));
                // enableEdit clears every disabled attribute and class that the server wrote for a
                // read-only event and shows the delete button again. setMemberValues, called on
                // ready, seeds the JSON fields from the server-rendered Selected rows, so an
                // unchanged selection is still posted.
                __w.Write("');\n            $(\"input, textarea\").prop(\"disabled\", false);\n            $(\"select\").attr('disabled', false).LSSlimSelect(false);\n            $(\"#changescheduleticket\").removeClass(\"disabled\");\n            $(\".agents table.selectable tr, .agents table.selecteds tr, .teams table.selectable tr, .teams table.selecteds tr\").removeClass(\"disabled\");\n            $(\"#deleteevent\").show();\n        }\n\n        function switchTabs(selected) {\n            selected.parent().find(\"li\").removeClass(\"selectedTab\");\n            selected.addClass(\"selectedTab\");\n            var views = selected.parents(\"nav\").siblings(\".tableMultiselect-scroll\");\n            views.hide();\n            views.filter(\"[data-tabid='\"+selected.data(\"tabid\")+\"']\").show();\n        }\n\n        function setMemberValues() {\n            var agentSelected = $(\".agents .selecteds\");\n            var teamSelected = $(\".teams .selecteds\");\n\n            $.each(agentSelected.find(\"tbody tr\"),function() {\n                var editAllowed = $(this).find(\"input.allowEdit\").is(\":checked\");\n                var id = $(this).data(\"id\");\n                addAgent(id,editAllowed);\n            });\n\n            $.each(teamSelected.find(\"tbody tr\"),function() {\n                var editAllowed = $(this).find(\"input.allowEdit\").is(\":checked\");\n                var id = $(this).data(\"id\");\n                addTeam(id,editAllowed);\n            });\n        }\n\n        $(document).ready(function () {\n            var length = $(\"#frmScheduleEvent #description\").attr('maxLength');\n            var counter = $(\"#frmScheduleEvent #counter\")[0];\n            counter.innerHTML = \"<span>");

                // The counter becomes visible in red only when the remaining length reaches
                // exactly zero, which with the textarea's maxlength of 1000 means the limit has
                // been hit.
                __w.Write(LS.Tr.Do("Description has reached its limit. (Maximum 1000 characters)"));
                __w.Write("</span>\";\n            $(\"#frmScheduleEvent #description\")[0].onkeyup = function () {\n                  if ((length - this.value.length) == 0) {\n                        counter.style.display = \"\";\n                        counter.style.color = \"tomato\";\n                } else {\n                        counter.style.display = \"none\";\n                        counter.style.color = \"\";\n                }\n            };\n        });\n    ");

            }

            // The style block raises the datepicker above the dialog with z-index 9999 and fades
            // rows marked nonActive, the inactive assigned agents.
            __w.Write("\n</script>\n<style type=\"text/css\">\n    .ui-spinner a\n    {\n        position: absolute;\n        margin: 0px;\n    }\n    #reminder option \n    {\n        color: #000000;   \n    }\n    #repeatTbl td\n    {\n        padding: 3px\n    }\n\n    .ui-datepicker{ z-index: 9999 !important;}\n\n    .nonActive {\n        background: #e8e8e8;\n        opacity: 0.4;\n    }\n</style>\n");

                // Controls[0] is the form added in __BuildControlTree. Rendering it here puts the
                // whole form after the script, and this happens in the deleted-event branch as
                // well.
                parameterContainer.Controls[0].RenderControl(__w);
        __w.Write("\n");

            }
        }
        }

        /// <summary>
        /// After the base initialization, the control tree is built and the shared file
        /// dependencies are attached, which needs the constructor to have filled them. Request
        /// validation is turned off for this page, so posted or query values are not rejected by
        /// that check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.calendar_calendaractions_aspx.__fileDependencies);
            // With validation off, request values reach the rendering code unchecked, which is why
            // the markup above HTML-encodes most of the values it writes.
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }

        /// <summary>
        /// Returns a fixed constant as the page's type hash code, the same value for every
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -834054733;
        }

        /// <summary>
        /// Passes the request unchanged to the base page's processing, which in turn runs
        /// FrameworkInitialize and the render delegates set up above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
