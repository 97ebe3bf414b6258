/*
 * Serves the HTML fragments for the helpdesk action dialogs, chosen by the "action" request value:
 * a form for saving a custom ticket filter, a form for merging already-selected tickets, and a
 * paged ticket picker used either to merge tickets into one ticket or to pick a ticket for an
 * event. FrameworkInitialize builds three HtmlForm children in a fixed order. Each form has its
 * own render delegate that queries the database and writes its markup directly. On a first
 * (non-postback) request, the page-level render delegate writes inline style and script, then
 * renders at most one of those forms by its child index. The picker's script fetches tickets from
 * HelpdeskActions.aspx 100 per page and keeps hidden fields in step with the user's clicks.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using LS;
    using LS.Controllers.Helpdesk;
    using LS.Models.Helpdesk;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class helpdesk_helpdeskactions2_aspx : global::helpdesk_HelpdeskActions2, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructed instance so the dependency list below is built once per
        /// type instead of on every request.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list shared by all instances; FrameworkInitialize attaches
        /// it to each page instance.
        /// </summary>
        static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public helpdesk_helpdeskactions2_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/helpdesk/HelpdeskActions2.aspx";
            if ((global::ASP.helpdesk_helpdeskactions2_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/helpdesk/HelpdeskActions2.aspx";
                dependencies[1] = "~/helpdesk/HelpdeskActions2.aspx.cs";
                // The wrapped list is stored in static state and is only read afterwards, in
                // FrameworkInitialize.
                global::ASP.helpdesk_helpdeskactions2_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.helpdesk_helpdeskactions2_aspx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlcustomticketsfilterfrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When the runtime has a WebObjectActivator configured, the form is obtained through
            // it so registered services can supply the instance; otherwise it is constructed
            // directly.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.customticketsfilterfrm = @__ctrl;
            @__ctrl.ID = "customticketsfilterfrm";
            @__ctrl.Method = "post";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.Enctype = "multipart/form-data";
            // The form's markup comes entirely from __Rendercustomticketsfilterfrm rather than
            // from parsed child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendercustomticketsfilterfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the filter-save fields: a select of the current user's saved filters (value "0"
        /// meaning none), followed by a required title input. The change handler bound in
        /// __Render__control1 copies the chosen filter's text into the title box, so picking an
        /// existing filter and saving overwrites it.
        /// </summary>
        private void @__Rendercustomticketsfilterfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        ");
            // The user id is passed as a parameter, so only the current user's filters are listed,
            // sorted by title.
            DataTable dt = DB.ExecuteDataset("SELECT filterid, title FROM htblcustomticketfilters WHERE userid = @userId ORDER BY title", DB.NewDBParameter("@userId", LS.User.Current().UserId));
            @__w.Write("\n        <table>\n            <tr>\n                <td>\n                    <label for=\"title\">\n                        ");
            @__w.Write(Tr.Do("Overwrite existing filter"));
            @__w.Write(":</label>\n                </td>\n                <td>\n                    <select id=\"overwritefilter\" name=\"overwritefilter\">\n                        <option value=\"0\">\n                            ");
            @__w.Write(Tr.Do("None"));
            @__w.Write("</option>\n                        ");
            // With no saved filters, the loop adds nothing and the select holds only the "None"
            // option.
            foreach (DataRow dr in dt.Rows) {
                @__w.Write("\n                        <option value=\"");
                @__w.Write(dr["filterid"]);
                @__w.Write("\">");
                // Titles are trimmed before HTML-encoding, so the text later copied into the title
                // box carries no surrounding spaces.
                @__w.Write(HttpUtility.HtmlEncode(dr["title"].ToString().Trim()));
                @__w.Write("</option>\n                        ");
            }
            @__w.Write("\n                    </select>\n                </td>\n            </tr>\n            <tr>\n                <td>\n                    <label for=\"title\">\n                        ");
            @__w.Write(Tr.Do("Title"));
            @__w.Write(":</label>\n                </td>\n                <td>\n                    <input type=\"text\" name=\"title\" id=\"title\" data-testid=\"input-title\" class=\"required\" style=\"width: 309px;\" />\n                </td>\n            </tr>\n        </table>\n    ");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmmergetickets() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmmergetickets = @__ctrl;
            @__ctrl.ID = "frmmergetickets";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderfrmmergetickets));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the parent-ticket chooser for tickets chosen elsewhere and passed in the "ids"
        /// request value. It also writes an optional new-state chooser and a note that the
        /// non-parent tickets are deleted into the parent.
        /// </summary>
        private void @__Renderfrmmergetickets(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n");
            string where = "";
            // "ids" is split on dashes, and each piece must parse as an int. A non-numeric or
            // empty piece (as in "12--40") throws FormatException before any query runs, and a
            // missing "ids" value makes Split run on null and throw.
            foreach (string sp in Request["ids"].Split('-'))
            {
                // The separator goes before every term but the first. For example, "12-40-7"
                // becomes "ticketid = 12 OR ticketid = 40 OR ticketid = 7".
                if (where != "") where += " OR ";
                where = where + "ticketid = " + int.Parse(sp);
            }
            // The ORDER BY sets the option order, so the example above lists tickets 7, 12, 40,
            // and the first option (7) is the default parent.
            DataTable dt = DB.ExecuteDataset("SELECT ticketid, subject FROM htblticket WHERE " + where + " ORDER BY ticketid");
            @__w.Write("\n<table cellpadding=\"2\" style=\"font-family: Arial, Helvetica, sans-serif; font-size: 12px\">\n    <tr>\n        <td>\n            ");
            @__w.Write(Tr.Do("Select parent ticket"));
            @__w.Write(":\n        </td>\n        <td>\n            <select id=\"parentid\" name=\"parentid\" style=\"width: 300px;\">\n                ");
            foreach (DataRow dr in dt.Rows) {
                @__w.Write("\n                    <option value=\"");
                @__w.Write(HttpUtility.HtmlEncode(dr["ticketid"]));
                @__w.Write("\" title=\"#");
                @__w.Write(HttpUtility.HtmlEncode(dr["ticketid"]));
                @__w.Write(" ");
                @__w.Write(HttpUtility.HtmlEncode(dr["subject"]));
                @__w.Write("\">#");
                @__w.Write(HttpUtility.HtmlEncode(dr["ticketid"]));
                @__w.Write(" ");
                @__w.Write(HttpUtility.HtmlEncode(dr["subject"]));
                @__w.Write("</option>\n                ");
            }
            @__w.Write("\n            </select>\n        </td>\n    </tr>\n    ");
            // The state row is written only for users with the CHANGESTATE permission; its "-1"
            // option means the state is left unchanged.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.CHANGESTATE))
            {
                @__w.Write("\n        <tr>\n            <td>\n                ");
                @__w.Write(Tr.Do("New state"));
                @__w.Write(":\n            </td>\n            <td>\n                <select id=\"mergestatus\" name=\"mergestatus\" style=\"width: 300px;\">\n                    <option value=\"-1\">");
                @__w.Write(Tr.Do("Don't change"));
                @__w.Write(" ...</option>\n                    ");
                // Each cached state becomes an option keyed by its integer id and coloured with
                // the state's own colour.
                foreach (KeyValuePair<int, State> state in StateController.GetCachedStates())
                {
                    @__w.Write("\n                        <option value=\"");
                    @__w.Write(state.Key);
                    @__w.Write("\" style=\"color: ");
                    @__w.Write(HttpUtility.HtmlEncode(state.Value.Color));
                    @__w.Write(";\">");
                    @__w.Write(HttpUtility.HtmlEncode(state.Value.GetNameTranslation()));
                    @__w.Write("</option>\n                    ");
                }
                @__w.Write("\n                </select>\n            </td>\n        </tr>\n    ");
            }
            // A notice that every selected ticket except the chosen parent is deleted and merged
            // into it; image paths are prefixed with General.PathPrefix().
            @__w.Write("\n</table>\n<table style=\"background: #ffffd5; padding: 3px; color: #262626; line-height: 20px; border-radius: 3px; margin: 5px;\">\n    <tr>\n        <td valign=\"top\"><img alt=\"\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("images/p2.gif\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"padding-top: 2px;\"/></td>\n        <td valign=\"top\"><p style=\"width: 430px; margin: 0px 0px 0px 5px;\">");
            @__w.Write(Tr.Do("All other selected tickets will be deleted and merged into the parent ticket"));
            @__w.Write(".</p></td>\n    </tr>\n</table>\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlmergefrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.mergefrm = @__ctrl;
            @__ctrl.ID = "mergefrm";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendermergefrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the ticket picker: a filter box, Previous/Next links, a loading overlay and an
        /// empty list that the client script fills. In "merge" mode it also writes a heading naming
        /// the target ticket, a parent select and a state select. The hidden fields at the end
        /// carry the selection.
        /// </summary>
        private void @__Rendermergefrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n");
            string parentName = "";
            DataTable dt = new DataTable();
            if (Request["action"] == "merge")
            {
                // Loads the ticket named by the "id" request value through a parameter. If no such
                // ticket exists, dt.Rows[0] throws, so "merge" mode needs an existing id.
                dt = DB.ExecuteDataset("SELECT ticketid, subject, agentid FROM htblticket WHERE ticketid = @p1", DB.NewDBParameter("@p1", Request["id"]));
                // parentName uses the database's ticket id and subject, while the heading below
                // uses the raw "id" request value with the same subject.
                parentName = "#" + dt.Rows[0]["ticketid"] + ": " + dt.Rows[0]["subject"];
                @__w.Write("\n    <div style=\"margin-bottom: 10px; margin-left: 3px; height: 36px;\">");
                @__w.Write(Tr.Do("Choose the tickets which you want to merge with"));
                @__w.Write("\n        <strong title=\"");
                @__w.Write(HttpUtility.HtmlEncode("#" + Request["id"] + ": " + dt.Rows[0]["subject"]));
                @__w.Write("\">");
                @__w.Write(HttpUtility.HtmlEncode("#" + Request["id"] + ": " + dt.Rows[0]["subject"]));
                @__w.Write("</strong>.\n    </div>\n ");
            }
            @__w.Write("\n<input type=\"text\" autocomplete=\"off\" id=\"mergefilter\" style=\"width: 488px; margin-left: 3px; float: none\" />\n<div style=\"margin-top: 10px;\">\n    <a class=\"prevbtn disabled\" style=\"margin-left: 5px;\">\n        <img alt=\"\" width=\"12\" align=\"middle\" height=\"12\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("css/images/back_enabled.png\"style=\"margin-left: -1px; margin-right: 5px;\"/>&nbsp;");
            @__w.Write(Tr.Do("Previous"));
            @__w.Write("</a>\n    <span style=\"margin-left: 100px;\"></span><a class=\"nextbtn\" style=\"float: right;margin-right: 5px;\">\n        ");
            @__w.Write(Tr.Do("Next"));
            @__w.Write("&nbsp;<img alt=\"\" width=\"12\" align=\"middle\" height=\"12\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("css/images/forward_enabled.png\"style=\"margin-left: -1px; margin-right: 5px;\"/></a>\n    <div id=\"mergeselectloading\" style=\"position: absolute; left: 20px; height: 300px; ");
            // The overlay sits lower in "merge" mode (134px versus 88px) because of the heading
            // div. That div is 36px high with a 10px bottom margin, and 36 + 10 = 46 = 134 − 88.
            if (Request["action"] == "merge") {
                @__w.Write("top: 134px;");
            }
            else {
                @__w.Write("top: 88px;");
            }
            @__w.Write(" width: 500px; background-color: white;\">\n        <img class=\"loadingGif\" alt=\"\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("images/loading.gif\" style=\"float: left; margin-left: 242px; margin-top: 100px;\" />\n    </div>\n</div>\n<ul style=\"border-top: solid 1px #999999; width: 100%; border-bottom: solid 1px #999999;margin-bottom: 0\">\n</ul>\n");
            if (Request["action"] == "merge") {
                @__w.Write("\n    <table style=\"background: #ffffd5; padding: 3px; color: #262626; line-height: 20px; border-radius: 3px; margin: 7px;\">\n        <tr>\n            <td valign=\"top\"><img alt=\"\" src=\"");
                @__w.Write(General.PathPrefix());
                @__w.Write("images/p2.gif\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"padding-top: 2px;\"/></td>\n            <td valign=\"top\"><p style=\"width: 425px; margin: 0px 0px 0px 5px;\">");
                @__w.Write(Tr.Do("All tickets will be deleted and merged into the parent ticket"));
                @__w.Write(".</p></td>\n        </tr>\n    </table>\n    <table>            \n        <tr>\n            <td style=\"padding-left: 7px\">\n                ");
                @__w.Write(Tr.Do("Parent Ticket"));
                // The parent select starts with a single "-1" option that stands for the ticket
                // named by "id"; setTicketIds adds each clicked ticket as another option.
                @__w.Write(":\n            </td>\n            <td>\n                <select id=\"mergeparent\" name=\"mergeparent\" style=\"width: 300px;\">\n                    <option value=\"-1\" title=\"");
                @__w.Write(HttpUtility.HtmlEncode(parentName));
                @__w.Write("\">\n                        ");
                // Names longer than 45 characters are cut to 45 and given "...", so a 60-character
                // name shows as 48 characters while the full text stays in the title tooltip.
                @__w.Write(HttpUtility.HtmlEncode(parentName.Length > 45 ? parentName.Substring(0, 45) + "..." : parentName));
                @__w.Write("</option>\n                </select>\n            </td>\n        </tr>\n        ");
                if (LS.User.Current().IsInRole(LS.Enums.Permission.CHANGESTATE))
                {
                    @__w.Write("\n            <tr>\n                <td style=\"padding-left: 7px\">\n                    ");
                    @__w.Write(Tr.Do("New state"));
                    // This select's id differs from the one in frmmergetickets, but its name is
                    // the same "mergestatus", so both post the chosen state under one field name.
                    @__w.Write(":\n                </td>\n                <td>\n                    <select id=\"Select1\" name=\"mergestatus\" style=\"width: 300px;\">\n                        <option value=\"-1\">");
                    @__w.Write(Tr.Do("Don't change"));
                    @__w.Write(" ...</option>\n                        ");
                    foreach (KeyValuePair<int, State> state in StateController.GetCachedStates())
                    {
                        @__w.Write("\n                            <option value=\"");
                        @__w.Write(HttpUtility.HtmlEncode(state.Key));
                        @__w.Write("\" style=\"color: ");
                        @__w.Write(state.Value.Color);
                        @__w.Write(";\">");
                        @__w.Write(HttpUtility.HtmlEncode(state.Value.GetNameTranslation()));
                        @__w.Write("</option>\n                        ");
                    }
                    @__w.Write("\n                    </select>\n                </td>\n            </tr>\n        ");
                }
                @__w.Write("\n    </table>\n");
            }
            // The "ids" hidden field is filled by setTicketIds with pipe-joined ticket ids. The
            // hidden "parentid" field echoes the HTML-encoded "id" request value.
            @__w.Write("\n<input type=\"hidden\" id=\"ids\" name=\"ids\" />\n<input type=\"hidden\" id=\"Hidden1\" name=\"parentid\" value=\"");
            @__w.Write(HttpUtility.HtmlEncode(Request["id"]));
            @__w.Write("\" />\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.helpdesk_helpdeskactions2_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlcustomticketsfilterfrm();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlfrmmergetickets();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3 = this.@__BuildControlmergefrm();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Page-level renderer: it turns on output buffering and marks the response as uncacheable
        /// (Expires -1 plus no-cache). It then picks the fragment from "action"; a postback matches
        /// no branch and writes nothing here.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.Response.BufferOutput = true;
            this.Response.CacheControl = "no-cache";
            this.Response.Expires = -1;
            // "addcustomfilter" relabels the first button of the surrounding dialog to the
            // translated "Save", JavaScript-encoded because it lands inside a script string. It
            // then renders the filter form.
            if (Request["action"] == "addcustomfilter" && !IsPostBack)
            {
                @__w.Write("\n    <script type=\"text/javascript\">\n        $(document).ready(function() {\n            $('#DialogLoader').parent().find(\".ui-dialog-buttonset\").children().first().find(\".ui-button-text\").text(\"");
                @__w.Write(Tr.Do("Save", Tr.TranslationEncoding.JavaScript));
                // The handler is bound on document, so it is removed before being added again;
                // otherwise each reload of the dialog would stack another handler. Choosing "0"
                // clears the title, and any other filter copies its text into the title.
                @__w.Write("\");\n        });\n        $(document).off('change', '#customticketsfilterfrm #overwritefilter');\n        $(document).on('change', '#customticketsfilterfrm #overwritefilter', function () {\n            if ($(this).val() != '0') $('#customticketsfilterfrm #title').val($(this).find(':selected').text());\n            else $('#customticketsfilterfrm #title').val('');\n        }); \n    </script>\n    ");
                parameterContainer.Controls[0].RenderControl(@__w);
                @__w.Write("\n");
            }
            else if (!IsPostBack && Request["action"] == "mergetickets")
            {
                @__w.Write("\n<style type=\"text/css\">\n    #DialogLoader\n    {\n        overflow: visible !important;\n        height: auto !important;\n        max-height: none !important;\n        max-width: none !important;\n    }\n</style>\n<script>\n    $(document).ready(function () {\n        $('#frmmergetickets #parentid').LSSlimSelect(false, 'width: 300px;');\n        $('#frmmergetickets #mergestatus').LSSlimSelect(false, 'width: 300px;');\n    });\n</script>\n");
                parameterContainer.Controls[1].RenderControl(@__w);
                @__w.Write("\n");
            }
            else if (!IsPostBack)
            {
                // Only "merge" and "selectticketforevent" render the picker; any other action on a
                // first request writes nothing.
                if (Request["action"] == "merge" || Request["action"] == "selectticketforevent") {
                    // The script keeps the current page in popuppage, starting at 1, loads the
                    // first page on ready, and disables the dialog's OK button until at least one
                    // ticket is selected. The two modes address different dialog containers and
                    // button selectors.
                    @__w.Write("\n<style type=\"text/css\">\n    #mergefrm\n    {\n        width: 500px;\n    }\n    #mergefrm ul\n    {\n        list-style: none;\n        padding-left: 0px;\n        width: 100%;\n        height: 300px;\n        overflow-y: auto;\n        overflow-x: hidden;\n        width: 500px;\n    }\n    #mergefrm ul li\n    {\n        padding: 2px;\n        width: 100%;\n        cursor: pointer;\n    }\n    .selectedticket\n    {\n        background-color: #3399FF;\n        color: white;\n    }\n\n    #mergefrm .prevbtn, #mergefrm .nextbtn\n    {\n        color: #0084B4;\n    }\n    #mergefrm .disabled\n    {\n        color: #808080;\n    }\n</style>\n<script type=\"text/javascript\">\n    var popuppage = 1;\n\n    $(document).ready(function () {\n        getTickets();\n        ");
                    if (Request["action"] == "merge") {
                        @__w.Write("\n            $(\"#DialogLoader\").parent().find(\"#dialogOK\").addClass(\"ui-state-disabled\");\n            $(\"#DialogLoader\").parent().find(\"#dialogOK\").prop(\"disabled\", true);\n        ");
                    }
                    else if (Request["action"] == "selectticketforevent") {
                        @__w.Write("\n            $(\".appendDialog\").parent().find(\".dialogOK\").addClass(\"ui-state-disabled\");\n            $(\".appendDialog\").parent().find(\".dialogOK\").prop(\"disabled\", true);\n        ");
                    }
                    @__w.Write("\n    });\n\n    $(document).off('click', '#mergefrm ul li');\n    $(document).on('click', '#mergefrm ul li', function () {\n        ");
                    // Outside "merge" mode, a click first clears every other selection, so at most
                    // one ticket can be selected; in "merge" mode each click toggles its item
                    // independently.
                    if (Request["action"] != "merge") {
                        @__w.Write("\n        $('.selectedticket').removeClass();\n        ");
                    }
                    // setTicketIds rebuilds the state after each click. It drops parent options
                    // for tickets that are no longer selected and adds options for newly selected
                    // ones. It then sorts the options numerically by value, so "-1" stays first,
                    // and restores the chosen parent. Finally it writes the selected ids joined by
                    // "|" in list order, for example "40|7", and enables OK only when that string
                    // is not empty.
                    @__w.Write("\n        if ($(this).hasClass('selectedticket')) $(this).removeClass();  \n        else $(this).addClass('selectedticket');\n        \n        \n        setTicketIds();\n    });\n\n    function setTicketIds() {\n        var ids = '';\n        $('#mergeparent option[value!=\"-1\"]').each(function () {\n            if (!$('#mergefrm ul li[data-id=\"' + $(this).attr('value') + '\"]').hasClass('selectedticket')) {\n                $(this).remove();\n            }\n        });\n        $('#mergefrm ul li.selectedticket').each(function () {\n            if (ids != '') ids += '|';\n            ids += $(this).data('id');\n            if ($('#mergeparent option[value=\"' + $(this).data('id') + '\"]').length == 0) $('#mergeparent').append('<option value=\"' + $(this).data('id') + '\" title=\"' + $(this).html().replace(/\"/g, '&quot;') + '\">' + $(this).html().substring(0, 45) + '</option>');\n        });\n\n        var mergelist = $('#mergeparent option');\n        var mergeselected = $('#mergeparent').val();\n        mergelist.sort(function(a,b){\n            a = a.value;\n            b = b.value;\n            return a-b;\n        });\n        $('#mergeparent').html(mergelist);\n        $('#mergeparent').val(mergeselected);\n\n        $('#ids').val(ids);\n        if (ids === '') {\n            ");
                    if (Request["action"] == "merge") {
                        @__w.Write("\n                $(\"#DialogLoader\").parent().find(\"#dialogOK\").addClass(\"ui-state-disabled\");\n                $(\"#DialogLoader\").parent().find(\"#dialogOK\").prop(\"disabled\", true);\n            ");
                    }
                    else if (Request["action"] == "selectticketforevent") {
                        @__w.Write("\n                   $(\".appendDialog\").parent().find(\".dialogOK\").addClass(\"ui-state-disabled\");\n                   $(\".appendDialog\").parent().find(\".dialogOK\").prop(\"disabled\", true);\n            ");
                    }
                    @__w.Write("\n        }\n        else {\n            ");
                    if (Request["action"] == "merge") {
                        @__w.Write("\n                $(\"#DialogLoader\").parent().find(\"#dialogOK\").removeClass(\"ui-state-disabled\");\n                $(\"#DialogLoader\").parent().find(\"#dialogOK\").prop(\"disabled\", false);\n            ");
                    }
                    else if (Request["action"] == "selectticketforevent") {
                        @__w.Write("\n                   $(\".appendDialog\").parent().find(\".dialogOK\").removeClass(\"ui-state-disabled\");\n                   $(\".appendDialog\").parent().find(\".dialogOK\").prop(\"disabled\", false);\n            ");
                    }
                    @__w.Write("\n        }\n    }\n\n    function getTickets() {\n        ");
                    if (Request["action"] == "merge") {
                        @__w.Write("\n            $(\"#DialogLoader\").parent().find(\"#dialogOK\").addClass(\"ui-state-disabled\");\n            $(\"#DialogLoader\").parent().find(\"#dialogOK\").prop(\"disabled\", true);\n        ");
                    }
                    else if (Request["action"] == "selectticketforevent") {
                        @__w.Write("\n            $(\".appendDialog\").parent().find(\".dialogOK\").addClass(\"ui-state-disabled\");\n            $(\".appendDialog\").parent().find(\".dialogOK\").prop(\"disabled\", true);\n        ");
                    }
                    // getTickets posts the filter text and the current ticket id (as tid) and
                    // expects JSON holding Error, Emsg and AddedRows. When there is no error, Emsg
                    // is used as the total match count, and each AddedRows entry holds an id and a
                    // subject.
                    @__w.Write("\n        $('#mergeselectloading').show();\n        $.post('");
                    @__w.Write(General.PathPrefix());
                    @__w.Write("helpdesk/HelpdeskActions.aspx?action=selectmergeable&page=' + popuppage, { filter: $('#mergefilter').val(), tid: '");
                    @__w.Write(HttpUtility.HtmlEncode(Request["id"]));
                    // The current ticket is left out of the list. Subjects are escaped through a
                    // detached div's text() before being inserted as HTML.
                    @__w.Write("' }, function (data) {\n            data = JSON.parse(data);\n            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n            else {\n                var lis = '';\n                for (var i = 0; i < data.AddedRows.length; i++) {\n                    if ('");
                    @__w.Write(HttpUtility.HtmlEncode(Request["id"]));
                    // Pages hold 100 tickets. For 250 matches, page 2 shows "100 - 200 / 250" with
                    // Next enabled (200 < 250), and page 3 shows "200 - 250 / 250" with Next
                    // disabled. Each reload removes the added parent options. Typing in the filter
                    // waits 500ms after the last keyup, then returns to page 1.
                    @__w.Write("' != data.AddedRows[i][0]) lis += '<li class=\"popup\" rel=\"hdi||' + data.AddedRows[i][0] + '\" data-id=\"' + data.AddedRows[i][0] + '\">#' + data.AddedRows[i][0] + ': ' + $('<div/>').text(data.AddedRows[i][1]).html() + '</li>';\n                }\n                $('#mergefrm ul').html(lis);\n\n                if (popuppage > 1) $('#mergefrm .prevbtn').removeClass('disabled');\n                else $('#mergefrm .prevbtn').addClass('disabled');\n\n                if (popuppage * 100 < data.Emsg) $('#mergefrm .nextbtn').removeClass('disabled');\n                else $('#mergefrm .nextbtn').addClass('disabled');\n\n                $('#mergefrm div span').html(((popuppage - 1) * 100) + ' - ' + ((popuppage * 100) > data.Emsg ? data.Emsg : (popuppage * 100)) + ' / ' + data.Emsg);\n                $('#mergeselectloading').hide();\n\n                $('#mergeparent option[value!=\"-1\"]').remove();\n            }\n        });\n    }\n\n    $(document).off('keyup', '#mergefilter');\n    $(document).on('keyup', '#mergefilter', function () {\n        clearTimeout(window.timeout);\n        window.timeout = setTimeout(function () { popuppage = 1; getTickets(); }, 500);\n    });\n\n    $(document).off('click', '#mergefrm .prevbtn');\n    $(document).on('click', '#mergefrm .prevbtn', function () {\n        if (!$(this).hasClass('disabled')) {\n            popuppage--;\n            getTickets();\n        }\n    });\n\n    $(document).off('click', '#mergefrm .nextbtn');\n    $(document).on('click', '#mergefrm .nextbtn', function () {\n        if (!$(this).hasClass('disabled')) {\n            popuppage++;\n            getTickets();\n        }\n    });\n</script>\n");
                    // Renders the picker form, the third child added by __BuildControlTree.
                    parameterContainer.Controls[2].RenderControl(@__w);
                    @__w.Write("\n");
                }
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.helpdesk_helpdeskactions2_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1148660362;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
