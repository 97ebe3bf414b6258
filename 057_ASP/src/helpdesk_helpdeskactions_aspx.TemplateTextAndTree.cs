/*
 * Renders the markup for editing one helpdesk template and builds the page's control tree.
 * __BuildControlTree sets page options, adds 33 HtmlForm children in a fixed order, and hands page
 * rendering to __Render__control1. __Renderfrmchangetemplatetext writes its HTML straight to the
 * writer. It reads the template row and all categories keyed by Request["id"], then lists files
 * stored in the helpdesk folder under that id. Request["id"] must be present and parseable as an
 * Int32, or the render throws part way through.
 */
namespace ASP {
    using System;
    
    
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        
        /// <summary>
        /// Writes the edit markup in document order: the name input, text area, category select and
        /// attachment picker, then a hidden list of stored files and the hidden fields. Both
        /// queries run before any markup that uses them, and every template value is read from
        /// Rows[0].
        /// </summary>
        private void __Renderfrmchangetemplatetext(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write(" \n        ");
            
// The template is selected by Request["id"] as a bound parameter. If no row matches, the Rows[0]
// reads below throw IndexOutOfRangeException after the table markup has already been written.
System.Data.DataTable templatedata = LS.DB.ExecuteDataset("SELECT name, text, categoryid FROM htbltemplates WHERE templateid=@p1",
LS.DB.NewDBParameter("@p1",Request["id"]));

// Categories are loaded unfiltered, so the select offers every category, not only the template's
// own.
System.Data.DataTable templatecategorydata = LS.DB.ExecuteDataset("SELECT * FROM htbltemplatecategories");

            __w.Write("\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-" +
                    "serif;font-size:12px\">\n            <tbody>\n                <tr>\n               " +
                    "     <td>Name:</td>\n                    <td><input type=\"text\" id=\"name\" nam" +
                    "e=\"name\" value=\"");
            
            // The stored name is HTML-encoded so quotes or angle brackets in it cannot end the
            // value attribute early.
            __w.Write(System.Web.HttpUtility.HtmlEncode(((templatedata.Rows[0]["name"]))));
            
            __w.Write("\" style=\"width: 300px;\" class=\"required\"/></td>\n                </tr>\n      " +
                    "          <tr>\n                    <td valign=\"top\">Text:</td>\n                  " +
                    "  <td><textarea rows=\"10\" cols=\"170\" style=\"resize: none;\" class=\"\" id=\"templat" +
                    "etext\" name=\"templatetext\">");
            
            // The id is parsed as an Int32 here, which throws if it is missing or not a valid
            // integer. The text then passes through ParseImagesInText and is encoded. The browser
            // decodes the entities, so the textarea shows the original characters, and a literal
            // </textarea> in the text cannot close the element.
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.CF.Helpdesk.TicketTemplateActions.ParseImagesInText(templatedata.Rows[0]["text"].ToString()
, Int32.Parse(Request["id"]))));
            
            __w.Write("</textarea></td>\n                </tr>\n                <tr><td></td><td id=\"p" +
                    "asteBtn\" style=\"text-align: center\"></td></tr>\n                <tr><td></td><td>" +
                    "<img src=\"");
            
            // PathPrefix is prepended to every image path this method writes: here, on the
            // attachment button and on each file icon.
            __w.Write(LS.General.PathPrefix());
            
            // The placeholder names in the hint are literal text written as is, unlike the labels
            // that pass through LS.Tr.Do.
            __w.Write("images/lightbulb.png\"/><span class=\"blueText\"> &nbsp;Hint: You can add follow" +
                    "ing variables to automatically insert user and/or agent information : <br/><br/>" + 
                    "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;%USERNAME% , %USERCOMPANY% , %USEREMAIL% , " +
                    "%AGENTNAME% , %AGENTEMAIL%</span></td></tr>\n                <tr>\n                    " +
                    "<td><label for=\"templatecategory\">");
            
            __w.Write(LS.Tr.Do("Category"));
            
            __w.Write(":</label></td>\n                    <td>\n                        <select id=" +
                    "\"templatecategory\" name=\"templatecategory\">\n                            ");
            
            // One option is written per category row, in the order the query returned them; with
            // no categories the select is empty.
            foreach (System.Data.DataRow rowt in templatecategorydata.Rows)
                            {
            
            __w.Write("\n                                    <option value=\"");
            
            __w.Write(System.Web.HttpUtility.HtmlEncode(rowt["categoryid"]));
            
            __w.Write("\" ");
            
            // Ids are compared as strings so the match does not depend on the column types of the
            // two tables. For a template with categoryid 3, only the option with value 3 is marked
            // selected; with no match the browser shows the first option.
            __w.Write(rowt["categoryid"].ToString() == templatedata.Rows[0]["categoryid"].ToString() ? "selected=\"selected\"" : "");
            
            __w.Write(">");
            
            __w.Write(System.Web.HttpUtility.HtmlEncode(rowt["name"]));
            
            __w.Write("</option> \n                                ");
            
            }
            
            __w.Write("\n                        </select>\n                    </td>\n                </" +
                    "tr>\n                <tr>\n                    <td valign=\"top\"><label for=\"templ" +
                    "atefiles\">");
            
            __w.Write(LS.Tr.Do("Files"));
            
            __w.Write(":</label></td>\n                    <td>\n                        <div style=" +
                    "\"position: relative;\">\n                            <a id=\"ButtonBrowseOverlap\"" +
                    " title=\"");
            
            __w.Write(LS.Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once"));
            
            __w.Write(".\" class=\"btn infoIcon\" style=\"min-width: 105px;margin-left:0px;margin-bottom: 5px;\"" +
                    "><img alt=\"\" src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
            __w.Write(LS.Tr.Do("Add attachment"));
            
            // The real file input has zero size and zero opacity, so the anchor above is what the
            // user sees. Its id templatefiles matches the label's for attribute.
            __w.Write("</a>\n                            <input type=\"file\" class=\"multi\" name=\"templatefile" +
                    "s\" id=\"templatefiles\" style=\"opacity:0;width:0px;height:0px;\"/>\n                 " +
                    "       </div>\n                    </td>\n                    <td>&nbsp;</td>\n   " +
                    "             </tr>\n            </tbody>\n        </table>\n        ");
            
            // The stored-files list is written only when the helpdesk folder exists; otherwise no
            // currentfiles element appears at all.
            if (System.IO.Directory.Exists(LS.Enums.FolderMethods.GetPath(LS.Enums.LSFolder.Helpdesk)))
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(LS.Enums.FolderMethods.GetPath(LS.Enums.LSFolder.Helpdesk));
                int len;
                // Stored files are found by the prefix id plus underscore. For id 42 the pattern
                // is 42_*, which matches 42_report.pdf but not 420_x.pdf.
                System.IO.FileInfo[] info = dir.GetFiles(Int32.Parse(Request["id"]).ToString() + "_*");
                // len skips the id and its underscore: id 42 gives len 2 + 1 = 3, so 42_report.pdf
                // is shown as report.pdf.
                len = Request["id"].Length + 1;
            
            // The list starts hidden. Each item carries the full stored name in data-name, while
            // the visible title and bold label use the stripped name.
            __w.Write("\n            <ul id=\"currentfiles\" style=\"display: none;\">\n     " +
                    "           ");
            
                    foreach (System.IO.FileInfo file in info)
                    {
            
            __w.Write("\n                    <li><div class=\"MultiFile-label ExistingFile\" data-name=\"");
            
            __w.Write(file.Name);
            
            __w.Write("\">\n                        <a href=\"#\">x</a>\n                        <span clas" +
                    "s=\"MultiFile-title\" title=\"File selected: ");
            
            // Substring(len, Length - len) takes everything after the prefix, the same as
            // Substring(len).
            __w.Write(file.Name.Substring(len, file.Name.Length - len));
            
            __w.Write("\">&nbsp;<img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
            
            __w.Write(LS.General.PathPrefix());
            
            __w.Write("images/");
            
            // The icon is looked up from the stripped name, so the id prefix plays no part in
            // choosing it.
            __w.Write(LS.General.GetIcon(file.Name.Substring(len, file.Name.Length - len)));
            
            __w.Write("\" alt=\"\"/><b>");
            
            __w.Write(file.Name.Substring(len, file.Name.Length - len));
            
            __w.Write("</b></span>\n                    </div></li>  \n                ");
            
                    }
                
            __w.Write("\n            </ul>\n        ");
            
            }
            
            // This is written outside the folder check, after the file list and before the hidden
            // fields, so it appears whether or not the helpdesk folder exists.
            __w.Write(LS.General.GetCsrfHtml());
            
            // Both hidden fields are reset on every render: inlineattachmentste starts at 0 and
            // filestodelete starts empty.
            __w.Write("\n        <input type=\"hidden\" id=\"inlineattachmentste\" name=\"inlineattachmentste\"" +
                    " value=\"0\"/>\n        <input type=\"hidden\" id=\"filestodelete\" name=\"filestodele" +
                    "te\" value=\"\"/>\n    ");
            
        }
        
        /// <summary>
        /// Sets page-wide options first: UTF-8 response encoding, no view state and no event
        /// validation. InitializeCulture then runs before any form is built. The 33 forms are added
        /// to Controls one by one, so this sequence fixes their child index order. The last step
        /// routes page rendering through __Render__control1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(helpdesk_helpdeskactions_aspx __ctrl) {
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm __ctrl1;
            __ctrl1 = this.__BuildControlfrmAssignTicket();
            __ctrl.Controls.Add(__ctrl1);
            System.Web.UI.HtmlControls.HtmlForm __ctrl2;
            __ctrl2 = this.__BuildControlfrmchangetypes();
            __ctrl.Controls.Add(__ctrl2);
            System.Web.UI.HtmlControls.HtmlForm __ctrl3;
            __ctrl3 = this.__BuildControlfrmchangepriorities();
            __ctrl.Controls.Add(__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm __ctrl4;
            __ctrl4 = this.__BuildControlfrmrenamefilter();
            __ctrl.Controls.Add(__ctrl4);
            System.Web.UI.HtmlControls.HtmlForm __ctrl5;
            __ctrl5 = this.__BuildControladdassetfrm();
            __ctrl.Controls.Add(__ctrl5);
            System.Web.UI.HtmlControls.HtmlForm __ctrl6;
            __ctrl6 = this.__BuildControledittickfrm();
            __ctrl.Controls.Add(__ctrl6);
            System.Web.UI.HtmlControls.HtmlForm __ctrl7;
            __ctrl7 = this.__BuildControlselectknowledgefrm();
            __ctrl.Controls.Add(__ctrl7);
            System.Web.UI.HtmlControls.HtmlForm __ctrl8;
            __ctrl8 = this.__BuildControleditnotefrm();
            __ctrl.Controls.Add(__ctrl8);
            System.Web.UI.HtmlControls.HtmlForm __ctrl9;
            __ctrl9 = this.__BuildControlfrmedittickclient();
            __ctrl.Controls.Add(__ctrl9);
            System.Web.UI.HtmlControls.HtmlForm __ctrl10;
            __ctrl10 = this.__BuildControleditnotehistoryfrm();
            __ctrl.Controls.Add(__ctrl10);
            System.Web.UI.HtmlControls.HtmlForm __ctrl11;
            __ctrl11 = this.__BuildControlchangeslafrm();
            __ctrl.Controls.Add(__ctrl11);
            System.Web.UI.HtmlControls.HtmlForm __ctrl12;
            __ctrl12 = this.__BuildControlcustomslafrm();
            __ctrl.Controls.Add(__ctrl12);
            System.Web.UI.HtmlControls.HtmlForm __ctrl13;
            __ctrl13 = this.__BuildControlcustomfieldselect();
            __ctrl.Controls.Add(__ctrl13);
            System.Web.UI.HtmlControls.HtmlForm __ctrl14;
            __ctrl14 = this.__BuildControlduplicateticketfrm();
            __ctrl.Controls.Add(__ctrl14);
            System.Web.UI.HtmlControls.HtmlForm __ctrl15;
            __ctrl15 = this.__BuildControladdfromoutsidefrm();
            __ctrl.Controls.Add(__ctrl15);
            System.Web.UI.HtmlControls.HtmlForm __ctrl16;
            __ctrl16 = this.__BuildControladdassetnewticketfrm();
            __ctrl.Controls.Add(__ctrl16);
            System.Web.UI.HtmlControls.HtmlForm __ctrl17;
            __ctrl17 = this.__BuildControlselectclientfrm();
            __ctrl.Controls.Add(__ctrl17);
            System.Web.UI.HtmlControls.HtmlForm __ctrl18;
            __ctrl18 = this.__BuildControlremoveccclientfrm();
            __ctrl.Controls.Add(__ctrl18);
            System.Web.UI.HtmlControls.HtmlForm __ctrl19;
            __ctrl19 = this.__BuildControlfrmSelectSubscriber();
            __ctrl.Controls.Add(__ctrl19);
            System.Web.UI.HtmlControls.HtmlForm __ctrl20;
            __ctrl20 = this.__BuildControlsubmitemailfrm();
            __ctrl.Controls.Add(__ctrl20);
            System.Web.UI.HtmlControls.HtmlForm __ctrl21;
            // __control2 is built and added the same way as the named forms and sits at index 20
            // among the children.
            __ctrl21 = this.__BuildControl__control2();
            __ctrl.Controls.Add(__ctrl21);
            System.Web.UI.HtmlControls.HtmlForm __ctrl22;
            __ctrl22 = this.__BuildControlselecttemplatefrm();
            __ctrl.Controls.Add(__ctrl22);
            System.Web.UI.HtmlControls.HtmlForm __ctrl23;
            __ctrl23 = this.__BuildControlchangefooterfrm();
            __ctrl.Controls.Add(__ctrl23);
            System.Web.UI.HtmlControls.HtmlForm __ctrl24;
            __ctrl24 = this.__BuildControlfrmAddSubscription();
            __ctrl.Controls.Add(__ctrl24);
            System.Web.UI.HtmlControls.HtmlForm __ctrl25;
            __ctrl25 = this.__BuildControlfrmAddCustomFollowup();
            __ctrl.Controls.Add(__ctrl25);
            System.Web.UI.HtmlControls.HtmlForm __ctrl26;
            __ctrl26 = this.__BuildControladdtemplatefrm();
            __ctrl.Controls.Add(__ctrl26);
            System.Web.UI.HtmlControls.HtmlForm __ctrl27;
            __ctrl27 = this.__BuildControladdclientfrm();
            __ctrl.Controls.Add(__ctrl27);
            System.Web.UI.HtmlControls.HtmlForm __ctrl28;
            __ctrl28 = this.__BuildControlfrmChangeteams();
            __ctrl.Controls.Add(__ctrl28);
            System.Web.UI.HtmlControls.HtmlForm __ctrl29;
            __ctrl29 = this.__BuildControlfrmEditDescription();
            __ctrl.Controls.Add(__ctrl29);
            System.Web.UI.HtmlControls.HtmlForm __ctrl30;
            __ctrl30 = this.__BuildControleditsubjecthistoryfrm();
            __ctrl.Controls.Add(__ctrl30);
            System.Web.UI.HtmlControls.HtmlForm __ctrl31;
            __ctrl31 = this.__BuildControlsettimeworkedfrm();
            __ctrl.Controls.Add(__ctrl31);
            System.Web.UI.HtmlControls.HtmlForm __ctrl32;
            __ctrl32 = this.__BuildControlselectcustomfieldsfrm();
            __ctrl.Controls.Add(__ctrl32);
            System.Web.UI.HtmlControls.HtmlForm __ctrl33;
            // The template form is built last, so it is the final child in Controls.
            __ctrl33 = this.__BuildControlfrmchangetemplatetext();
            __ctrl.Controls.Add(__ctrl33);
            // With a render delegate set, the page's children are drawn by __Render__control1,
            // which receives the writer and this page as container. The forms added above appear
            // only where that method renders them.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
    }
}
