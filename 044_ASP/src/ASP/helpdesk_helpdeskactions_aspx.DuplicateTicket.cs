/*
 * Renders the HTML bodies of several helpdesk popup forms: a list of custom fields not yet on a
 * ticket, a form that prefills a copy of a ticket, and a form for adding note authors as users of
 * a ticket. Each __BuildControl method creates an HtmlForm, stores it in a page field, sets its ID
 * and attributes, and registers a render delegate, so the form's body comes from the matching
 * __Render method. Each render method reads the ticket id from the request ("tid" or "id"), runs
 * parameterized queries, and writes markup straight to the HtmlTextWriter, HTML-encoding most
 * database text. Hidden inputs such as dupattach, dupccusers and cctoadd are written empty.
 */
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Extensions;
using LS.Models.Helpdesk;
using System;
using System.Data;
using System.Linq;

namespace ASP
{
public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler
{
    /// <summary>
    /// Writes an empty hidden fieldid input and then one dd per custom field that the ticket in
    /// Request["tid"] does not have yet. int.Parse throws if tid is absent or not an integer, so
    /// nothing after the hidden input is written in that case. When every field is already on the
    /// ticket, the dl is written empty.
    /// </summary>
    private void __Rendercustomfieldselect(System.Web.UI.HtmlTextWriter __w,
      System.Web.UI.Control parameterContainer)
    {
        __w.Write(@"
<input type=""hidden"" id=""fieldid"" name=""fieldid"" />
");
// The NOT IN subquery drops fields that already have a row in htblticketcustomfield for this
// ticket, so each field appears at most once and only while unused.
DataTable codes =
    LS.DB.ExecuteDataset(
        "SELECT fieldid,name,type,labeltext FROM htblcustomfields WHERE fieldid NOT IN (SELECT fieldid FROM htblticketcustomfield WHERE ticketid=@tid)",
        LS.DB.NewDBParameter("@tid", int.Parse(Request["tid"])));
__w.Write(@"
<dl>
    ");
// Each entry carries the field id in data-aid and shows "name (labeltext)". All three values are
// HTML-encoded.
foreach (DataRow row in codes.Rows)
{
__w.Write(@"
    <dd data-aid=""");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["fieldid"]));
__w.Write(@""">
        ");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["name"]));
__w.Write(@"
        (");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["labeltext"]));
__w.Write(@")</dd>
    ");
}
__w.Write(@"
</dl>
");
    }

            /// <summary>
            /// Uses HttpRuntime.WebObjectActivator when one is registered, so the form can come
            /// from a dependency-injection container. Otherwise it constructs the form directly.
            /// The field is assigned before the form is configured, so it refers to the same
            /// instance that gets rendered.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlduplicateticketfrm() {
                System.Web.UI.HtmlControls.HtmlForm @__ctrl;
                if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
                }
                this.duplicateticketfrm = @__ctrl;
                @__ctrl.ID = "duplicateticketfrm";
                @__ctrl.Method = "post";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
                // The multipart/form-data encoding lets this post carry file content as well as
                // plain fields.
                @__ctrl.Enctype = "multipart/form-data";
                // With a render delegate set, the form writes the output of
                // __Renderduplicateticketfrm in place of its child controls.
                @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderduplicateticketfrm));
                return @__ctrl;
            }

                /// <summary>
                /// Prefills a form for copying the ticket in Request["id"]. It shows the subject,
                /// the description with inline images rewritten, the user, CC users, agent, type,
                /// state, priority, team, an optional follow-up and attachments. Every prefill
                /// value is read from row 0 of dtticket, so the ticket must return at least one
                /// row.
                /// </summary>
                private void __Renderduplicateticketfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
__w.Write(@"
");
// The inner joins require a from-user and a note of type 3; without them there is no row and
// Rows[0] throws. The left join leaves teamid as DBNull when the ticket has no team. Several
// matching notes or team rows give several rows, but only the first is used.
DataTable dtticket =
    DB.ExecuteDataset(
        @"SELECT htblticket.ticketid, htblticket.tickettypeid, htblticket.ticketstateid, htblticket.subject, htblnotes.note AS description, htblnotes.noteid, htblticket.fromuserid, htblusers.name,
                                                    htblticket.agentid, htblusers.userdomain, htblticketteam.teamid, htblticket.priority FROM htblticket INNER JOIN htblusers ON htblusers.userid = htblticket.fromuserid LEFT OUTER JOIN 
                                                    htblticketteam ON htblticket.ticketid = htblticketteam.ticketid INNER JOIN htblnotes ON htblnotes.ticketid = htblticket.ticketid 
                                                    WHERE htblticket.ticketid = @p1 AND htblnotes.notetype = 3",
        DB.NewDBParameter("@p1", Request["id"]));

// An unassigned ticket has a DBNull agentid, whose ToString is "". Writing the current user's
// agent id into the row makes that agent the preselected option in the agent list below.
if (dtticket.Rows[0]["agentid"].ToString() == "")
    dtticket.Rows[0]["agentid"] = LS.User.Current().AgentId;

// Lists active agents whose user id is positive, sorted by name, for the agent dropdown.
DataTable agents =
    DB.ExecuteDataset(
        @"SELECT * FROM (SELECT htblagents.agentid, htblusers.name FROM htblagents
                                                    INNER JOIN htblusers ON htblusers.userid = htblagents.userid WHERE htblusers.userid > 0 AND htblagents.active = 1 ) as results ORDER BY results.name");

// These users are linked to the ticket and are offered below as CC checkboxes.
DataTable users =
    DB.ExecuteDataset(
        @"SELECT htblusers.name, htblusers.userid FROM htblticketuserrelation INNER JOIN htblusers ON htblticketuserrelation.userid = htblusers.userid WHERE htblticketuserrelation.ticketid = @ticketid",
        DB.NewDBParameter("@ticketid", Request["id"]));

// description collects the rewritten HTML piece by piece, and start marks the first character of
// originalHtml not yet copied.
var description = "";
var originalHtml = dtticket.Rows[0]["description"].ToString();

var fileUuid = "";
var start = 0;
int index;
// The search runs on the substring from start, so the index it returns is relative to start and is
// shifted back to an absolute position on the next line. The loop stops when no further src="cid:
// remains.
while ((index = originalHtml.Substring(start, originalHtml.Length - start).IndexOf("src=\"cid:")) > -1)
{
    index = index + start;
    // 9 is the length of src="cid:. For <img src="cid:abc">, index is 5, the id begins at 14, the
    // next quote is 3 characters later, so end is 17 and the content id read below is "abc".
    var end = originalHtml.Substring(index + 9).IndexOf('"') + index + 9;

    // Looks up the stored file uid for this content id within this note. A lookup that finds no
    // row throws on Rows[0], and the empty catch lets the rewrite continue.
    try
    {
        fileUuid =
            DB.ExecuteDataset(
                @"select uid from htblfiles inner join htblattachements on htblattachements.fileid = htblfiles.fileid where htblattachements.contentid = @p1 AND htblattachements.noteid = @p2",
                DB.NewDBParameter("@p1", originalHtml.Substring(index + 9, end - index - 9)),
                DB.NewDBParameter("@p2", dtticket.Rows[0]["noteid"]))
                .Rows[0][0].ToString();
    }
    catch
    {
    }

    // Copies everything up to and including src=" (index + 5), then writes the attachment download
    // URL and a closing quote. In the example, "<img src=\"" is copied and the src becomes the
    // getattachement URL with the fileuid and nid.
    description = description + originalHtml.Substring(start, (index + 5) - start) +
                  "HelpdeskActions.aspx?action=getattachement&fileuid=" + fileUuid +
                  "&nid=" + dtticket.Rows[0]["noteid"] + "\"";
    // Resumes the search one character past the closing quote (18 in the example), so the old cid
    // value is never copied.
    start = end + 1;
}
// Appends the remaining tail of the HTML. When no cid reference exists, the whole original is
// copied unchanged.
description += originalHtml.Substring(start, originalHtml.Length - start);
// The rewritten HTML is stored back in the row so the textarea below shows it.
dtticket.Rows[0]["description"] = description;

// Yields one row per file attached to any note of the ticket. Files that also appear in
// htblfooterattachements are excluded. MAX gives one attachment id and name per file, and the rows
// are ordered by that id.
DataTable attach =
    DB.ExecuteDataset(
        @"SELECT MAX(htblattachements.attachmentid) AS attachmentid, MAX(htblattachements.filename) AS filename FROM htblnotes INNER JOIN htblattachements ON htblnotes.noteid = htblattachements.noteid INNER JOIN htblfiles ON htblattachements.fileid = htblfiles.fileid WHERE (htblnotes.ticketid = @tid) AND htblfiles.fileid NOT IN (SELECT fileid FROM htblfooterattachements) GROUP BY htblattachements.fileid ORDER BY attachmentid ASC",
        DB.NewDBParameter("@tid", Request["id"]));
__w.Write(@"
<table cellpadding=""1"">
    <tr>
        <td valign=""top"">
            <label>
                ");
__w.Write(LS.Tr.Do("Subject"));
__w.Write(@":</label>
        </td>
        <td>
            <input type=""text"" style=""width: 350px; padding: 3px 10px;"" value=""");
__w.Write(System.Web.HttpUtility.HtmlEncode(dtticket.Rows[0]["subject"]));
__w.Write(@"""
                id=""subject"" name=""subject"" class=""type stylish"" />
        </td>
    </tr>
    <tr id=""duplicatedescriptiontr"">
        <td valign=""top"">
            <label>
                ");
__w.Write(LS.Tr.Do("Description"));
__w.Write(@":</label>
        </td>
        <td>
            <textarea id=""duplicatedescription"" name=""duplicatedescription"">");
// Encoding inside the textarea makes the browser show the description's HTML markup as text.
__w.Write(System.Web.HttpUtility.HtmlEncode(dtticket.Rows[0]["description"]));
__w.Write(@"</textarea>
        </td>
    </tr>
    <tr>
        <td valign=""top"">
            <label style=""margin-top: 5px;"">
                ");
__w.Write(LS.Tr.Do("User for ticket copy"));
__w.Write(@":</label>
        </td>
        <td>
            <div id=""clientforcopy"" style=""float: left; margin-top: 5px; margin-bottom: 15px;"">
                ");
// Shows the ticket's current from-user. Its id goes into the hidden clientforcopydata input at the
// end of the form, which the changeclientforcopy button works alongside.
__w.Write(System.Web.HttpUtility.HtmlEncode(dtticket.Rows[0]["name"]));
__w.Write(@"<span style=""font-size: 11px; margin-left: 3px;"">(");
__w.Write(System.Web.HttpUtility.HtmlEncode(dtticket.Rows[0]["userdomain"]));
__w.Write(@")</span></div>
            <a href=""#"" id=""changeclientforcopy"" class=""btn"" style=""float: left; margin-left: 5px"">
                <img alt="""" src=""");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/edit.png"" align=""absbottom"" />&nbsp;");
__w.Write(LS.Tr.Do("Change user"));
__w.Write(@"</a>
        </td>
    </tr>
    ");
// The CC row is written only when the ticket has related users. Each user gets a checkbox that
// starts checked and carries the user id in data-uid.
if (users.Rows.Count > 0)
{
__w.Write(@"
        <tr>
            <td valign=""top""><label>");
__w.Write(LS.Tr.Do("CC users"));
__w.Write(@":</label>
            </td>
            <td>
                <a style=""margin-left: 5px;"" href=""#"" id=""unselectdupccusers"">");
__w.Write(LS.Tr.Do("Unselect all"));
__w.Write(@"</a>
                <br />
                <ul style=""list-style: none; margin: 0px; padding: 0px;"" id=""dupccuserslist"">
                    ");
foreach (DataRow row in users.Rows)
{
__w.Write(@"
                    <li style=""float: left; margin-right: 10px;"">
                        <table>
                            <tr>
                                <td><input id=""dupccuser");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["userid"]));
__w.Write(@""" type=""checkbox"" checked=""checked"" data-uid=""");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["userid"]));
__w.Write(@"""/></td>
                                <td><label for=""dupccuser");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["userid"]));
__w.Write(@""">");
__w.Write(System.Web.HttpUtility.HtmlEncode(row["name"]));
__w.Write(@"</label></td>
                            </tr> 
                        </table>
                    </li>
                    ");
}
__w.Write(@"
                </ul>
            </td>
        </tr>
    ");
}
__w.Write(@"
    <tr>
        <td valign=""top"">
            <label for=""agentforcopy"">
                ");
__w.Write(LS.Tr.Do("Agent for ticket copy"));
__w.Write(@":</label>
        </td>
        <td>
            <select id=""agentforcopy"" name=""agentforcopy"" class=""selectp"">
                <option value=""0"">");
__w.Write(LS.Tr.Do("None selected"));
__w.Write(@"...</option>
                ");
// The option with value 0 comes first. An agent is marked selected when its id matches the
// ticket's agent, or the current user's agent filled in above. Both sides are compared as strings.
foreach (DataRow agent in agents.Rows)
{
__w.Write(@"
                <option value=""");
__w.Write(agent["agentid"]);
__w.Write(@""" ");
if (dtticket.Rows[0]["agentid"].ToString() == agent["agentid"].ToString())
{
__w.Write(@"selected=""selected""
                    ");
}
__w.Write(@">
                    ");
__w.Write(System.Web.HttpUtility.HtmlEncode(agent["name"]));
__w.Write(@"</option>
                ");
}
__w.Write(@"
            </select>
        </td>
    </tr>
    <tr>
        <td valign=""top"">
            <label for=""type"">
                ");
__w.Write(LS.Tr.Do("Type"));
__w.Write(@":</label>
        </td>
        <td>
            <select id=""type"" name=""type"" class=""selectp"">
                ");
// The type list comes from the cached ticket types. The (int) unboxing needs tickettypeid to hold
// an int, and it throws on DBNull or any other boxed numeric type.
foreach (TicketType item in TicketTypeController.GetClonedCachedTicketTypes().Values)
{
__w.Write(@"
                <option style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"helpdesk/icons/");
__w.Write(item.Icon);
__w.Write(@"); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;""
                    value=""");
__w.Write(item.TicketTypeID);
__w.Write(@""" ");
if (item.TicketTypeID == (int)dtticket.Rows[0]["tickettypeid"])
{
__w.Write(@"selected=""selected"" ");
}
__w.Write(@">
                    ");
// Names are shown in the current user's language.
__w.Write(System.Web.HttpUtility.HtmlEncode(item.GetNameTranslation(LS.User.Current().Lang)));
__w.Write(@"</option>
                ");
}
__w.Write(@"
            </select>
        </td>
    </tr>
    <tr>
        <td valign=""top"">
            <label for=""state"">
                ");
__w.Write(LS.Tr.Do("State"));
__w.Write(@":</label>
        </td>
        <td>
            <select id=""state"" name=""state"" class=""selectp"">
                ");
// States follow the same pattern as types: each option is colored with the state's Color, and the
// state equal to ticketstateid is selected.
foreach (State item in StateController.GetClonedCachedStates().Values)
{
__w.Write(@"
                <option style=""color: ");
__w.Write(System.Web.HttpUtility.HtmlEncode(item.Color));
__w.Write(@";"" value=""");
__w.Write(item.StateID);
__w.Write(@""" ");
if (item.StateID == (int)dtticket.Rows[0]["ticketstateid"])
{
__w.Write(@"selected=""selected""");
}
__w.Write(@">
                    ");
__w.Write(System.Web.HttpUtility.HtmlEncode(item.GetNameTranslation(LS.User.Current().Lang)));
__w.Write(@"</option>
                ");
}
__w.Write(@"

            </select>
        </td>
    </tr>
    <tr>
        <td valign=""top"">
            <label for=""priority"">
                ");
__w.Write(LS.Tr.Do("Priority"));
__w.Write(@":</label>
        </td>
        <td>
            <select id=""priority"" name=""priority"" class=""selectp"">
                ");
// Priorities are matched on the priority column through the same int unboxing. Their translated
// names get a capitalized first letter.
foreach (Priority item in PriorityController.GetClonedCachedPriorities().Values)
{
__w.Write(@"
                <option value=""");
__w.Write(System.Web.HttpUtility.HtmlEncode(item.PriorityID));
__w.Write(@""" style=""color: ");
__w.Write(System.Web.HttpUtility.HtmlEncode(item.Color));
__w.Write(@";""
                    ");
if (item.PriorityID == (int)dtticket.Rows[0]["priority"])
{
__w.Write(@"selected=""selected""");
}
__w.Write(@">
                    ");
__w.Write(System.Web.HttpUtility.HtmlEncode(Strings.UCaseFirst(item.GetNameTranslation(LS.User.Current().Lang))));
__w.Write(@"</option>
                ");
}
__w.Write(@"
            </select>
        </td>
    </tr>
    <tr>
        <td valign=""top"">
            <label for=""team"">
                ");
__w.Write(LS.Tr.Do("Team"));
__w.Write(@":</label>
        </td>
        <td>
            <select id=""team"" name=""team"" class=""selectp"">
                ");
// Teams come from the cached team list, each option colored with the team's Color.
foreach (Team item in TeamController.GetClonedCachedTeams().Values)
{
__w.Write(@"
                <option value=""");
__w.Write(item.TeamID);
__w.Write(@""" style=""color: ");
__w.Write(System.Web.HttpUtility.HtmlEncode(item.Color));
__w.Write(@";""
                    ");
// A ticket without a team row has a DBNull teamid, which matches no team.
if (item.TeamID.ToString() == dtticket.Rows[0]["teamid"].ToString())
{
__w.Write(@"selected=""selected""
                    ");
}
__w.Write(@">
                    ");
__w.Write(System.Web.HttpUtility.HtmlEncode(item.GetNameTranslation(LS.User.Current().Lang)));
__w.Write(@"</option>
                ");
}
__w.Write(@"
            </select>
        </td>
    </tr>
    ");
// The follow-up row is written only for users with the HDFollowUp permission. Otherwise the form
// has no followuptype or custfol fields.
if (LS.User.Current().IsInRole(Permission.HDFollowUp))
{
__w.Write(@"
        <tr>
            <td valign=""top"">
                <label for=""followup"">");
__w.Write(LS.Tr.Do("Follow up"));
__w.Write(@":</label>
            </td>
            <td>
                <select id=""followuptype"" name=""followuptype"" class=""selectp"" style=""float: left;"">
                    <option value=""-3"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/blank.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">");
__w.Write(LS.Tr.Do("None"));
__w.Write(@"</option>
                    <option value=""0"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/flag_red.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">");
__w.Write(LS.Tr.Do("Today"));
__w.Write(@"</option>
                    <option value=""7"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/flag_orange.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">7 ");
__w.Write(LS.Tr.Do("days"));
__w.Write(@"</option>
                    <option value=""15"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/flag_yellow.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">15 ");
__w.Write(LS.Tr.Do("days"));
__w.Write(@"</option>
                    <option value=""30"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/flag_yellow.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">30 ");
__w.Write(LS.Tr.Do("days"));
__w.Write(@"</option>
                    <option value=""-1"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/flag_blue.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">");
__w.Write(LS.Tr.Do("No date"));
__w.Write(@"</option>
                    <option value=""-2"" style=""background-image: url(");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/flag_purple.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"">");
__w.Write(LS.Tr.Do("Custom..."));
__w.Write(@"</option>
                </select>
                <table id=""followuptable"" style=""display: none; float: left; margin-left: 10px;"">
                    <tr>
                        <td>
                            <label>
                                ");
__w.Write(LS.Tr.Do("Follow up within"));
__w.Write(@"</label>
                        </td>
                        <td>
                            <input type=""text"" class=""number stylish required"" id=""custfol"" name=""custfol"" style=""width: 50px;"" value=""7"" />
                        </td>
                        <td>
                            <label>
                                ");
__w.Write(LS.Tr.Do("days"));
__w.Write(@"</label>
                        </td>
                        <td>
                            <input type=""hidden"" id=""followupdate"" />
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
    ");
}
__w.Write(@"
    <tr>
        <td valign=""top"">
            <label for=""team"">
                ");
__w.Write(LS.Tr.Do("Included attachments"));
__w.Write(@":</label>
        </td>
        <td>
            <a style=""margin-left: 5px;"" href=""#"" id=""unselectdupattach"">");
__w.Write(LS.Tr.Do("Unselect all"));
__w.Write(@"</a>
            <br />
            <ul id=""dupattachtbl"" style=""list-style: none; margin: 0px; padding: 0px;"">
                ");
// Each attachment gets a checkbox that starts checked, with its attachment id in data-id. Its icon
// comes from LS.General.GetIcon applied to the file name.
foreach (DataRow attachment in attach.Rows)
{
__w.Write(@"
                    <li style=""float: left; margin-right: 10px;"">
                        <table>
                            <tr>
                                <td><input type=""checkbox"" data-id=""");
__w.Write(attachment["attachmentid"]);
__w.Write(@""" id=""dupattachid");
__w.Write(attachment["attachmentid"]);
__w.Write(@""" checked=""checked"" />
                                </td>
                                <td>
                                    <label for=""dupattachid");
__w.Write(attachment["attachmentid"]);
__w.Write(@""">
                                        <img align=""absbottom"" src=""");
__w.Write(LS.General.PathPrefix());
__w.Write(@"images/");
__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetIcon(attachment["filename"].ToString())));
__w.Write(@""" alt="""" width=""16"" height=""16"" />&nbsp;");
__w.Write(System.Web.HttpUtility.HtmlEncode(attachment["filename"]));
__w.Write(@"
                                    </label>
                                </td>
                            </tr>
                        </table>
                    </li>
                ");
}
__w.Write(@"
            </ul>
        </td>
    </tr>
</table>
<input type=""hidden"" id=""clientforcopydata"" name=""clientforcopydata"" value=""");
// The hidden clientforcopydata starts as the ticket's from-user id. dupattach and dupccusers start
// empty.
__w.Write(dtticket.Rows[0]["fromuserid"]);
__w.Write(@""" />
<input type=""hidden"" id=""dupattach"" name=""dupattach"" />
<input type=""hidden"" id=""dupccusers"" name=""dupccusers"" />
");
            }
        
            /// <summary>
            /// Builds the form for adding users from outside the ticket. It is set up like the
            /// duplicate form, with an extra inline max-width of 500px, and binds
            /// __Renderaddfromoutsidefrm as its render delegate.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControladdfromoutsidefrm() {
                System.Web.UI.HtmlControls.HtmlForm @__ctrl;
                if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
                }
                this.addfromoutsidefrm = @__ctrl;
                @__ctrl.ID = "addfromoutsidefrm";
                @__ctrl.Method = "post";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
                @__ctrl.Enctype = "multipart/form-data";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 500px;");
                @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderaddfromoutsidefrm));
                return @__ctrl;
            }
        
            /// <summary>
            /// Lists the ticket's current users, then offers checkboxes for note authors who are
            /// not yet part of the ticket. Both queries use the ticket id in Request["id"].
            /// </summary>
            private void __Renderaddfromoutsidefrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
__w.Write(@"
");
            // Distinct note authors on this ticket who are its from-user or are already linked in
            // htblticketuserrelation.
            DataTable dtusers = DB.ExecuteDataset(
    @"SELECT DISTINCT htblnotes.userid, htblusers.name, htblusers.email FROM htblnotes INNER JOIN 
                                                        htblusers ON htblusers.userid = htblnotes.userid INNER JOIN htblticket ON htblticket.ticketid = htblnotes.ticketid 
                                                        WHERE htblnotes.ticketid = @p1 AND (htblticket.fromuserid = htblnotes.userid OR htblusers.userid IN (SELECT userid FROM htblticketuserrelation WHERE ticketid = @p1))",
    DB.NewDBParameter("@p1", Request["id"]));
// Distinct note authors who are not the from-user, not linked to the ticket and not agents. These
// are the unrecognized users offered for adding.
DataTable dtnewusers = DB.ExecuteDataset(
    @"SELECT DISTINCT htblnotes.userid, htblusers.name, htblusers.email
                                                        FROM htblnotes INNER JOIN htblticket ON htblticket.ticketid = htblnotes.ticketid INNER JOIN 
                                                        htblusers ON htblusers.userid = htblnotes.userid 
                                                        WHERE htblticket.ticketid = @p1 AND htblticket.fromuserid <> htblnotes.userid AND htblnotes.userid NOT IN 
                                                        (SELECT userid FROM htblticketuserrelation WHERE ticketid = @p1)
                                                        AND htblnotes.userid NOT IN (SELECT userid FROM htblagents)",
    DB.NewDBParameter("@p1", Request["id"]));
__w.Write(@"
<p>
    <b>
        ");
__w.Write(LS.Tr.Do("Current users"));
__w.Write(@":</b></p>
<ul style=""margin: 0px;"">
    ");
// The rel value "hdu||" followed by the user id is written on each entry, with class popup.
foreach (DataRow user in dtusers.Rows)
{
__w.Write(@"
        <li style=""padding-top: 3px;"" class=""popup"" rel=""hdu||");
__w.Write(user["userid"]);
__w.Write(@""">
            <span>");
__w.Write(System.Web.HttpUtility.HtmlEncode(user["name"]));
__w.Write(@"</span>
            <br />
            <span style=""color: #888;"">");
__w.Write(System.Web.HttpUtility.HtmlEncode(user["email"]));
__w.Write(@"</span>
        </li>
    ");
}
__w.Write(@"
</ul>
<br />
<p>
    <b>
        ");
// Chooses the plural heading only for two or more users. Zero or one unrecognized user gets the
// singular wording.
__w.Write(dtnewusers.Rows.Count > 1 ? LS.Tr.Do("Add these unrecognized users to the ticket") : LS.Tr.Do("Add this unrecognized user to the ticket"));
__w.Write(@"?</b></p>
<table style=""margin-left: 20px; width: 480px;"">
    <tbody>
        ");
// Each unrecognized user gets a checkbox that starts checked, with the user id in data-uid. The
// hidden cctoadd input after the table is written empty.
foreach (DataRow user in dtnewusers.Rows)
{
__w.Write(@"
        <tr class=""popup"" rel=""hdu||");
__w.Write(user["userid"]);
__w.Write(@""">
            <td valign=""top"">
                <input checked=""checked"" type=""checkbox"" id=""outsideuser");
__w.Write(user["userid"]);
__w.Write(@""" data-uid=""");
__w.Write(user["userid"]);
__w.Write(@""" />
            </td>
            <td valign=""top"">
                <label for=""outsideuser");
__w.Write(user["userid"]);
__w.Write(@""">
                    <span>");
__w.Write(System.Web.HttpUtility.HtmlEncode(user["name"]));
__w.Write(@"</span>
                    <br />
                    <span style=""color: #888;"">");
__w.Write(System.Web.HttpUtility.HtmlEncode(user["email"]));
__w.Write(@"</span>
                </label>
            </td>
        </tr>
        ");
}
__w.Write(@"
    </tbody>
</table>
<input type=""hidden"" id=""cctoadd"" name=""cctoadd"" />
");
            }

        
            /// <summary>
            /// Builds the asset form for a new ticket and binds __Renderaddassetnewticketfrm as its
            /// render delegate. Unlike the other two forms, it sets no method or enctype, only the
            /// ID, class and a size style.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControladdassetnewticketfrm() {
                System.Web.UI.HtmlControls.HtmlForm @__ctrl;
                if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                    @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
                }
                else {
                    @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
                }
                this.addassetnewticketfrm = @__ctrl;
                @__ctrl.ID = "addassetnewticketfrm";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "min-height: 350px; width: 440px;");
                @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderaddassetnewticketfrm));
                return @__ctrl;
            }
}
}
