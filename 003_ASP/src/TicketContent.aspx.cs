/*
 * Builds the markup for the ticket-content configuration popups: forms for adding custom-field
 * values and ticket templates, a form for editing an existing template, and a form for deleting a
 * ticket type. Each builder creates an HtmlForm, stores it in the page's field of the same name,
 * sets it to post as multipart/form-data with the frmConfigPopup class, and attaches a render
 * delegate. When the form renders, that delegate writes the inner HTML. Several delegates read the
 * "id" request value and use it in parameterized queries and in file-name patterns.
 */
using LS;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS.Enums;
using System.Web.UI.HtmlControls;
using LS.Objects;
using LS.CF.Helpdesk;

namespace ASP
{
    public partial class configuration_ticketcontent_ticketcontentactions_aspx : global::configuration_TicketContent_TicketContentActions, System.Web.IHttpHandler
    {
        /// <summary>
        /// Creates every popup form here so that a registered WebObjectActivator, if one is set,
        /// can supply the HtmlForm instance.
        /// </summary>
        private static HtmlForm NewHtmlForm()
        {
            // With no activator set, the form is created with its plain constructor.
            if (HttpRuntime.WebObjectActivator != null)
            {
                return (HtmlForm)HttpRuntime.WebObjectActivator.GetService(typeof(HtmlForm));
            }
            return new HtmlForm();
        }

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this builder. The builder must assign
        /// this.addvaluefrm before rendering so that page code using that field sees this instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private HtmlForm __BuildControladdvaluefrm()
        {
            HtmlForm addvaluefrm = NewHtmlForm();
            this.addvaluefrm = addvaluefrm;
            addvaluefrm.ID = "addvaluefrm";
            addvaluefrm.Method = "post";
            addvaluefrm.Enctype = "multipart/form-data";
            addvaluefrm.Attributes.Add("class", "frmConfigPopup");
            // With a render delegate set, the form writes its own form tag and lets
            // __Renderaddvaluefrm write the contents inside it.
            addvaluefrm.SetRenderMethodDelegate(new RenderMethod(__Renderaddvaluefrm));
            return addvaluefrm;
        }

