/*
 * Builds the HTML forms of a helpdesk email template settings page: a blank form for adding a
 * template, a prefilled form for editing one, a subject and text form, and a rule form. Each build
 * method gets an HtmlForm, stores it in the page's field, sets it to post as multipart/form-data
 * and attaches a render delegate. ASP.NET later calls that delegate to write the markup inside the
 * form tags. The edit render methods read the template id from Request["id"] and query the
 * database through DB each time they render, so the form always shows the stored values.
 */
using System;
using System.Web;
using LS;

namespace ASP {
    
    
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx : global::configuration_HelpdeskEmail_HelpdeskEmailActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Creates the add-template form and wires __Renderaddtemplatefrm as its content writer.
        /// DebuggerNonUserCode makes the debugger step over this setup code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControladdtemplatefrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When the application has registered a WebObjectActivator, the form instance comes
            // from it so a container can supply it; otherwise the default constructor is used.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field is set before configuration, so code using addtemplatefrm works on
            // the same instance that gets rendered.
            this.addtemplatefrm = @__ctrl;
            @__ctrl.ID = "addtemplatefrm";
            @__ctrl.Method = "post";
            // Multipart encoding lets the post carry file parts as well as the plain fields
            // written by the render method.
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 940px;");
            // With a render delegate set, the form writes its inner HTML through
            // __Renderaddtemplatefrm instead of rendering a child control collection.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderaddtemplatefrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes an empty template: a required name box, Enabled and Add note history checkboxes
        /// that start checked, the reply type list, empty state, type and priority tables, a text
        /// area, tag links and hidden inputs with no values.
        /// </summary>
        private void __Renderaddtemplatefrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(" \n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;font-size:" +
                    "12px;\">\n            <tr>\n                <td>Name:</td>\n                <td>" +
                    "<input type=\"text\" id=\"name\" name=\"name\" style=\"width: 650px;\" class=\"requ" +
                    "ired\"/></td>\n            </tr>\n            <tr><td>&nbsp;</td><td>&nbsp;</td></" +
                    "tr>\n            <tr>\n                <td>&nbsp;</td>\n                <td>" +
                    "\n                    <table>\n                        <tr>\n                " +
                    "            <td><input type=\"checkbox\" id=\"enabled\" name=\"enabled\" checked=\"chec" +
                    "ked\" style=\"margin-left: -2px;\"/></td>\n                            <td><label" +
                    " for=\"enabled\">Enabled</label></td>\n                        </tr>\n            " +
                    "        </table>\n                </td>\n            </tr>\n            <tr>" +
                    "\n                <td>&nbsp;</td>\n                <td>\n                    " +
                    "<table>\n                        <tr>\n                            <td><input typ" +
                    "e=\"checkbox\" id=\"addnotehistory\" name=\"addnotehistory\" checked=\"checked\" style=\"m" +
                    "argin-left: -2px;\"/></td>\n                            <td><label for=\"addnoteh" +
                    "istory\">Add note history</label></td>\n                        </tr>\n            " +
                    "        </table>\n                </td>\n            </tr>\n            <tr>\n" +
                    "                <td>Auto-reply options:</td>\n                <td>\n           " +
                    "         <select id=\"autoreplyoptions\" name=\"autoreplyoptions\" style=\"width: auto;\">\n" +
                    "                        ");
            
            // Enum.GetValues returns the ReplyType members in order of their underlying values,
            // and every member except NONE becomes an option. For example, a member whose value is
            // 2 is written as an option with value 2 and its description as the label.
            foreach (LS.Enums.ReplyType y in Enum.GetValues(typeof(LS.Enums.ReplyType))) {
                if (y != LS.Enums.ReplyType.NONE) {
                    __w.Write("\n                            <option value=\"");
                    // The option value is the integer behind the member, so the posted
                    // autoreplyoptions field carries that number and not the member name.
                    __w.Write((int)y);
                    __w.Write("\" >");
                    // The visible label comes from LS.Extensions.EnumExtension.GetDescription for
                    // the member.
                    __w.Write(LS.Extensions.EnumExtension.GetDescription<LS.Enums.ReplyType>(y));
                    __w.Write("</option>\n                        ");
                }
            }
            
