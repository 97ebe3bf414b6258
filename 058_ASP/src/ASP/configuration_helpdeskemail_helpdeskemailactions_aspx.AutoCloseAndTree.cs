/*
 * Builds two auto-close configuration forms for a partial page class and assembles the page's
 * control tree. __BuildControlTree first sets page-level encoding, view-state and event-validation
 * switches and runs InitializeCulture. It then calls a fixed chain of form builders and adds each
 * result as a child of the page, with the two auto-close builders last, and finally installs the
 * page's render delegate. The first auto-close form is fixed markup with empty hidden fields and
 * hidden ticket-type columns. The second renders through a delegate that queries the ticket types
 * and states linked to the request's id and writes them as comma-separated lists into hidden
 * inputs.
 */
namespace ASP {
    using System.Diagnostics;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx : global::configuration_HelpdeskEmail_HelpdeskEmailActions, System.Web.IHttpHandler {
        
        #line hidden
        /// <summary>
        /// Creates the form for a new auto-close entry: a post form with the frmConfigPopup class
        /// whose whole body is one literal block of HTML. Its inputs are not server controls, so
        /// their values arrive only as posted form fields. The literal holds a name field, empty
        /// tstates and ttypes tables, three time-plus-unit pairs, two mail checkboxes with message
        /// areas, and three hidden inputs. Both builders also store their form in a page field, so
        /// other page code can reach the same instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlautoclosefrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When an object activator is registered with the runtime, the form is obtained from
            // it so a dependency-injection container can supply the instance; otherwise a plain
            // HtmlForm is constructed. The property settings that follow apply either way.
            if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The field is assigned before any property is set, so the page field and the returned
            // control are the same object.
            this.autoclosefrm = @__ctrl;
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            // The fixed ID autoclosefrm differs from the edit form's autoclosetypesfrm. This keeps
            // the two forms distinct even though their inner element ids overlap: tstates, ttypes,
            // selectallstates, selectalltypes, showntypes, shownstates and selectedactypes appear
            // in both.
            @__ctrl.ID = "autoclosefrm";
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            @__ctrl.Method = "post";
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            // Both auto-close forms use multipart/form-data, so their posted fields arrive as
            // multipart parts rather than URL-encoded pairs.
            @__ctrl.Enctype = "multipart/form-data";
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "min-width: 610px;");
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n        <table>\n            <tr>\n" +
                        "                <td valign=\"top\"><label for=\"autoclosename\">Name:</label></td>\n" +
                        "                <td valign=\"top\"><input type=\"text\" id=\"autoclosename\" name=\"autoclosename\" style=\"width: 200px;\" class=\"required\"/></td>\n" +
                        "            </tr>\n        </table>\n" +
                        "        <table class=\"autocloseMainTbl\" cellpadding=\"2\">\n            <tr>\n" +
                        "                <td valign=\"top\"><div style=\"width: 75px;\">Ticket states:</div></td>\n" +
                        "                <td valign=\"top\">\n" +
                        "                    <table class=\"autocloseTbl\" id=\"tstates\"></table>\n" +
                        "                </td>\n" +
                        "                <td valign=\"top\" class=\"autoclosetypes\" style=\"display: none;\"><div style=\"width: 75px;\">Ticket types:</div></td>\n" +
                        "                <td valign=\"top\" class=\"autoclosetypes\" style=\"display: none;\"><table class=\"autocloseTbl\" id=\"ttypes\"></table></td>\n" +
                        "            </tr>\n            <tr>\n" +
                        "                <td>&nbsp;</td>\n" +
                        "                <td><a class=\"btn\" id=\"selectallstates\" style=\"margin-left: 10px;\" rel=\"1\">Select all available states</a></td>\n" +
                        "                <td class=\"autoclosetypes\" style=\"display: none;\">&nbsp;</td>\n" +
                        "                <td class=\"autoclosetypes\" style=\"display: none;\"><a class=\"btn\" id=\"selectalltypes\" style=\"margin-left: 10px;\" rel=\"1\">Select all available types</a></td>\n" +
                        "            </tr>\n        </table>\n" +
                        "        <table cellpadding=\"2\">\n            <tr>\n" +
                        "                <td valign=\"top\"><label for=\"time1a\" style=\"white-space: nowrap;\">Time until first follow-up:</label></td>\n" +
                        "                <td><input type=\"text\" class=\"number\" id=\"time1a\" name=\"time1a\" style=\"width: 50px;\" value=\"14\"/>&nbsp;<select id=\"time1b\" name=\"time1b\" style=\"width: 60px; margin-left: 5px;\"><option value=\"0\">hours</option><option value=\"1\" selected=\"selected\">days</option></select></td>\n" +
                        "            </tr>\n            <tr>\n" +
                        "                <td valign=\"top\">&nbsp;</td>\n" +
                        "                <td><label><input type=\"checkbox\" id=\"mail1\" name=\"mail1\" style=\"margin-top: 1px;\"/>&nbsp;Send mail</label></td>\n" +
                        "            </tr>\n            <tr>\n" +
                        "                <td valign=\"top\"><label for=\"message1\">First message:</label></td>\n" +
                        "                <td>\n" +
                        "                    <textarea id=\"message1\" name=\"message1\" rows=\"7\" cols=\"50\" style=\"display: none;\"></textarea>\n" +
                        "                    <span id=\"m1placeholder\">None</span>\n" +
                        "                </td>\n            </tr>\n" +
                        "            <tr><td>&nbsp;</td><td>Add tag:&nbsp;<a href=\"\" class=\"closependingtag\" title=\"Time until close pending\">[closependingtime]</a>&nbsp;<a href=\"\" class=\"closependingtag\" title=\"Time until closed\">[closetime]</a></td></tr>\n" +
                        "            <tr><td>&nbsp;</td><td>&nbsp;</td></tr>\n" +
                        "            <tr>\n" +
                        "                <td valign=\"top\"><label for=\"time2a\" style=\"white-space: nowrap;\">Time until close pending:</label></td>\n" +
                        "                <td><input type=\"text\" class=\"number\" id=\"time2a\" name=\"time2a\" style=\"width: 50px;\" value=\"7\"/>&nbsp;<select id=\"time2b\" name=\"time2b\" style=\"width: 60px; margin-left: 5px;\"><option value=\"0\">hours</option><option value=\"1\" selected=\"selected\">days</option></select>&nbsp;after first follow-up</td>\n" +
                        "            </tr>\n            <tr>\n" +
                        "                <td valign=\"top\">&nbsp;</td>\n" +
                        "                <td><label><input type=\"checkbox\" id=\"mail2\" name=\"mail2\" style=\"margin-top: 1px;\"/>&nbsp;Send mail</label></td>\n" +
                        "            </tr>\n            <tr>\n" +
                        "                <td valign=\"top\"><label for=\"message2\" name=\"message2\">Second message:</label></td>\n" +
                        "                <td>\n" +
                        "                    <textarea id=\"message2\" name=\"message2\" rows=\"7\" cols=\"50\" style=\"display: none;\"></textarea>\n" +
                        "                    <span id=\"m2placeholder\">None</span>\n" +
                        "                </td>\n            </tr>\n" +
                        "            <tr><td>&nbsp;</td><td>Add tag:&nbsp;<a href=\"\" class=\"closependingtag\" title=\"Time until close pending\">[closependingtime]</a>&nbsp;<a href=\"\" class=\"closependingtag\" title=\"Time until closed\">[closetime]</a></td></tr>\n" +
                        "            <tr><td>&nbsp;</td><td>&nbsp;</td></tr>\n" +
                        "            <tr>\n" +
                        "                <td valign=\"top\"><label for=\"time3a\">Time until closed:</label></td>\n" +
                        "                <td><input type=\"text\" class=\"number\" id=\"time3a\" name=\"time3a\" style=\"width: 50px;\" value=\"1\"/>&nbsp;<select id=\"time3b\" name=\"time3b\" style=\"width: 60px; margin-left:5px;\"><option value=\"0\">hours</option><option value=\"1\" selected=\"selected\">days</option></select>&nbsp;after close pending</td>\n" +
                        "            </tr>\n        </table>\n" +
                        "        <input type=\"hidden\" id=\"selectedactypes\" name=\"selectedactypes\" value=\"\"/>\n" +
                        "        <input type=\"hidden\" id=\"shownstates\" name=\"shownstates\" value=\"\"/>\n" +
                        "        <input type=\"hidden\" id=\"showntypes\" name=\"showntypes\" value=\"\"/>\n    "));
            // In the literal, each time amount is paired with a unit select where 0 means hours
            // and 1 means days. Days is preselected, with amounts 14, 7 and 1 for first follow-up,
            // close pending and closed. The ticket-type cells start with display:none, and all
            // three hidden inputs start empty.
            return @__ctrl;
        }
        
        #line default
        #line hidden
        
        #line 270 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            
        
        #line default
        #line hidden
        /// <summary>
        /// Creates the form for editing an existing auto-close entry. Unlike autoclosefrm it has no
        /// parsed children; its body is written by __Renderautoclosetypesfrm, installed as its
        /// render delegate. As a result, the database queries in that method run while the page
        /// renders, not while the control tree is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlautoclosetypesfrm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.autoclosetypesfrm = @__ctrl;
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            @__ctrl.ID = "autoclosetypesfrm";
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            @__ctrl.Method = "post";
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            @__ctrl.Enctype = "multipart/form-data";
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            // SetRenderMethodDelegate hands the form's child rendering to
            // __Renderautoclosetypesfrm. The form element itself, with its ID, method, enctype and
            // class, is still written around whatever the delegate outputs.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderautoclosetypesfrm));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        #line default
        #line hidden
        
        #line 326 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            /// <summary>
            /// Writes the body of the edit form. It reads the auto-close id through HttpRequest's
            /// indexer, which searches query string, form, cookies and server variables, and loads
            /// the linked ticket types and states. It then writes a states/types table with both
            /// type columns visible, followed by hidden inputs whose values carry the loaded ids.
            /// </summary>
            private void __Renderautoclosetypesfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
                
            
        
        #line default
        #line hidden
 __w.Write("\n        ");
        
        #line 328 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
              
                // Fetches the ticket types joined through htblautomaticclosetickettypes for the
                // given auto-close id; only the tickettypeid column is read below. The id is
                // passed as the @p1 parameter rather than being concatenated into the SQL text.
                System.Data.DataTable tt = LS.DB.ExecuteDataset("SELECT htbltickettypes.tickettypeid, htbltickettypes.typename,\n                                                htbltickettypes.icon FROM htbltickettypes INNER JOIN htblautomaticclosetickettypes ON \n                                                htbltickettypes.tickettypeid = htblautomaticclosetickettypes.tickettypeid\n                                                WHERE htblautomaticclosetickettypes.autocloseid=@p1", LS.DB.NewDBParameter("@p1", Request["id"]));
                // Only the state ids linked to the same auto-close id are fetched, with no names,
                // since the tstates table in the markup is written empty.
                System.Data.DataTable ss = LS.DB.ExecuteDataset("SELECT ticketstateid FROM htblautomaticcloseticketstates WHERE autocloseid = @p1", LS.DB.NewDBParameter("@p1", Request["id"]));
            
        
        #line default
        #line hidden
        #line hidden
        
        #line 334 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
 // Repeats autoclosefrm's states/types table but without display:none on the type cells, so types
 // are always visible when editing. This form has no name, time or message fields.
 __w.Write("\n        <table class=\"autocloseMainTbl\" cellpadding=\"2\">\n            <tr>\n" +
                "                <td valign=\"top\"><div style=\"width: 75px;\">Ticket states:</div></td>\n" +
                "                <td valign=\"top\">\n" +
                "                    <table class=\"autocloseTbl\" id=\"tstates\"></table>\n" +
                "                </td>\n" +
                "                <td valign=\"top\"><div style=\"width: 75px;\">Ticket types:</div></td>\n" +
                "                <td valign=\"top\"><table class=\"autocloseTbl\" id=\"ttypes\"></table></td>\n" +
                "            </tr>\n            <tr>\n" +
                "                <td>&nbsp;</td>\n" +
                "                <td><a class=\"btn\" id=\"selectallstates\" style=\"margin-left: 10px;\" rel=\"1\">Select all available states</a></td>\n" +
                "                <td>&nbsp;</td>\n" +
                "                <td><a class=\"btn\" id=\"selectalltypes\" style=\"margin-left: 10px;\" rel=\"1\">Select all available types</a></td>\n" +
                "            </tr>\n        </table>\n        ");
 // The type list is built up as comma-separated text; an empty string means no id has been
 // appended yet, which decides whether a separator is needed.
 string selectedtypes = ""; 
        
        #line default
        #line hidden
        #line hidden
        
        #line 351 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
         foreach (System.Data.DataRow dr in tt.Rows)
        {
            // Skips rows whose id converts to an empty string. A database NULL arrives as DBNull,
            // whose ToString is empty, so NULL ids never reach the list.
            if (dr["tickettypeid"].ToString() != "")
            {
                // A separator is added only when the list already holds a value, so there is no
                // leading comma. For example, rows 3, NULL and 7 give "3", then a skip, then
                // "3,7".
                if (selectedtypes != "") selectedtypes += ",";
                selectedtypes += dr["tickettypeid"];
            }
        } 
        
        #line default
        #line hidden
        #line hidden
        
        #line 358 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
 string selectedstates = ""; 
        
        #line default
        #line hidden
        #line hidden
        
        #line 359 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
         // Applies the same joining rule to the ticketstateid column. With no rows the list stays
         // empty and shownstates is written with value "".
         foreach (System.Data.DataRow dr in ss.Rows)
        {
            if (dr["ticketstateid"].ToString() != "")
            {
                if (selectedstates != "") selectedstates += ",";
                selectedstates += dr["ticketstateid"];
            }
        } 
        
        #line default
        #line hidden
        #line hidden
        
        #line 366 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
 // This write leaves the value attribute's quote open. The next write supplies the list and the
 // one after closes the quote and tag, so these three writes must stay in this order.
 __w.Write("\n        <input type=\"hidden\" id=\"showntypes\" name=\"showntypes\" value=\"");

        
        #line default
        #line hidden
        
        #line 366 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
                                                                      __w.Write(selectedtypes);

        
        #line default
        #line hidden
        #line hidden
        
        #line 366 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
                                                                                           // Closes showntypes and opens shownstates the same
                                                                                           // way, with its value quote left open for
                                                                                           // selectedstates.
                                                                                           __w.Write("\"/>\n        <input type=\"hidden\" id=\"shownstates\" name=\"shownstates\" val" +
                "ue=\"");

        
        #line default
        #line hidden
        
        #line 367 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
                                                                                                                                  __w.Write(selectedstates);

        
        #line default
        #line hidden
        #line hidden
        
        #line 367 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
                                                                                                                                                             // Closes shownstates and writes selectedactypes with
                                                                                                                                                             // an empty value, the same starting value it has in
                                                                                                                                                             // autoclosefrm.
                                                                                                                                                             __w.Write("\"/>\n        <input type=\"hidden\" id=\"selectedactypes\" name=\"selectedactyp" +
                "es\" value=\"\"/>\n    ");

        
        #line default
        #line hidden