        /// <summary>
        /// Writes a table of five empty value rows, then the hidden fields that describe the field
        /// being edited.
        /// </summary>
        private void __Renderaddvaluefrm(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write(@" 
        
        <p>Values:</p>
        <div id=""manualfieldinput"">
            <table id=""valuestable"" style=""width: 100%; margin: 0px; padding: 0px;"">
                ");
            // The loop runs for i = 1 to 5, so exactly five rows are written.
            for (int i = 1; i < 6; i++)
            {
                // nr is the row number as text. For row 1 the inputs are named color1, color21 and
                // val1, so the server can pair each value with its colors by that suffix.
                string nr = HttpUtility.HtmlEncode(i.ToString());
                __w.Write(@"
                    <tr class=""addcustomvalues"">
                        <td><div class=""customfieldcolorselects"" style=""margin-top: -6px; display:none;float:right;"">
                            <input type=""hidden"" class=""colors"" id=""color" + nr + @""" name=""color" + nr + @"""/><input type=""hidden"" class=""colors2"" id=""color2" + nr + @""" name=""color2" + nr + @"""/>
                            <img alt="""" src=""" + LS.General.PathPrefix() + @"images/dynamic/FFFFFF.png"" width=""16"" height=""16""/>
                            </div>
                        </td>
                        <td>
                            <input style=""width: 160px;"" class=""nospecialsigns"" type=""text"" id=""Text1"" name=""val" + nr + @"""/>
                        </td>
                    </tr> 
                ");
            }
            // The nroffields value of 5 matches the five rows written by the loop above, so the
            // two must change together. The hidden type field holds the type column selected from
            // htblcustomfields for the fieldid given by the "id" request value, and it is
            // HTML-encoded before output.
            __w.Write(@"
            </table>
            <a style=""margin-left: 3px;"" href=""#"" id=""addvaluefield"" class=""btn"" title=""add value field""><img src=""" + LS.General.PathPrefix() + @"images/plus.png"" alt=""add value field"" width=""10"" height=""10""/></a>
        </div>
        <textarea id=""delimitedfieldinput"" name=""delimitedfieldinput"" style=""display: none;""></textarea>
        
        <input type=""hidden"" id=""nroffields"" name=""nroffields"" value=""5""/>
        <input type=""hidden"" id=""type"" name=""type"" value=""" + HttpUtility.HtmlEncode(DB.ExecuteScalar("SELECT type FROM htblcustomfields WHERE fieldid = @p1", DB.NewDBParameter("@p1", Request["id"])).ToString()) + @"""/>
    ");
        }

        /// <summary>
        /// Builds the add-template form in the same way as the add-value form, and also caps its
        /// width at 1000px.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private HtmlForm __BuildControladdtemplatefrm()
        {
            HtmlForm addtemplatefrm = NewHtmlForm();
            this.addtemplatefrm = addtemplatefrm;
            addtemplatefrm.ID = "addtemplatefrm";
            addtemplatefrm.Method = "post";
            addtemplatefrm.Enctype = "multipart/form-data";
            addtemplatefrm.Attributes.Add("class", "frmConfigPopup");
            addtemplatefrm.Attributes.Add("style", "max-width: 1000px;");
            addtemplatefrm.SetRenderMethodDelegate(new RenderMethod(__Renderaddtemplatefrm));
            return addtemplatefrm;
        }

        /// <summary>
        /// Writes an empty template editor with name, text, hint, attachment and CSRF markup. No
        /// category selector is included, unlike the change form.
        /// </summary>
        private void __Renderaddtemplatefrm(HtmlTextWriter __w, Control parameterContainer)
        {
            // The inline attachments count starts at 0 and filestodelete starts empty, since a new
            // template has no stored files.
            __w.Write(@" 
        <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif;font-size:12px"">
            <tbody>
                <tr>
                    <td>Name:</td>
                    <td><input type=""text"" id=""name"" name=""name"" style=""width: 300px;"" class=""required""/></td>
                </tr>
                <tr>
                    <td valign=""top"">Text:</td>
                    <td><textarea rows=""10"" cols=""170"" style=""resize: none;"" id=""templatetext"" name=""templatetext"" class=""text required"" data-encode=""1""></textarea></td>
                </tr>
                <tr><td></td><td id=""pasteBtn"" style=""text-align: center""></td></tr>
                <tr><td></td><td><img src=""" + LS.General.PathPrefix() + @"images/lightbulb.png""/><span style=""color: light-dark(blue, var(--global-cyan-20));""> &nbsp;Hint: You can add following variables to automatically insert user and/or agent information : <br/><br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;%USERNAME% , %USERCOMPANY% , %USEREMAIL% , %AGENTNAME% , %AGENTEMAIL%</span></td></tr>
                <tr>
                    <td valign=""top""><label for=""templatefiles"" style=""width: 55px;"">" + Tr.Do(@"Files") + @":</label></td>
                    <td>
                        <div style=""position: relative;"">
                            <a id=""ButtonBrowseOverlap"" title=""" + Tr.Do(@"Drag & drop documents on the text area above to add multiple attachments at once") + @"."" class=""btn infoIcon"" style=""min-width: 105px;margin-bottom: 5px""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/icon-paperclip.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;" + Tr.Do(@"Add attachment") + @"</a>
                            <input type=""file"" class=""multi"" name=""templatefiles"" id=""templatefiles"" style=""opacity:0;width:0px;height:0px;""/>
                        </div>
                    </td>
                </tr>
            </tbody>
        </table>
        " + LS.General.GetCsrfHtml() + @"
        <input type=""hidden"" id=""templatetextEncoded"" name=""templatetextEncoded""/>
        <input type=""hidden"" id=""inlineattachments"" name=""inlineattachments"" value=""0""/>
        <input type=""hidden"" id=""filestodelete"" name=""filestodelete"" value=""""/>
    ");
        }

        /// <summary>
        /// Writes the edit form for the template chosen by the "id" request value and pre-fills its
        /// name, text and category. It runs two queries while rendering, one for the template row
        /// and one for all template categories.
        /// </summary>
        private void __Renderfrmchangetemplatetext(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write(@" 
        ");
            // Later code reads dttemplate.Rows[0] without a check. If no template matches the id,
            // indexing the empty DataTable throws while the page renders.
            DataTable dttemplate = DB.ExecuteDataset("SELECT name, text, categoryid FROM htbltemplates WHERE templateid=@p1", DB.NewDBParameter("@p1", Request["id"]));
            DataTable dttemplatecat = DB.ExecuteDataset("SELECT * FROM htbltemplatecategories");
            // The stored text goes through TicketTemplateActions.ParseImagesInText with the id
            // parsed as an int, and is then HTML-encoded into the textarea. A non-numeric id makes
            // int.Parse throw a FormatException.
            __w.Write(@"
        <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif;font-size:12px"">
            <tbody>
                <tr>
                    <td>Name:</td>
                    <td><input type=""text"" id=""name"" name=""name"" value=""" + HttpUtility.HtmlEncode(dttemplate.Rows[0]["name"]) + @""" style=""width: 300px;"" class=""required""/></td>
                </tr>
                <tr>
                    <td valign=""top"">Text:</td>
                    <td><textarea rows=""10"" cols=""170"" style=""resize: none;"" class="""" id=""templatetext"" name=""templatetext"" data-encode=""1"">" + HttpUtility.HtmlEncode(LS.CF.Helpdesk.TicketTemplateActions.ParseImagesInText(dttemplate.Rows[0]["text"].ToString(), int.Parse(Request["id"]))) + @"</textarea></td>
                </tr>
                <tr><td></td><td id=""pasteBtn"" style=""text-align: center""></td></tr>
                <tr><td></td><td><img src=""" + LS.General.PathPrefix() + @"images/lightbulb.png""/><span style=""color: light-dark(blue, var(--global-cyan-20))""> &nbsp;Hint: You can add following variables to automatically insert user and/or agent information : <br/><br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;%USERNAME% , %USERCOMPANY% , %USEREMAIL% , %AGENTNAME% , %AGENTEMAIL%</span></td></tr>
                <tr>
                    <td><label for=""templatecategory"">" + Tr.Do("Category") + @":</label></td>
                    <td>
                        <select id=""templatecategory"" name=""templatecategory"">
                            ");
            // Writes one option per category row.
            foreach (DataRow rCat in dttemplatecat.Rows)
            {
                // The option whose categoryid string equals the template's categoryid is marked
                // selected. If the template's category is not among the rows, no option is marked.
                __w.Write(@"
                                    <option value=""" + rCat["categoryid"] + @""" " + (rCat["categoryid"].ToString() == dttemplate.Rows[0]["categoryid"].ToString() ? "selected=\"selected\"" : "") + @">" + HttpUtility.HtmlEncode(rCat["name"]) + @"</option> 
                                ");
            }
            // The CSRF markup sits inside the form so that it is posted back together with the
            // edited fields.
            __w.Write(@"
                        </select>
                    </td>
                </tr>
                <tr>
                    <td valign=""top""><label for=""templatefiles"">" + Tr.Do("Files") + @":</label></td>
                    <td>
                        <div style=""position: relative;"">
                            <a id=""ButtonBrowseOverlap"" title=""" + Tr.Do(@"Drag & drop documents on the text area above to add multiple attachments at once") + @"."" class=""btn infoIcon"" style=""min-width: 105px;margin-left:0px;margin-bottom: 5px;""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/icon-paperclip.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;" + Tr.Do(@"Add attachment") + @"</a>
                            <input type=""file"" class=""multi"" name=""templatefiles"" id=""templatefiles"" style=""opacity:0;width:0px;height:0px;""/>
                        </div>
                    </td>
                    <td>&nbsp;</td>
                </tr>
            </tbody>
        </table>
        " + LS.General.GetCsrfHtml() + @"
        ");
            // The hidden list of existing attachments is written only when the template attachment
            // folder exists.
            if (System.IO.Directory.Exists(FolderMethods.GetPath(LSFolder.TemplateAttachments)))
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(FolderMethods.GetPath(LSFolder.TemplateAttachments));
                // Attachments are stored as "<id>_<original name>", so this pattern picks out only
                // the files belonging to this template.
                System.IO.FileInfo[] rgFiles = di.GetFiles(Int32.Parse(Request["id"]) + "_*");
                // y is the length of the prefix to strip. For id "42", y is 3, and the file
                // "42_report.pdf" shows as "report.pdf".
                int y = Request["id"].Length + 1;
                __w.Write(@"
            <ul id=""currentfiles"" style=""display: none;"">
                ");
                // Each entry keeps the full stored name in data-name, while its title, icon lookup
                // and bold label use the name without the prefix.
                foreach (System.IO.FileInfo fi in rgFiles)
                {
                    __w.Write(@"
                    <li><div class=""MultiFile-label ExistingFile"" data-name=""" + HttpUtility.HtmlEncode(fi.Name) + @""">
                        <a href=""#"">x</a>
                        <span class=""MultiFile-title"" title=""File selected: " + HttpUtility.HtmlEncode(fi.Name.Substring(y, fi.Name.Length - y)) + @""">&nbsp;<img width=""16"" height=""16"" align=""absbottom"" src=""" + LS.General.PathPrefix() + @"images/" + HttpUtility.HtmlEncode(LS.General.GetIcon(fi.Name.Substring(y, fi.Name.Length - y))) + @""" alt=""""/><b>" + HttpUtility.HtmlEncode(fi.Name.Substring(y, fi.Name.Length - y)) + @"</b></span>
                    </div></li>  
                ");
                }
                // Closes the list; it stays hidden with display:none.
                __w.Write(@"
            </ul>
        ");
            }
            // These hidden fields start out the same as in the add form: inlineattachments is 0
            // and filestodelete is empty.
            __w.Write(@"
        <input type=""hidden"" id=""templatetextEncoded"" name=""templatetextEncoded""/>
        <input type=""hidden"" id=""inlineattachments"" name=""inlineattachments"" value=""0""/>
        <input type=""hidden"" id=""filestodelete"" name=""filestodelete"" value=""""/>
    ");
        }

        /// <summary>
        /// Same builder pattern as the other forms. The delete form's contents come from
        /// __Renderdeltickettypefrm, and the form is stored in this.deltickettypefrm.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private HtmlForm __BuildControldeltickettypefrm()
        {
            HtmlForm deltickettypefrm = NewHtmlForm();
            this.deltickettypefrm = deltickettypefrm;
            deltickettypefrm.ID = "deltickettypefrm";
            deltickettypefrm.Method = "post";
            deltickettypefrm.Enctype = "multipart/form-data";
            deltickettypefrm.Attributes.Add("class", "frmConfigPopup");
            deltickettypefrm.SetRenderMethodDelegate(new RenderMethod(__Renderdeltickettypefrm));
            return deltickettypefrm;
        }
    }
}