            // The info image is written with display: none, so it stays hidden until something on
            // the page changes its style.
            __w.Write("\n                    </select>\n                    <img align=\"absmiddle\" cla" +
                    "ss=\"infoImageBalloon2\" id=\"autoreplyinfo\" style=\"cursor: help; margin-top: 2px; marg" +
                    "in-left: 5px;display: none\" src=\"");
            // The prefix from LS.General.PathPrefix() goes in front of the relative path
            // images/unknown16.png to build the image source.
            __w.Write(LS.General.PathPrefix());
            // The hidden subject field and the empty shown types, states and priorities inputs
            // give the add form the same posted field names that the edit form fills in.
            __w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1State change will not be trigger" +
                    "ed when changing the state while sending a note.\"/>\n                    <span" +
                    " id=\"templateoptionserr\" class=\"rred\" style=\"display: none; margin-left: 5px;\">All" +
                    " states and types have been used for this auto-reply option.</span> \n           " +
                    "     </td>\n            </tr>\n        </table>\n        <table class=\"autoclos" +
                    "eMainTbl\" id=\"templateoptions\" cellpadding=\"2\">\n            <tr>\n                <" +
                    "td valign=\"top\">Ticket states:</td>\n                <td valign=\"top\" class=\"template" +
                    "optionstypes\">Ticket types:</td>\n                <td valign=\"top\" class=\"templateop" +
                    "tionslists\">Ticket priorities:</td>\n            </tr>\n            <tr>\n       " +
                    "         <td valign=\"top\"><table class=\"autocloseTbl\" id=\"tstates\"></table></td>\n " +
                    "               <td valign=\"top\" class=\"templateoptionstypes\">\n                  " +
                    "  <table class=\"autocloseTbl\" id=\"ttypes\"></table>\n                    <span id=" +
                    "\"templateoptionstypeserr\" class=\"rred\" style=\"display: none; margin-left: 5px;\">All ty" +
                    "pes have been used for this auto-reply option and state combination.</span>\n     " +
                    "           </td>\n                <td valign=\"top\"  class=\"templateoptionslists\"" +
                    "><table class=\"autocloseTbl\" id=\"tpriorities\"></table></td>\n            </tr>\n  " +
                    "          <tr>\n                <td><a class=\"btn\" id=\"selectallstates\" style=\"margi" +
                    "n-left: 10px;\" rel=\"1\">Select all available states</a></td>\n                <td " +
                    "class=\"templateoptionstypes\"><a class=\"btn\" id=\"selectalltypes\" style=\"margin-left:" +
                    " 10px;\" rel=\"1\">Select all available types</a></td>\n                <td class=\"templa" +
                    "teoptionslists\"><a class=\"btn\" id=\"selectallpriorities\" style=\"margin-left: 10px;\" r" +
                    "el=\"1\">Select all available priorities</a></td>\n            </tr>\n        </tabl" +
                    "e>\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;f" +
                    "ont-size:12px\">\n            <tr>\n                <td style=\"vertical-align: top;" +
                    "\">Text:</td>\n                <td><textarea rows=\"30\" cols=\"50\" style=\"height: 100" +
                    "px;\" id=\"templatetext\" name=\"templatetext\" data-encode=\"1\"></textarea></td>\n      " +
                    "      </tr>\n            <tr>\n                <td>Tags:</td>\n                <td>" +
                    "\n                    <div>\n                        <div id=\"tagbtns\">\n              " +
                    "              <ul style=\"padding: 0px; list-style: none; margin: 0px;\">\n             " +
                    "                   <li><a class=\"addtag\" href=\"#\">[useremail]</a></li>\n            " +
                    "                    <li><a class=\"addtag\" href=\"#\">[userid]</a></li>\n             " +
                    "                   <li><a class=\"addtag\" href=\"#\">[username]</a></li>\n            " +
                    "                    <li><a class=\"addtag\" href=\"#\">[ticketid]</a></li>\n           " +
                    "                     <li><a class=\"addtag\" href=\"#\">[subject]</a></li>\n          " +
                    "                      <li><a class=\"addtag\" href=\"#\">[state]</a></li>\n            " +
                    "                    <li><a class=\"addtag\" href=\"#\">[tickettype]</a></li>\n         " +
                    "                       <li><a class=\"addtag\" href=\"#\">[agentemail]</a></li>\n        " +
                    "                        <li><a class=\"addtag\" href=\"#\">[agentid]</a></li>\n           " +
                    "                     <li><a class=\"addtag\" href=\"#\">[agentname]</a></li>\n          " +
                    "                      <li><a class=\"addtag\" href=\"#\">[updateremail]</a></li>\n       " +
                    "                         <li><a class=\"addtag\" href=\"#\">[updaterid]</a></li>\n         " +
                    "                       <li style=\"margin-right: 0px;\"><a class=\"addtag\" href=\"#\">[upd" +
                    "atername]</a></li>\n                            </ul>\n                        </div>" +
                    "\n                    </div>\n                </td>\n            </tr>  \n        <" +
                    "/table>\n        <input type=\"hidden\" id=\"templatetextEncoded\" name=\"templatetextEnco" +
                    "ded\"/>\n        <input type=\"text\" id=\"subject\" name=\"subject\" style=\"display: none" +
                    ";\"/>\n        <input type=\"hidden\" id=\"showntypes\" name=\"showntypes\"/>\n        <i" +
                    "nput type=\"hidden\" id=\"shownstates\" name=\"shownstates\"/>\n        <input type=\"hidde" +
                    "n\" id=\"shownpriorities\" name=\"shownpriorities\"/>\n    ");
        }

        /// <summary>
        /// Creates the edit-template form the same way as the add form, but wires
        /// __Renderfrmchangetemplatetext, which loads the template named by Request["id"].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmchangetemplatetext() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // Same choice as in the add form: use the registered activator when present, otherwise
            // construct directly.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // Assigned before ID, method and attributes are set, so the field and the rendered
            // form are one object.
            this.frmchangetemplatetext = @__ctrl;
            @__ctrl.ID = "frmchangetemplatetext";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 940px;");
            // The delegate runs at render time, so the database queries in
            // __Renderfrmchangetemplatetext run during rendering and not when the form is built.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmchangetemplatetext));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the edit form prefilled from the database. It also rewrites inline image
        /// references in the template text and writes the linked types, states and priorities as
        /// comma-separated lists.
        /// </summary>
        private void __Renderfrmchangetemplatetext(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(" \n        ");
            
            // The two LEFT OUTER JOINs return one row per linked ticket type, or a single row with
            // null type columns when no type is linked. The template columns repeat on every row,
            // which is why later code reads them from row 0 only.
            System.Data.DataTable templatedetails = DB.ExecuteDataset(@"SELECT htblemailtemplates.templateid, htblemailtemplates.name, htblemailtemplates.text, htblemailtemplates.replytype,
                                                htbltickettypes.tickettypeid, htbltickettypes.typename, htblemailtemplates.addnotehistory, htblemailtemplates.addnotehistory,
                                                htbltickettypes.icon, htblemailtemplates.enabled FROM htblemailtemplates LEFT OUTER JOIN
                                                htblemailtemplatestickettypes ON htblemailtemplates.templateid = htblemailtemplatestickettypes.templateid LEFT OUTER JOIN
                                                htbltickettypes ON htblemailtemplatestickettypes.tickettypeid = htbltickettypes.tickettypeid 
                                                WHERE htblemailtemplates.templateid=@p1", DB.NewDBParameter("@p1", Request["id"]));

            // Linked ticket states come from their own table, one row per state id, for the same
            // template id.
            System.Data.DataTable ticketstatedetails = DB.ExecuteDataset("SELECT ticketstateid FROM htblemailtemplatesticketstates WHERE templateid = @p1", DB.NewDBParameter("@p1", Request["id"]));
            // Linked priorities come from a separate table, one row per priority value.
            System.Data.DataTable ticketpriodetails = DB.ExecuteDataset("SELECT priority FROM htblemailtemplatespriorities WHERE templateid = @p1", DB.NewDBParameter("@p1", Request["id"]));

            // If no template matches the id, templatedetails has no rows and Rows[0] throws before
            // anything more is written.
            string text = templatedetails.Rows[0]["text"].ToString();
            string newtext = "", fileuid;
            int length = 0, foundat;
            // Scans for each src="cid:" marker, a 9-character string, starting at index length.
            // length marks where the text not yet copied begins, so each pass searches only the
            // remainder and stops when IndexOf returns -1.
            while ((foundat = text.Substring(length, text.Length - length).IndexOf("src=\"cid:")) > -1)
            {
                // IndexOf gave a position inside the substring, so adding length turns it into an
                // index in the full text.
                foundat += length;
                // Finds the closing quote after the content id. Example: for <img src="cid:x1">
                // foundat is 5, the id starts at 14, the quote is 2 further on, so foundatend is
                // 16 and the content id is "x1".
                int foundatend = text.Substring(foundat + 9).IndexOf('"') + foundat + 9;

                // Reset on each pass so a failed lookup leaves the uid empty instead of keeping
                // the previous image's uid.
                fileuid = "";
                // Looks up the stored file uid by content id and template id. Any exception is
                // swallowed, including Rows[0] on an empty result, so an unmatched image still
                // gets a link with an empty fileuid.
                try
                {
                    fileuid = DB.ExecuteDataset("select uid from htblfiles inner join htblemailtemplatesattachements on htblemailtemplatesattachements.fileid = htblfiles.fileid where htblemailtemplatesattachements.contentid = @p1 AND htblemailtemplatesattachements.templateid = @p2", DB.NewDBParameter("@p1", text.Substring(foundat + 9, foundatend - foundat - 9)), DB.NewDBParameter("@p2", Request["id"])).Rows[0][0].ToString();
                }
                catch
                {
                }
                // Copies the text from length through src=" (foundat + 5 keeps exactly those 5
                // characters). It then adds a link to this page's getemailtemplateattachment
                // action with the uid and template id, and closes the quote. In the example it
                // copies <img src=" (10 characters) before the link.
                newtext += text.Substring(length, foundat + 5 - length) + "HelpdeskEmailActions.aspx?action=getemailtemplateattachment&fileuid=" + fileuid + "&templateid=" + Request["id"] + '"';
                // Moves past the closing quote: 17 in the example. The next search and the final
                // copy then skip the old cid reference.
                length = foundatend + 1;
            }
            // Appends whatever follows the last match. With no cid markers, newtext is the whole
            // original text.
            newtext += text.Substring(length, text.Length - length);
            
            __w.Write("\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;font-" +
                    "size:12px\">\n            <tr>\n                <td>Name:</td>\n                " +
                    "<td><input type=\"text\" id=\"name\" name=\"name\" value=\"");
            // The name is HTML-encoded because it is placed inside a quoted value attribute.
            __w.Write(HttpUtility.HtmlEncode(templatedetails.Rows[0]["name"]));
            __w.Write("\" style=\"width: 650px;\" class=\"required\"/></td>\n            </tr>\n            <" +
                    "tr><td>&nbsp;</td><td>&nbsp;</td></tr>\n            <tr>\n                <td>&nb" +
                    "sp;</td>\n                <td>\n                    <table>\n                   " +
                    "     <tr>\n                            <td><input type=\"checkbox\" id=\"enabled\" na" +
                    "me=\"enabled\" ");
            // The column value is turned into a string and parsed. Boolean values give "True" or
            // "False", which bool.Parse accepts, while a DBNull gives an empty string, which
            // bool.Parse rejects with an exception.
            if (bool.Parse(templatedetails.Rows[0]["enabled"].ToString())) { 
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" style=\"margin-left: -2px;\"/></td>\n                            <td><label for=\"e" +
                    "nabled\">Enabled</label></td>\n                        </tr>\n                    " +
                    "</table>\n                </td>\n            </tr>\n            <tr>\n        " +
                    "        <td>&nbsp;</td>\n                <td>\n                    <table>\n     " +
                    "                   <tr>\n                            <td><input type=\"checkbox\" id=" +
                    "\"addnotehistory\" name=\"addnotehistory\" ");
            // Same parse as for enabled; only a true value writes the checked attribute, so an
            // unchecked box posts no addnotehistory field.
            if (bool.Parse(templatedetails.Rows[0]["addnotehistory"].ToString())) { 
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" style=\"margin-left: -2px;\"/></td>\n                            <td><label for=\"a" +
                    "ddnotehistory\">Add note history</label></td>\n                        </tr>\n    " +
                    "                </table>\n                </td>\n            </tr>\n            " +
                    "<tr>\n                <td>Auto-reply options:</td>\n                <td>\n       " +
                    "             <select id=\"autoreplyoptions\" name=\"autoreplyoptions\" style=\"width: auto;\">" +
                    "\n                        ");
            
            // Same list of reply types as the add form, except the option whose integer matches
            // the stored replytype is marked selected.
            foreach (LS.Enums.ReplyType y in Enum.GetValues(typeof(LS.Enums.ReplyType))) {
                if (y != LS.Enums.ReplyType.NONE) {
                    __w.Write("\n                            <option value=\"");
                    __w.Write((int)y);
                    __w.Write("\" ");
                    // The (int) cast unboxes the column value, so it works only when the database
                    // returns that column as a 32-bit integer.
                    if ((int)templatedetails.Rows[0]["replytype"] == (int)y) { 
                        __w.Write("selected=\"selected\"");
                    }
                    __w.Write(">");
                    __w.Write(LS.Extensions.EnumExtension.GetDescription<LS.Enums.ReplyType>(y));
                    __w.Write("</option>\n                        ");
                }
            }
            
            // The info image again starts hidden and uses the same path prefix as the add form.
            __w.Write("\n                    </select>\n                    <img id=\"autoreplyinfo\" al" +
                    "ign=\"absmiddle\" class=\"infoImageBalloon2\" style=\"cursor: help; margin-top: 2px; margi" +
                    "n-left: 5px;display: none\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1State change will not be trigger" +
                    "ed when changing the state while sending a note.\"/>\n                </td>\n     " +
                    "       </tr>\n        </table>\n        <table class=\"autocloseMainTbl\" id=\"templ" +
                    "ateoptions\" cellpadding=\"2\">\n            <tr>\n                <td valign=\"top\">Ti" +
                    "cket states:</td>\n                <td valign=\"top\" class=\"templateoptionstypes\">T" +
                    "icket types:</td>\n                <td class=\"templateoptionslists\" valign=\"top\">Ti" +
                    "cket priorities:</td>\n            </tr>\n            <tr>\n                <td " +
                    "valign=\"top\"><table class=\"autocloseTbl\" id=\"tstates\" ></table></td>\n              " +
                    "  <td valign=\"top\" class=\"templateoptionstypes\"><table class=\"autocloseTbl\" id=\"tty" +
                    "pes\"></table></td>\n                <td class=\"templateoptionslists\" valign=\"top\"><t" +
                    "able class=\"autocloseTbl\" id=\"tpriorities\"></table></td>\n            </tr>\n    " +
                    "        <tr>\n                <td><a class=\"btn\" id=\"selectallstates\" style=\"margin" +
                    "-left: 10px;\" rel=\"1\">Select all available states</a></td>\n                <td c" +
                    "lass=\"templateoptionstypes\"><a class=\"btn\" id=\"selectalltypes\" style=\"margin-left: 1" +
                    "0px;\" rel=\"1\">Select all available types</a></td>\n                <td class=\"templat" +
                    "eoptionslists\"><a class=\"btn\" id=\"selectallpriorities\" style=\"margin-left: 10px;\" re" +
                    "l=\"1\">Select all available priorities</a></td>\n            </tr>\n        </table" +
                    ">\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;fo" +
                    "nt-size:12px\">\n            <tr>\n                <td style=\"vertical-align: top;\">" +
                    "Text:</td>\n                <td><textarea rows=\"30\" cols=\"50\" style=\"height: 100px; " +
                    "resize: none;\" id=\"templatetext\" name=\"templatetext\" data-encode=\"1\">");
            // The rewritten text is HTML-encoded, so the text area shows the stored markup as text
            // and the rewritten image links stay inside it.
            __w.Write(HttpUtility.HtmlEncode(newtext));
            __w.Write("</textarea></td>\n            </tr>\n            <tr>\n                <td>Tags:" +
                    "</td>\n                <td>\n                    <div>\n                        " +
                    "<div id=\"tagbtns\">\n                            <ul style=\"padding: 0px; list-style:" +
                    " none; margin: 0px;\">\n                                <li><a class=\"addtag\" href=\"" +
                    "#\">[useremail]</a></li>\n                                <li><a class=\"addtag\" href=\"#" +
                    "\">[userid]</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[u" +
                    "sername]</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[ti" +
                    "cketid]</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[sub" +
                    "ject]</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[state" +
                    "]</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[tickettype" +
                    "]</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[agentemail]" +
                    "</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[agentid]</" +
                    "a></li>\n                                <li><a class=\"addtag\" href=\"#\">[agentname]<" +
                    "/a></li>\n                                <li><a class=\"addtag\" href=\"#\">[updateremail]" +
                    "</a></li>\n                                <li><a class=\"addtag\" href=\"#\">[updaterid]</" +
                    "a></li>\n                                <li style=\"margin-right: 0px;\"><a class=\"ad" +
                    "dtag\" href=\"#\">[updatername]</a></li>\n                            </ul>\n              " +
                    "          </div>\n                    </div>\n                </td>\n            </" +
                    "tr>\n        </table>\n        <span id=\"startedreplytype\" style=\"display: none;\">");
            // The stored reply type is written into a hidden span, so the page keeps the value the
            // form was opened with.
            __w.Write(templatedetails.Rows[0]["replytype"].ToString());
            __w.Write("</span>\n        ");
            
            // Joins the ticket type ids from every join row into a comma list. A null id turns
            // into an empty string and is skipped, so ids 3 and 5 give "3,5" and a template with
            // no types gives "".
            string tickettypes = "";
            foreach(System.Data.DataRow dr in templatedetails.Rows) {
                if(dr["tickettypeid"].ToString() != "") {
                    // A comma is added only after a value has been written, so the list never
                    // starts with a separator.
                    if(tickettypes != "") {
                        tickettypes += ",";
                    }
                    tickettypes += dr["tickettypeid"] == null ? "" : dr["tickettypeid"].ToString();
                }
            }

            // Builds the state id list the same way, one entry per row of
            // htblemailtemplatesticketstates.
            string ticketstates = "";
            foreach(System.Data.DataRow dr in ticketstatedetails.Rows) {
                if(dr["ticketstateid"].ToString() != "") {
                    if(ticketstates != "") {
                        ticketstates += ",";
                    }
                    ticketstates += dr["ticketstateid"] == null ? "" : dr["ticketstateid"].ToString();
                }
            }

            // Builds the priority list the same way from htblemailtemplatespriorities.
            string ticketpriorities = "";
            foreach(System.Data.DataRow dr in ticketpriodetails.Rows) {
                if(dr["priority"].ToString() != "") {
                    if(ticketpriorities != "") {
                        ticketpriorities += ",";
                    }
                    ticketpriorities += dr["priority"] == null ? "" : dr["priority"].ToString();
                }
            }
            
            // Unlike in the add form, the shown types, states and priorities inputs start with the
            // lists built above; templatetextEncoded is still written empty.
            __w.Write("\n        <input type=\"hidden\" id=\"templatetextEncoded\" name=\"templatetextEncoded\"" +
                    "/>\n        <input type=\"hidden\" id=\"showntypes\" name=\"showntypes\" value=\"");
            __w.Write(tickettypes);
            __w.Write("\"/>\n        <input type=\"hidden\" id=\"shownstates\" name=\"shownstates\" value=\"");
            __w.Write(ticketstates);
            __w.Write("\"/>\n        <input type=\"hidden\" id=\"shownpriorities\" name=\"shownpriorities\" value" +
                    "=\"");
            __w.Write(ticketpriorities);
            __w.Write("\"/>\n    ");
        }

        /// <summary>
        /// Creates the subject and text form. It gets a class attribute but no max-width style,
        /// unlike the two template forms.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmchangetemptt() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The field is set before configuration, as in the other build methods.
            this.frmchangetemptt = @__ctrl;
            @__ctrl.ID = "frmchangetemptt";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            // Rendering is delegated to __Renderfrmchangetemptt, which queries the template during
            // rendering.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmchangetemptt));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes a subject input and a text area filled with the stored subject and text of the
        /// template named by Request["id"].
        /// </summary>
        private void __Renderfrmchangetemptt(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(" \n        ");
            
            // Reads only name, subject and text. As in the edit form, a missing template leaves no
            // row, and Rows[0] throws.
            System.Data.DataTable templatedetails = DB.ExecuteDataset(@"SELECT name, subject, text FROM htblemailtemplates WHERE templateid=@p1", DB.NewDBParameter("@p1", Request["id"]));
            
            __w.Write("\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;fon" +
                    "t-size:12px\">\n            <tr>\n                <td style=\"vertical-align: top;" +
                    "\">Subject:</td>\n                <td><input type=\"text\" id=\"subject\" name=\"subject" +
                    "\" value=\"");
            // ToString turns a DBNull subject into an empty string, and HtmlEncode then makes it
            // safe to place inside the value attribute.
            __w.Write(HttpUtility.HtmlEncode(templatedetails.Rows[0]["subject"].ToString()));
            __w.Write("\"/></td>\n            </tr>\n            <tr>\n                <td style=\"ver" +
                    "tical-align: top;\">Text:</td>\n                <td><textarea rows=\"30\" cols=\"50\" s" +
                    "tyle=\"height: 100px; resize: none;\" id=\"text\" data-testid=\"input-text\" name=\"text\">");
            // The text is encoded before it goes into the text area, so stored markup is shown as
            // text and cannot end the element early.
            __w.Write(HttpUtility.HtmlEncode(templatedetails.Rows[0]["text"].ToString()));
            __w.Write("</textarea></td>\n            </tr>\n        </table>\n    ");
        }

        /// <summary>
        /// Creates the rule form with the same activator choice, post method and multipart
        /// encoding, a 800px minimum width and __RenderfrmAddRule as its render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmAddRule() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // Assigned before configuration so frmAddRule refers to the instance returned and
            // rendered.
            this.frmAddRule = @__ctrl;
            @__ctrl.ID = "frmAddRule";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "min-width: 800px;");
            // When the form renders, ASP.NET calls __RenderfrmAddRule to write its inner content.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderfrmAddRule));
            return @__ctrl;
        }
    }
}
