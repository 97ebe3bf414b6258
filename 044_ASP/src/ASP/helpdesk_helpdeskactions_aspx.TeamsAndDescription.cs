/*
 * Renders the inner HTML of several helpdesk action popups and builds the server-side forms that
 * host them. Each __BuildControl method creates an HtmlForm and stores it in the matching page
 * field. It sets the form's id, post method, multipart encoding and styling, then attaches a
 * __Render method as the render delegate, so the form's content is written by that method at
 * render time. The render methods read request values (tid, id, nid, current) and bind them as @p1
 * in SQL text. Names, subjects and ids from the database or request pass through
 * HttpUtility.HtmlEncode before being written with __w. Team and custom-field lists come from the
 * helpdesk controllers' GetClonedCached methods, and the subject history is written only after
 * TicketController.HasTicketAccess passes for the ticket.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using LS;
    using LS.Extensions;
    using LS.Models;
    using Ralvorix.FeatureToggles;
    using LS.Models.Assets;
    using LS.Models.Helpdesk;
    
    
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Writes the change-team popup body in this order: a heading, a ul with one li per team,
        /// an optional subscriber-type table, and two hidden inputs. Each li carries the team's id
        /// in data-tid and its color as an inline style. The li for the ticket's current team gets
        /// the selectedteam class.
        /// </summary>
        private void __RenderfrmChangeteams(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\n<p style=\"margin-top: -10px; font-weight: bold; margin-bottom: 5px;\">");
            
            __w.Write(LS.Tr.Do("Select new ticket team", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("</p>\n");
            
            // Stays 0 unless the ticket given in tid has a team row whose value parses as an int.
            // It is compared against each TeamID below to mark the current team.
            int teamid = 0;

            // With no tid in the request, the query is skipped and teamid remains 0.
            if (Request["tid"] != null) {
                // Any exception from the query, ToString or int.Parse is caught and ignored, so
                // teamid keeps its initial 0 and rendering continues with the team list.
                try {
                    teamid = int.Parse(LS.DB.ExecuteScalar(
                            "SELECT teamid FROM htblticketteam WHERE ticketid = @p1", DB.NewDBParameter(""
                            + "@p1", Request["tid"])).ToString());
                }
                catch {
                }
            }
            
            __w.Write("\n<ul id=\"selectteam\">\n    ");
            
                // Teams are ordered by their name in the current user's language when
                // NameTranslations has that key, and by Name otherwise. The sorted pairs are then
                // rebuilt into a dictionary, and its Values drive the loop.
                foreach (Team team in LS.Controllers.Helpdesk.TeamController.GetClonedCachedTeams().OrderBy
                    (kvp => (kvp.Value.NameTranslations.ContainsKey(LS.User.Current().Lang)) ? kvp.Value.NameTranslations[LS.User.Current().Lang] : kvp.Value.Name).
                    ToDictionary(x => x.Key, x => x.Value).Values) {
            
            __w.Write("\n        <li data-tid=\"");
            
            // data-tid holds the numeric TeamID, which is the value an li exposes for a team
            // choice.
            __w.Write(team.TeamID);
            
            __w.Write("\" style=\"color: ");
            
            __w.Write(team.Color);
            
            __w.Write("\" ");
            
                    // Marks a team only when its id equals teamid. When the lookup above found
                    // nothing, only a team with TeamID 0 would match.
                    if (teamid == team.TeamID) {
            
            __w.Write("class=\"selectedteam\"");
            
                    }
            
            __w.Write(">\n            <span>");
            
            // The visible label uses GetNameTranslation for the current user's language, passed
            // through LS.Strings.UCaseFirst and then HTML-encoded.
            __w.Write(HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(team.GetNameTranslation(LS.User.Current().Lang))));
            
            __w.Write("</span>\n        </li>\n    ");
            
                }
            
            __w.Write("\n</ul>\n<br class=\"clear\"/>\n");
            
                // The subscriber-type table is written only for users with the SetSelfAsSubscriber
                // permission. Without it, the hidden subscr input below keeps its default value of
                // 1.
                if (LS.User.Current().IsInRole(LS.Enums.Permission.SetSelfAsSubscriber)) {
            
            __w.Write("\n<div style=\" margin-top: 7px; margin-bottom: 3px;\">\n    <p style=\"margin-bottom: 5" +
                    "px; margin-top: 0px; font-weight: bold; padding-right: 5px;\">\n       ");
            
            __w.Write(LS.Tr.Do("Set self as subscriber type", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("</p>\n    <table style=\"white-space: nowrap; margin-left: 10px; background-color: l" +
                    "ight-dark(var(--global-white-100), var(--global-dark-50));\">\n        <tr>\n     " +
                    "       <td title=\"");
            
            __w.Write(LS.Tr.Do("Secondary agent", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            // The four rows carry their type in data-type: 1 for secondary agent, 2 for limited to
            // internal notes, 3 for view only, and 0 for don't subscribe. Only the type-1 row gets
            // the blue background, matching subscr's initial value of 1.
            __w.Write("\" data-type=\"1\"  class=\"subscriptionitempop\" style=\"color: var(--global-white-100)" +
                    "; background-color: #39F;\">\n                <img align=\"absbottom\" alt=\"\" src" +
                    "=\"");
            
            // LS.General.PathPrefix() is written in front of each relative images/ path, so every
            // icon in this table gets the same prefix.
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/agent.png\" width=\"16\" height=\"16\" />&nbsp;");
            
            __w.Write(LS.Tr.Do("Secondary agent", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td title=\"");
            
            __w.Write(LS.Tr.Do("Limited to internal notes", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-" +
                    "type=\"2\" class=\"subscriptionitempop\">\n                <img align=\"absbottom\" al" +
                    "t=\"\" src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/note.gif\" width=\"16\" height=\"16\" />&nbsp;");
            
            __w.Write(LS.Tr.Do("Limited to internal notes", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td title=\"");
            
            __w.Write(LS.Tr.Do("Can only view ticket", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-" +
                    "type=\"3\" class=\"subscriptionitempop\">\n                <img align=\"absbottom\" al" +
                    "t=\"\" src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/eye.png\" width=\"16\" height=\"16\" />&nbsp;");
            
            __w.Write(LS.Tr.Do("Can only view ticket", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td title=\"");
            
            __w.Write(LS.Tr.Do("Don\'t subscribe", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\" style=\"color: light-dark(var(--global-dark-100), var(--global-white-100));\" data-" +
                    "type=\"0\" class=\"subscriptionitempop\">\n                <img align=\"absbottom\" al" +
                    "t=\"\" src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/delete16.png\" width=\"16\" height=\"16\" />&nbsp;");
            
            __w.Write(LS.Tr.Do("Don\'t subscribe", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n            </td>\n        </tr>\n    </table>\n</div>\n\n");
            
                }
            
            // teamid is written with no value and subscr starts at 1. Nothing in this method fills
            // teamid, so any team choice must be placed into it on the page after rendering and
            // before posting.
            __w.Write("\n<input type=\"hidden\" id=\"teamid\" name=\"teamid\" />\n<input type=\"hidden\" id=" +
                    "\"subscr\" name=\"subscr\" value=\"1\" />\n");
        }
        
        /// <summary>
        /// Creates the edit-description form and registers it in frmEditDescription. The form posts
        /// as multipart/form-data, uses the frmConfigPopup class, and gets its content from
        /// __RenderfrmEditDescription.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmEditDescription() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When HttpRuntime.WebObjectActivator is configured, it supplies the HtmlForm
            // instance; otherwise the form is created directly with new.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The field is assigned right after creation, so page code reaches this same instance
            // once the properties below are set.
            this.frmEditDescription = @__ctrl;
            @__ctrl.ID = "frmEditDescription";
            @__ctrl.Method = "post";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Enctype = "multipart/form-data";
            // With a render method delegate set, the form's inner markup comes from
            // __RenderfrmEditDescription at render time.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmEditDescription));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes a subject input prefilled with the ticket's current subject. It adds a rich-text
        /// description row unless the ticket type's setting and strdata show there is nothing to
        /// edit. The ticket id is always echoed back in a hidden field for the post.
        /// </summary>
        private void __RenderfrmEditDescription(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\n");
            
            // Reads the subject of the ticket named by the id request value. It is HTML-encoded
            // into the value attribute of the required subject input.
            string subject = LS.DB.ExecuteScalar("SELECT subject FROM htblticket WHERE ticketid = @p1",
                                                    DB.NewDBParameter("@p1", Request["id"])).ToString();
            // Reads initialdescription from the ticket's type by joining htbltickettypes to
            // htblticket on tickettypeid, filtered on the ticket id. The result is kept as a
            // string and compared with "3" below.
            string acceptformatting = LS.DB.ExecuteScalar("SELECT htbltickettypes.initialdescription FROM htbltickettypes LEFT JOIN htblticket ON htbltickettypes.tickettypeid = htblticket.tickettypeid WHERE htblticket.ticketid = @p1",
                                                    DB.NewDBParameter("@p1", Request["id"])).ToString();
            
            __w.Write("\n<table>\n    <tr>\n        <td><label>");
            
            __w.Write(LS.Tr.Do("Subject", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write(":</label></td>\n        <td>\n            <input type=\"text\" value=\"");
            
            __w.Write(HttpUtility.HtmlEncode(subject));
            
            __w.Write("\" id=\"subject\" name=\"subject\" class=\"required\" style=\"width: 894px;\"/>\n        </td>" +
                    "\n    </tr>\n    ");
            
                // The description row is skipped only when all three hold: the type value is "3",
                // strdata has no text left after removing tags and entities, and strdata has no
                // <img. For example, with "3" and strdata "<p>&nbsp;</p>", the regex removes <p>,
                // &nbsp; and </p>, leaving an empty string with no img, so no description row is
                // written.
                if(acceptformatting != "3" || 
                    !string.IsNullOrEmpty(Regex.Replace(strdata, @"<.*?>|&.*?;", string.Empty).Trim()) ||
                    strdata.ToLowerInvariant().Contains("<img")) {
            
            // The inline script calls createCLeditor for the textarea with id text. It passes a
            // width of 890 and a height equal to the window height minus 210, evaluated once the
            // document is ready.
            __w.Write("\n    <script type=\"text/javascript\">\n    $(document).ready(function () {\n   " +
                    "     createCLeditor(\'text\', \'\', \'\', 890, parseInt($(window).height()) - 210);\n  " +
                    "      });\n    </script>\n    <tr>\n        <td valign=\"top\">\n            <la" +
                    "bel for=\"text\">");
            
            __w.Write(LS.Tr.Do("Description", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            // The textarea is marked with data-encode="1", and the hidden textEncoded input
            // written after the table starts out empty.
            __w.Write(":</label>\n        </td>\n        <td>\n            <textarea id=\"text\" data-" +
                    "testid=\"input-text\" name=\"text\" cols=\"110\" rows=\"10\" data-encode=\"1\">");
            
            // strdata is HTML-encoded inside the textarea, so any markup it contains appears as
            // the textarea's text rather than as page elements.
            __w.Write(HttpUtility.HtmlEncode(strdata));
            
            __w.Write("</textarea>\n        </td>\n    </tr>\n    ");
            
                }
            
            __w.Write("\n    \n</table>\n<input type=\"hidden\" id=\"textEncoded\" name=\"textEncoded\" />" +
                    "\n<input type=\"hidden\" id=\"id\" name=\"id\" value=\"");
            
            // Echoes the requested ticket id, HTML-encoded, in the hidden id input, so the posted
            // form names the same ticket that was read above.
            __w.Write(HttpUtility.HtmlEncode(Request["id"]));
            
            __w.Write("\" />\n");
        }
        
        /// <summary>
        /// Creates the subject-history form, stores it in editsubjecthistoryfrm, and points its
        /// rendering at __Rendereditsubjecthistoryfrm. It also applies a max-width of 1165px and a
        /// min-width of 102% as an inline style.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControleditsubjecthistoryfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // Same instance selection as the other builders: the WebObjectActivator when set,
            // otherwise a new HtmlForm.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.editsubjecthistoryfrm = @__ctrl;
            @__ctrl.ID = "editsubjecthistoryfrm";
            @__ctrl.Method = "post";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["style"] = "max-width:1165px; min-width:102%;";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendereditsubjecthistoryfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Lists each recorded subject change of a ticket with who made it, when, and the before
        /// and after subject. It needs two queries: the stored old subjects in time order, and the
        /// ticket's present subject.
        /// </summary>
        private void __Rendereditsubjecthistoryfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\n\n    \n   ");
            
            // Each row pairs a stored subject from htbloldticketsubjects with the user who changed
            // it, joined on userid. Rows are ordered by changed ascending, so index i+1 is always
            // the change that followed i.
            DataTable changedsubject = DB.ExecuteDataset("SELECT htblusers.userid, htblusers.name, " +
                                        "htblusers.username, htblusers.userdomain, htbloldticketsubject" +
                                        "s.subject, htbloldticketsubjects.changed\n                     " +
                                        "                       FROM htbloldticketsubjects INNER JOIN " +
                                        "htblusers ON htbloldticketsubjects.userid = htblusers.userid\n" +
                                        "                                            WHERE htbloldticket" +
                                        "subjects.ticketid = @p1 ORDER BY htbloldticketsubjects.changed" +
                                        " ASC", DB.NewDBParameter("@p1", Request["id"]));
            // Supplies the present subject, used as the after-text of the newest change, and the
            // ticketid passed to the access check. It joins htblusers on the ticket's fromuserid.
            DataTable currentsubject = DB.ExecuteDataset("SELECT htblticket.subject, htblusers.name, h" +
                                        "tblusers.username, htblusers.userdomain,htblticket.ticketid FR" +
                                        "OM htblticket INNER JOIN\n                                   " +
                                        "                 htblusers ON htblusers.userid = htblticket.fr" +
                                        "omuserid WHERE htblticket.ticketid = @p1", DB.NewDBParameter("@" +
                                            "p1", Request["id"]));
            
            // Requires a ticket row for the id, and a ticketid value that unboxes to int. When
            // HasTicketAccess returns false, nothing beyond the leading whitespace is written.
            if (LS.Controllers.Helpdesk.TicketController.HasTicketAccess((int)(currentsubject.Rows[0]["tic" +
                        "ketid"])))
            {
                // With no stored changes, a single message is written and the method returns
                // before the loop.
                if (changedsubject.Rows.Count == 0)
                {
                    
            __w.Write("<p style=\"float: left;\">\n    ");
            
                    __w.Write(Tr.Do("This subject has not been altered", ((Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write(".</p>\n");
            
                    return;
                }
                else
                {
                    // Each pass writes one block per change, reading the before and after text
                    // from neighbouring rows. For three changes A, B and C with current subject D,
                    // the blocks show A→B, B→C and C→D.
                    for (int i = 0; i < changedsubject.Rows.Count; i++)
                    {
            
            __w.Write("\n        <div class=\"stippel\" style=\"float: left; padding-bottom: 10px;\">\n     " +
                    "       <p style=\"float: left; font-weight: bold; margin-bottom: 10px;\">\n      " +
                    "          <img alt=\"\" src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/user_edit.gif\" align=\"absbottom\" width=\"16\"\n                    height=\"1" +
                    "6\" />&nbsp;");
            
            __w.Write(LS.Tr.Do("Change", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n                ");
            
            // Shows the change's position as i+1 over the total, for example 2/3 for the second of
            // three changes.
            __w.Write(HttpUtility.HtmlEncode((i + 1)));
            
            __w.Write("/");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows.Count));
            
            __w.Write("\n                ");
            
            __w.Write(LS.Tr.Do("by", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n                ");
            
                        // Only admins get a link to the changing user's user.aspx page; everyone
                        // else gets a span carrying the user id in rel="hdu||id".
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.Admin))
                        {
                            // A row whose userdomain is ".." and username is "Unauthenticated"
                            // falls through to the span form even for admins.
                            if (!(changedsubject.Rows[i]["userdomain"].ToString() == ".." && changedsubject.Rows[i]["username"].ToString() == "Unauthenticated"))
                            {
            
            // The rel attribute combines the literal u with the domain and username, separated by
            // ||, each HTML-encoded.
            __w.Write("\n                <a class=\"popup\" rel=\"u||");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["userdomain"]));
            
            __w.Write("||");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["username"]));
            
            __w.Write("\"\n                    href=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("user.aspx?username=");
            
            // Query values are URL-encoded first and then HTML-encoded for the href attribute. For
            // example, "j doe" becomes "j+doe" before the attribute encoding.
            __w.Write(HttpUtility.HtmlEncode(HttpUtility.UrlEncode(changedsubject.Rows[i]["username"].ToString())));
            
            __w.Write("&userdomain=");
            
            __w.Write(HttpUtility.HtmlEncode(HttpUtility.UrlEncode(changedsubject.Rows[i]["userdomain"].ToString())));
            
            __w.Write("\">\n                    ");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["name"]));
            
            __w.Write("</a>\n                ");
            
                            }
                            else
                            {
            
            __w.Write("\n                <span class=\"popup\" rel=\"hdu||");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["userid"]));
            
            __w.Write("\" href=\"#\">\n                    ");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["name"]));
            
            __w.Write("</span>\n                ");
            
                            }
                        }
                        else
                        {
            
            __w.Write("\n                <span class=\"popup\" rel=\"hdu||");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["userid"]));
            
            __w.Write("\" href=\"#\">\n                    ");
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["name"]));
            
            __w.Write("</span>\n                ");
            
                        }
            
            __w.Write(LS.Tr.Do("on", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("\n                ");
            
            // The changed column must hold a DateTime. It is formatted with the current user's
            // DateTimeFormat pattern under the invariant culture, so month and day names do not
            // follow the server culture.
            __w.Write(HttpUtility.HtmlEncode(((System.DateTime)(changedsubject.Rows[i]["changed"])).ToString(LS.User.Current().DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture)));
            
            __w.Write("\n            </p>\n            <br class=\"clear\" />\n            <div>\n " +
                    "           <span style=\"font-style: italic;color: gray;\">Original</span>\n       " +
                    "         <div style=\"padding: 3px;margin: 15px;overflow-x: auto;max-width: 900px\">" +
                    "\n                    ");
            
            // The row's own stored subject is the before-text of this change.
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i]["subject"]));
            
            __w.Write("\n                </div>\n                <br />\n                <span styl" +
                    "e=\"font-style: italic;color: gray;\">Changed</span>\n                <div style=\"" +
                    "padding: 3px; margin: 15px;overflow-x: auto;max-width: 900px\">\n            \n     " +
                    "               ");
            
                            // The newest change has no later row, so its after-text is the
                            // ticket's present subject; earlier changes use the next row's stored
                            // subject.
                            if (i == changedsubject.Rows.Count - 1)
                            {
            
            __w.Write(HttpUtility.HtmlEncode(currentsubject.Rows[0]["subject"]));
            
            __w.Write("\n                    ");
            
                            }
                            else
                            {
            
            __w.Write(HttpUtility.HtmlEncode(changedsubject.Rows[i + 1]["subject"]));
            
            __w.Write("\n                    ");
            
                            }
            
            __w.Write("\n                </div>\n            </div>\n        </div>\n        <br />" +
                    "\n        <br class=\"clear\" />\n    ");
            
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates the time-worked form, stores it in settimeworkedfrm, and attaches
        /// __Rendersettimeworkedfrm as its render delegate. It uses the frmConfigPopup class with
        /// position: relative.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlsettimeworkedfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.settimeworkedfrm = @__ctrl;
            @__ctrl.ID = "settimeworkedfrm";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Attributes["style"] = "position: relative;";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendersettimeworkedfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the time-worked editor for the note given by nid. The stored value is split into
        /// days, hours and minutes inputs, and remove or replace radios are added when time is
        /// already recorded.
        /// </summary>
        private void __Rendersettimeworkedfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\n        ");
            
            // Requires a note row for nid. The first column of the first row is read as text and
            // parsed below.
            string currenttimeworked = DB.ExecuteDataset("SELECT timeworked FROM htblnotes WHERE noteid = @p1",
                DB.NewDBParameter("@p1", Request["nid"])).Rows[0][0].ToString();
            // Despite its name, days holds the stored timeworked number, which the arithmetic
            // below treats as a count of minutes.
            double days = 0;
            
            __w.Write("\n        <table style=\"white-space: nowrap; table-layout: fixed;\">\n            ");
            
                // A value that parses to more than 0 gets two radios: remove1 to clear the time
                // and remove2 to set new time, with remove2 checked. A failed parse leaves days at
                // 0, as does an empty or zero value, and those get a single Time worked label
                // instead.
                if (double.TryParse(currenttimeworked, out days) && days > 0)
                {
                    
            __w.Write("\n                <tr>\n                    <td><input type=\"radio\" name=\"remo" +
                    "ve\" id=\"remove1\" value=\"remove1\" style=\"margin-top: 0px;\"/></td>\n             " +
                    "       <td><label for=\"remove1\">");
            
            __w.Write(LS.Tr.Do("Remove time worked", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("</label></td>\n                    <td>&nbsp;</td>\n                </tr>\n     " +
                    "           <tr style=\"height: 35px;\">\n                    <td><input type=\"rad" +
                    "io\" name=\"remove\" id=\"remove2\" value=\"remove2\" style=\"margin-top: 0px;\" checked" +
                    "=\"checked\"/></td>\n                    <td><label for=\"remove2\">");
            
            __w.Write(LS.Tr.Do("New time worked", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write(":</label></td>\n            ");
            
                }
                else
                {
            
            __w.Write("\n                <tr>\n                    <td><label>");
            
            __w.Write(LS.Tr.Do("Time worked", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write(":</label></td> \n            ");
            
                }
            
            // Splits the minute count into whole days, hours and minutes. For 1590: d =
            // floor(1590/1440) = 1, h = floor(26.5) − 24 = 2, and min = 1590 − 120 − 1440 = 30.
            int d = (int)Math.Floor(days / 60d / 24d);
            int h = (int)(Math.Floor(days / 60d) - d * 24);
            int min = (int)(days - (h * 60) - (d * 24 * 60));
            
            
            __w.Write("\n                        <td>\n                        <table id=\"edittimewor" +
                    "ked\">\n                            <tr>\n                                <td><inp" +
                    "ut type=\"text\" class=\"number required\" id=\"days\" name=\"days\" style=\"width: 50px" +
                    "; height: 24px;\" value=\"");
            
            __w.Write(d);
            
            __w.Write("\"/></td>\n                                <td>");
            
            __w.Write(LS.Tr.Do("days", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("</td>\n                                <td><input type=\"text\" class=\"number require" +
                    "d\" id=\"hours\" name=\"hours\" style=\"width: 50px; height: 24px;\" value=\"");
            
            // When no time is recorded (days is 0), the hours box starts at 1 instead of 0, while
            // the days and minutes boxes show 0.
            __w.Write((days == 0 ? 1 : h));
            
            __w.Write("\"/></td>\n                                <td>");
            
            __w.Write(LS.Tr.Do("hours", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("</td>\n                                <td><input type=\"text\" class=\"number req" +
                    "uired\" id=\"minutes\" name=\"minutes\" style=\"width: 50px; height: 24px;\" value=\"");
            
            // min keeps what is left after whole days and hours; a fractional stored value loses
            // its fraction in the int cast.
            __w.Write(min);
            
            __w.Write("\"/></td>\n                                <td>");
            
            __w.Write(LS.Tr.Do("minutes", ((LS.Tr.TranslationEncoding)(1)), new object[0]));
            
            __w.Write("</td>\n                            </tr>\n                        </table>\n  " +
                    "                  </td>\n                </tr>\n                \n        " +
                    "</table>\n    ");
        }
        
        /// <summary>
        /// Creates the custom-field chooser form, stores it in selectcustomfieldsfrm, and renders
        /// it through __Renderselectcustomfieldsfrm with the frmConfigPopup class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlselectcustomfieldsfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.selectcustomfieldsfrm = @__ctrl;
            @__ctrl.ID = "selectcustomfieldsfrm";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Attributes["style"] = "position: relative;";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderselectcustomfieldsfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the field chooser. Two lists hold the built-in ticket fields and custom fields
        /// not yet shown, and a third list holds the fields currently shown, in order. The current
        /// request value supplies the starting selection.
        /// </summary>
        private void __Renderselectcustomfieldsfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            __w.Write("\n        ");
            
            // The current value is a pipe-separated list where each entry is a type digit followed
            // by a number: 1 for a FilterType value and 2 for a custom field id. For example,
            // "15|27" means FilterType 5 and custom field 7. Empty entries are dropped.
            List<string> listshownfields = Request["current"].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
            // Custom fields are keyed by int. These keys are looked up below from the number after
            // the leading 2.
            Dictionary<int, HDCustomField> hdcustomfields = LS.Controllers.Helpdesk.HDCustomFieldController.GetClonedCachedCustomFields();
            
            __w.Write("\n        <table border=\"0\" cellspacing=\"0\" cellpadding=\"10\" style=\"border-right: 1" +
                    "px dotted #E1E1E1;\">\n            <tr>\n                <td valign=\"top\">\n     " +
                    "               <table>\n                        <tr>\n                            <" +
                    "td>\n                                <strong><img src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/layout.png\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /> ");
            
            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Available ticket fields", ((LS.Tr.TranslationEncoding)(1)), new object[0])));
            
            __w.Write("</strong>\n                            </td>\n                        </tr>\n  " +
                    "                      <tr>\n                            <td>\n                   " +
                    "             <select name=\"ticketfieldslist\" id=\"ticketfieldslist\" size=\"11\" mult" +
                    "iple=\"multiple\">\n                                    ");
            
                        // Built-in fields are ordered by the text LS.Tr.Do returns for each enum
                        // description, which is also the text written into each option.
                        foreach (var field in Enum.GetValues(typeof(LS.Enums.FilterType)).Cast<LS.Enums.FilterType>().OrderBy(x => LS.Tr.Do(x.GetDescription(), ((LS.Tr.TranslationEncoding)(1)), new object[0])).ToList())
                        {
                            // UpdatedBy and UpdatedOn are never offered, and a field already in
                            // current as "1" plus its int value is left out of this list.
                            if (field != LS.Enums.FilterType.UpdatedBy && field != LS.Enums.FilterType.UpdatedOn && !listshownfields.Contains("1" + ((int)field).ToString()))
                            {
            
            __w.Write("\n                                        <option rel=\"1\" value=\"");
            
            // The option value is the enum's int value, and rel="1" marks it as a built-in field,
            // matching the 1 prefix used in current.
            __w.Write((int)field);
            
            __w.Write("\">");
            
            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do(field.GetDescription(), ((LS.Tr.TranslationEncoding)(1)), new object[0])));
            
            __w.Write("</option>\n                                    ");
            
                            }
                        }
            
            __w.Write("\n                                </select>\n                            </td>" +
                    "\n                        </tr>\n                        <tr>\n                " +
                    "            <td>\n                                <strong style=\"margin-top: 5px;" +
                    "\"><img src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/customfields.png\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /" +
                    "> ");
            
            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Available custom fields", ((LS.Tr.TranslationEncoding)(1)), new object[0])));
            
            __w.Write("</strong>\n                            </td>\n                        </tr>\n    " +
                    "                    <tr>\n                            <td>\n                   " +
                    "             <select name=\"customfieldslist\" id=\"customfieldslist\" size=\"11\" mult" +
                    "iple=\"multiple\">\n                                    ");
            
                        // Lists the custom fields that do not appear in current as "2" plus their
                        // id, in the dictionary's enumeration order, with rel="2" marking them as
                        // custom fields.
                        foreach (var field in hdcustomfields)
                        {
                            if (!listshownfields.Contains("2" + field.Value.HDCustomFieldID.ToString()))
                            {
            
            __w.Write("\n                                        <option rel=\"2\" value=\"");
            
            __w.Write(HttpUtility.HtmlEncode(field.Value.HDCustomFieldID));
            
            __w.Write("\" title=\"");
            
            // The title and the visible text both use the field's name in the current user's
            // language.
            __w.Write(HttpUtility.HtmlEncode(field.Value.GetNameTranslation(LS.User.Current().Lang)));
            
            __w.Write("\">");
            
            __w.Write(HttpUtility.HtmlEncode(field.Value.GetNameTranslation(LS.User.Current().Lang)));
            
            __w.Write("</option>\n                                    ");
            
                            }
                        }
            
            __w.Write("\n                                </select>\n                            </td>" +
                    "\n                        </tr>\n                        <tr>\n                 " +
                    "           <td>\n                                \n                            </t" +
                    "d>\n                        </tr>\n                    </table>\n                " +
                    "</td>\n                <td>\n                    <a href=\"#\" class=\"btn\" id=\"ad" +
                    "dcf\">&#9658;</a><br />\n                    <br />\n                    <a href=" +
                    "\"#\" class=\"btn\" id=\"remcf\">&#9668;</a>\n                </td>\n                <" +
                    "td valign=\"top\">\n                    <table>\n                        <tr>\n   " +
                    "                         <td>\n                                <strong><img src=\"" +
                    "");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/layout.png\" width=\"8\" height=\"16\" hspace=\"1\" align=\"absbottom\" /><img s" +
                    "rc=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/customfields.png\" width=\"8\" height=\"16\" hspace=\"1\" align=\"absbottom\" />" +
                    " ");
            
            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Shown fields", ((LS.Tr.TranslationEncoding)(1)), new object[0])));
            
            __w.Write("</strong>\n                            </td>\n                        </tr>\n  " +
                    "                      <tr>\n                            <td>\n                   " +
                    "             <select name=\"customfieldsshown\" id=\"customfieldsshown\" size=\"24\" mu" +
                    "ltiple=\"multiple\">\n                                    ");
            
                        // Rebuilds the shown list in the same order as current. Entries whose
                        // first character is neither 1 nor 2 are skipped. The text after the first
                        // character must parse as an int, or Int32.Parse throws.
                        foreach (string shownfield in listshownfields)
                        {
                            // The ContainsKey check runs only for entries starting with 2, so a
                            // custom field id that is no longer in the cached fields is left out
                            // of the shown list.
                            if (shownfield[0] == '2' && hdcustomfields.ContainsKey(Int32.Parse(shownfield.Substring(1))))
                            {
            
            __w.Write("\n                                            <option rel=\"2\" value=\"");
            
            __w.Write(HttpUtility.HtmlEncode(hdcustomfields[Int32.Parse(shownfield.Substring(1))].HDCustomFieldID));
            
            __w.Write("\" title=\"");
            
            __w.Write(HttpUtility.HtmlEncode(hdcustomfields[Int32.Parse(shownfield.Substring(1))].GetNameTranslation(LS.User.Current().Lang)));
            
            __w.Write("\">");
            
            // The visible text here comes from the parameterless GetNameTranslation overload,
            // while the title above uses the current user's language.
            __w.Write(HttpUtility.HtmlEncode(hdcustomfields[Int32.Parse(shownfield.Substring(1))].GetNameTranslation()));
            
            __w.Write("</option>\n                                        ");
            
                            }
                            else if (shownfield[0] == '1')
                            {
            
            // Built-in entries are cast straight to FilterType to look up their description, with
            // no check against the enum's defined values.
            __w.Write("\n                                            <option rel=\"1\" value=\"");
            
            __w.Write(HttpUtility.HtmlEncode(Int32.Parse(shownfield.Substring(1))));
            
            __w.Write("\">");
            
            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do(((LS.Enums.FilterType)Int32.Parse(shownfield.Substring(1))).GetDescription(), ((LS.Tr.TranslationEncoding)(1)), new object[0])));
            
            __w.Write("</option>\n                                        ");
            
                            }
                        }
                    
            
            __w.Write("\n                                </select>\n                            </td>" +
                    "\n                        </tr>\n                    </table>\n                " +
                    "</td>\n            </tr>\n            <tr>\n                <td>&nbsp;</td>\n" +
                    "                <td>&nbsp;</td>\n                <td align=\"center\">\n              " +
                    "      <a href=\"\" id=\"btn-up\" class=\"btn\">&#9650;</a>\n                    &nbsp;" +
                    "\n                    <a href=\"\" id=\"btn-down\" class=\"btn\">&#9660;</a>\n      " +
                    "          </td>\n            </tr>\n        </table>\n        <input type=\"hi" +
                    "dden\" id=\"selectedcustomfields\" name=\"selectedcustomfields\" value=\"");
            
            // The hidden selectedcustomfields starts out with the unchanged current value, in the
            // same pipe-separated format, so posting without changes sends back the original
            // selection.
            __w.Write(HttpUtility.HtmlEncode(Request["current"]));
            
            __w.Write("\"/>\n    ");
        }
        
        /// <summary>
        /// Creates the change-template-text form, stores it in frmchangetemplatetext, and attaches
        /// __Renderfrmchangetemplatetext as its render delegate. It posts as multipart/form-data
        /// with the frmConfigPopup class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmchangetemplatetext() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                // As in the other builders, the activator's instance is used when
                // HttpRuntime.WebObjectActivator is set, and a new HtmlForm is created otherwise.
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmchangetemplatetext = @__ctrl;
            @__ctrl.ID = "frmchangetemplatetext";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmchangetemplatetext));
            return @__ctrl;
        }
    }
}
