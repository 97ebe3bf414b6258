/*
 * Renders an edit dialog for one helpdesk ticket template and builds the page's control tree. The
 * render method reads the request's "id" value. It uses it to load one template row and every
 * template category. It then writes an HTML table with the name, the template text, a category
 * drop-down and an attachment picker. After the table come a hidden list of files already in the
 * helpdesk temp folder for that id, a CSRF block and three hidden fields. The tree builder sets
 * page options, adds thirty-three forms in a fixed order and hands page rendering to a separate
 * delegate.
 */
namespace ASP {
    using System;
    using System.IO;
    
    
    /// <summary>
    ///helpdesk_helpdeskactions_aspx 的类
    ///</summary>
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Markup comes only from direct writer calls, so the output order is exactly the order of
        /// the Write calls below; parameterContainer is never read. The request must carry an "id"
        /// that Int32.Parse accepts and that matches an existing template. Row 0 is read without a
        /// check, and Int32.Parse throws on anything that is not an integer.
        /// </summary>
        private void __Renderfrmchangetemplatetext(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 1074 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(" \n        ");
        
            // The raw "id" string is bound as parameter @p1. Later lookups all index Rows[0] with
            // no count check, so this result must hold at least one row.
            System.Data.DataTable dt = LS.DB.ExecuteDataset("SELECT name, text, categoryid FROM htbltemplates WHERE templateid=@p1", LS.DB.NewDBParameter("@p1",Request["id"]));
            // Every category row is loaded so the drop-down below can list them all and mark the
            // one the template already uses.
            System.Data.DataTable cats = LS.DB.ExecuteDataset("SELECT * FROM htbltemplatecategories");
        
            
            #line default
            #line hidden
            
            #line 1081 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;font-size:12p" +
"x\">\n            <tbody>\n                <tr>\n                    <td>Name:</td>\n      " +
"              <td><input type=\"text\" id=\"name\" name=\"name\" value=\"");

            
            #line default
            #line hidden
            
            #line 1085 ".\helpdesk\HelpdeskActions.aspx"
// The name goes inside an attribute value, so it is HTML-encoded to keep quotes and angle brackets
// from closing the attribute.
__w.Write(System.Web.HttpUtility.HtmlEncode(dt.Rows[0]["name"]));

            
            #line default
            #line hidden
            
            #line 1085 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\" style=\"width: 300px;\" class=\"required\"/></td>\n                </tr>\n         " +
"       <tr>\n                    <td valign=\"top\">Text:</td>\n                    <t" +
"d><textarea rows=\"10\" cols=\"170\" style=\"resize: none;\" class=\"\" id=\"templatetext\" name=\""+
"templatetext\" data-encode=\"1\">");

            
            #line default
            #line hidden
            
            #line 1090 ".\helpdesk\HelpdeskActions.aspx"
// The stored text first passes through ParseImagesInText together with the numeric template id. It
// is then HTML-encoded so the textarea shows it as literal text rather than markup.
__w.Write(System.Web.HttpUtility.HtmlEncode(LS.CF.Helpdesk.TicketTemplateActions.ParseImagesInText(dt.Rows[0]["text"].ToString(), Int32.Parse(Request["id"]))));

            
            #line default
            #line hidden
            
            #line 1090 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("</textarea></td>\n                </tr>\n                <tr><td></td><td id=\"pas" +
"teBtn\" style=\"text-align: center\"></td></tr>\n                <tr><td></td><td><img src" +
"=\"");

            
            #line default
            #line hidden
            
            #line 1093 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(LS.General.PathPrefix());

            
            #line default
            #line hidden
            
            #line 1093 ".\helpdesk\HelpdeskActions.aspx"
// The hint lists placeholder tokens such as %USERNAME% as plain text; nothing in this method
// replaces them.
__w.Write("images/lightbulb.png\"/><span class=\"blueText\"> &nbsp;Hint: You can add following v" +
"ariables to automatically insert user and/or agent information : <br/><br/>&nbsp;&nbsp;&nb" +
"sp;&nbsp;&nbsp;&nbsp;&nbsp;%USERNAME% , %USERCOMPANY% , %USEREMAIL% , %AGENTNAME% " +
", %AGENTEMAIL%</span></td></tr>\n                <tr>\n                    <td><label fo" +
"r=\"templatecategory\">");

            
            #line default
            #line hidden
            
            #line 1096 ".\helpdesk\HelpdeskActions.aspx"
// Labels come from LS.Tr.Do with the HtmlEncoded option, so the translated strings are written as
// they are returned.
__w.Write(LS.Tr.Do("Category", LS.Tr.TranslationEncoding.HtmlEncoded));

            
            #line default
            #line hidden
            
            #line 1096 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(":</label></td>\n                    <td>\n                        <select id=\"templ" +
"atecategory\" name=\"templatecategory\">\n                            ");

            
            #line default
            #line hidden
            
            #line 1098 ".\helpdesk\HelpdeskActions.aspx"