#line 368 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            }

        
        #line default
        #line hidden
        /// <summary>
        /// Assembles the page in three stages: page-level settings first, then culture, then each
        /// form in turn. Children render in the order they are added, so the call order below fixes
        /// the order of the forms in the output.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(configuration_helpdeskemail_helpdeskemailactions_aspx __ctrl) {
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            // Sets utf-8 as the response encoding for every response of this page.
            __ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line hidden
            
            #line 3 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
    // View state is off for the whole page, so control state is not carried between posts; values
    // must come from the posted fields.
    __ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 4 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
// Event validation is off, so posted values are not checked against those registered during
// rendering.
__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 4 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
// InitializeCulture runs after the page settings and before any form is built or added.
this.InitializeCulture();


            
            #line default
            #line hidden
            
            #line 1 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
 

            System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
            // The first form is added directly to __ctrl and the rest through __ctrl2, which
            // refers to the same page object, so all forms end up as siblings under the page.
            @__ctrl1 = this.__BuildControladdemailaccountfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 6 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
   

            configuration_helpdeskemail_helpdeskemailactions_aspx __ctrl2 = __ctrl;
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            @__ctrl3 = this.__BuildControlForm2();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 43 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
       

            System.Web.UI.HtmlControls.HtmlForm @__ctrl4;
            @__ctrl4 = this.__BuildControladdtemplatefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 60 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            System.Web.UI.HtmlControls.HtmlForm @__ctrl5;
            @__ctrl5 = this.__BuildControlfrmchangetemplatetext();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            
            #line 78 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            System.Web.UI.HtmlControls.HtmlForm @__ctrl6;
            @__ctrl6 = this.__BuildControlfrmchangetemptt();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            
            #line 96 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            System.Web.UI.HtmlControls.HtmlForm @__ctrl7;
            @__ctrl7 = this.__BuildControlfrmAddRule();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            
            #line 217 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            System.Web.UI.HtmlControls.HtmlForm @__ctrl8;
            @__ctrl8 = this.__BuildControleditrulefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl8);
            
            #line default
            #line hidden
            
            #line 265 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
             
            
            
            #line default
            #line hidden
            
            #line 265 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            System.Web.UI.HtmlControls.HtmlForm @__ctrl9;
            // The new-entry auto-close form is added second to last, just before the edit form.
            @__ctrl9 = this.__BuildControlautoclosefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl9);
            
            #line default
            #line hidden
            
            #line 325 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
             
            
            
            #line default
            #line hidden
            
            #line 326 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"

            System.Web.UI.HtmlControls.HtmlForm @__ctrl10;
            // The edit form is added last. Its content is produced only at render time, after the
            // whole tree exists, so Request["id"] is read then.
            @__ctrl10 = this.__BuildControlautoclosetypesfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl2)).AddParsedSubObject(@__ctrl10);
            
            #line default
            #line hidden
            
            #line 370 "..\..\configuration\helpdeskemail\HelpdeskEmailActions.aspx"
            // Installed after all children are added. From this point the page's child rendering
            // is handled by __Render__control1 instead of the default loop over the child list.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