// Writes one option per category row. The option value is categoryid and the visible label is the
// HTML-encoded name.
foreach (System.Data.DataRow cat in cats.Rows) { 
            
            #line default
            #line hidden
            
            #line 1098 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n                                    <option value=\"");

            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(cat["categoryid"]);

            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\" ");

            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
// Both ids are compared as strings, so the match does not depend on the column types. If the
// template's categoryid is DBNull, its string is empty and no category with a non-null id is
// marked. The browser then shows the first option as chosen.
if(cat["categoryid"].ToString() == dt.Rows[0]["categoryid"].ToString()) {  
            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("selected=\"selected\"");

            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
 } 
            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(">");

            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(cat["name"]));

            
            #line default
            #line hidden
            
            #line 1099 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("</option> \n                                ");

            
            #line default
            #line hidden
            
            #line 1100 ".\helpdesk\HelpdeskActions.aspx"
} 
            
            #line default
            #line hidden
            
            #line 1100 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n                        </select>\n                    </td>\n              " +
"  </tr>\n                <tr>\n                    <td valign=\"top\"><label for=\"templa" +
"tefiles\">");

            
            #line default
            #line hidden
            
            #line 1105 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(LS.Tr.Do("Files", LS.Tr.TranslationEncoding.HtmlEncoded));

            
            #line default
            #line hidden
            
            #line 1105 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(":</label></td>\n                    <td>\n                        <div style=\"p" +
"osition: relative;\">\n                            <a id=\"ButtonBrowseOverlap\" title=\"");

            
            #line default
            #line hidden
            
            #line 1107 ".\helpdesk\HelpdeskActions.aspx"
// The period written right after this call ends the translated tooltip sentence.
__w.Write(LS.Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", LS.Tr.TranslationEncoding.HtmlEncoded));

            
            #line default
            #line hidden
            
            #line 1107 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(".\" class=\"btn infoIcon\" style=\"min-width: 105px;margin-left:0px;margin-bottom: 5px;" +
"\"><img alt=\"\" src=\"");

            
            #line default
            #line hidden
            
            #line 1107 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(LS.General.PathPrefix());

            
            #line default
            #line hidden
            
            #line 1107 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");

            
            #line default
            #line hidden
            
            #line 1107 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(LS.Tr.Do("Add attachment", LS.Tr.TranslationEncoding.HtmlEncoded));

            
            #line default
            #line hidden
            
            #line 1107 ".\helpdesk\HelpdeskActions.aspx"
// The real file input is shrunk to zero size and made fully transparent. The visible anchor before
// it sits in the same relatively positioned div.
__w.Write("</a>\n                            <input type=\"file\" class=\"multi\" name=\"templat" +
"efiles\" id=\"templatefiles\" style=\"opacity:0;width:0px;height:0px;\"/>\n                 " +
"       </div>\n                    </td>\n                    <td>&nbsp;</td>\n   " +
"             </tr>\n            </tbody>\n        </table>\n        ");

            
            #line default
            #line hidden
            
            #line 1114 ".\helpdesk\HelpdeskActions.aspx"
  
            // The existing-attachments list is written only when the helpdesk temp folder exists.
            // Otherwise the ul is left out entirely, but the CSRF block and hidden fields after it
            // are still written.
            String tempFolderPath = LS.Enums.FolderMethods.GetPath(LS.Enums.LSFolder.HelpdeskTempFolder);
            if(Directory.Exists(tempFolderPath)) {
                DirectoryInfo TempFolder = new DirectoryInfo(tempFolderPath);
                // This is the length of the id text plus one for the underscore separator. It is
                // used to cut the "<id>_" prefix off stored file names. Example: id "42" gives 3,
                // and Substring(3) turns "42_report.pdf" into "report.pdf".
                int idLength = Request["id"].Length + 1;
                // Files for this template are found by the name pattern "<id>_*", with the id
                // rebuilt through Int32.Parse. If nothing matches, the array is empty and the ul
                // below has no items.
                FileInfo[] currentAttachments = TempFolder.GetFiles(Int32.Parse(Request["id"]) + "_*");
        
            
            #line default
            #line hidden
            
            #line 1119 ".\helpdesk\HelpdeskActions.aspx"
// The list is hidden with display: none.
__w.Write("\n            <ul id=\"currentfiles\" style=\"display: none;\">\n                ");

            
            #line default
            #line hidden
            
            #line 1120 ".\helpdesk\HelpdeskActions.aspx"
foreach(FileInfo fileItem in currentAttachments) { 
            
            #line default
            #line hidden
            
            #line 1120 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n                    <li><div class=\"MultiFile-label ExistingFile\" data-name=\"");

            
            #line default
            #line hidden
            
            #line 1121 ".\helpdesk\HelpdeskActions.aspx"
// data-name keeps the full stored file name, prefix included, while the title and bold text
// further on show only the stripped name.
__w.Write(System.Web.HttpUtility.HtmlEncode(fileItem.Name));

            
            #line default
            #line hidden
            
            #line 1121 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\">\n                        <a href=\"#\">x</a>\n                        <span c" +
"lass=\"MultiFile-title\" title=\"File selected: ");

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
// Takes everything after the first idLength characters, which is the name without its "<id>_"
// prefix. The same expression is repeated for the icon and the bold label.
__w.Write(System.Web.HttpUtility.HtmlEncode(fileItem.Name.Substring(idLength, fileItem.Name.Length - idLength)));

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\">&nbsp;<img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(LS.General.PathPrefix());

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("images/");

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
// GetIcon receives the stripped name, so the icon is chosen from the name without the prefix.
__w.Write(LS.General.GetIcon(fileItem.Name.Substring(idLength, fileItem.Name.Length - idLength)));

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\" alt=\"\"/><b>");

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(fileItem.Name.Substring(idLength, fileItem.Name.Length - idLength)));

            
            #line default
            #line hidden
            
            #line 1122 ".\helpdesk\HelpdeskActions.aspx"
// Each attachment becomes one li holding a MultiFile-label div marked ExistingFile, with an "x"
// link before the title.
__w.Write("</b></span>\n                    </div></li>  \n                ");

            
            #line default
            #line hidden
            
            #line 1124 ".\helpdesk\HelpdeskActions.aspx"
} 
            
            #line default
            #line hidden
            
            #line 1124 ".\helpdesk\HelpdeskActions.aspx"
// Closes the ul and then the block that runs only when the temp folder exists.
__w.Write("\n            </ul>\n        ");

            
            #line default
            #line hidden
            
            #line 1125 ".\helpdesk\HelpdeskActions.aspx"
} 
            
            #line default
            #line hidden
            
            #line 1126 ".\helpdesk\HelpdeskActions.aspx"
// The CSRF markup is written after the attachment list and before the hidden fields, whether or
// not the list was written.
__w.Write(LS.General.GetCsrfHtml());

            
            #line default
            #line hidden
            
            #line 1126 ".\helpdesk\HelpdeskActions.aspx"
// The hidden fields start empty, or at 0 for inlineattachmentste. This method never sets them, so
// whatever they hold when posted is set in the browser.
__w.Write("\n        <input type=\"hidden\" id=\"templatetextEncoded\" name=\"templatetextEncoded" +
"\"/>\n        <input type=\"hidden\" id=\"inlineattachmentste\" name=\"inlineattachmentste\" v" +
"alue=\"0\"/>\n        <input type=\"hidden\" id=\"filestodelete\" name=\"filestodelete\" value=" +
"\"\"/>\n    ");

            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the page's tree in three steps: page options first, then the forms, then the
        /// render delegate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(helpdesk_helpdeskactions_aspx __ctrl) {
            // UTF-8 output, disabled view state and disabled event validation apply to the whole
            // page and so to every form added below.
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // InitializeCulture runs before any form builder is called.
            this.InitializeCulture();
            // Each builder returns an HtmlForm that is added to the page as a parsed child. The
            // calls run one after another, so this sequence is the order of the page's Controls
            // collection.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.__BuildControlfrmAssignTicket();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.__BuildControlfrmchangetypes();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl3 = this.__BuildControlfrmchangepriorities();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl4 = this.__BuildControlfrmrenamefilter();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl5 = this.__BuildControladdassetfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl5);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl6 = this.__BuildControledittickfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl6);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl7 = this.__BuildControlselectknowledgefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl7);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl8 = this.__BuildControleditnotefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl8);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl9 = this.__BuildControlfrmedittickclient();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl9);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl10 = this.__BuildControleditnotehistoryfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl10);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl11 = this.__BuildControlchangeslafrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl11);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl12 = this.__BuildControlcustomslafrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl12);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl13 = this.__BuildControlcustomfieldselect();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl13);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl14 = this.__BuildControlduplicateticketfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl14);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl15 = this.__BuildControladdfromoutsidefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl15);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl16 = this.__BuildControladdassetnewticketfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl16);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl17 = this.__BuildControlselectclientfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl17);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl18 = this.__BuildControlremoveccclientfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl18);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl19 = this.__BuildControlfrmSelectSubscriber();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl19);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl20 = this.__BuildControlsubmitemailfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl20);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl21 = this.__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl21);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl22 = this.__BuildControlselecttemplatefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl22);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl23 = this.__BuildControlchangefooterfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl23);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl24 = this.__BuildControlfrmAddSubscription();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl24);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl25 = this.__BuildControlfrmAddCustomFollowup();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl25);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl26 = this.__BuildControladdtemplatefrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl26);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl27 = this.__BuildControladdclientfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl27);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl28 = this.__BuildControlfrmChangeteams();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl28);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl29 = this.__BuildControlfrmEditDescription();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl29);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl30 = this.__BuildControleditsubjecthistoryfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl30);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl31 = this.__BuildControlsettimeworkedfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl31);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl32 = this.__BuildControlselectcustomfieldsfrm();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl32);
            // The template-text form is the last child added.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl33 = this.__BuildControlfrmchangetemplatetext();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl33);
            // After this delegate is set, the page's children are rendered through
            // __Render__control1, which receives the page as its container, rather than through
            // the default loop over Controls.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
    }
}
