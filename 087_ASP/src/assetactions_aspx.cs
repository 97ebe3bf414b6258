/*
 * Builds and renders the dialog fragments served by AssetActions.aspx. Each dialog is an HtmlForm
 * in the page's control tree, and one render method writes only the form whose action query value
 * matches. The constructor caches the file dependency list in static fields once, and
 * FrameworkInitialize builds all fourteen forms and registers that list for each instance. The
 * dispatcher finds forms by position, so their order in __BuildControlTree fixes the indices 0 to
 * 13 it renders. Most forms render through delegates that mix literal HTML, jQuery scripts for a
 * surrounding jQuery UI dialog, encoded request values, user settings, and database queries that
 * run only when that form renders.
 */
namespace ASP {
    using System;


    /// <summary>
    ///assetactions_aspx 的类。
    ///</summary>
    /// <remarks>
    ///自动生成的类。
    ///</remarks>
    public class assetactions_aspx : global::AssetActions, System.Web.IHttpHandler {

        /// <summary>
        /// Set to true once the first instance has stored the dependency list. Because the field is
        /// static, it is shared by every instance in the application domain, and every later
        /// constructor call skips the block that builds the list.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the dependency list in the object form returned by GetWrappedFileDependencies. The
        /// code never reads into it; it only hands the value to AddWrappedFileDependencies in
        /// FrameworkInitialize, once for every page instance.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the page's app-relative virtual path on every instance. On the first construction
        /// only, it also builds the two-entry dependency list and stores it in the static fields.
        /// FrameworkInitialize then registers that list without building it again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public assetactions_aspx() {
            string[] dependencies;
            ((global::System.Web.UI.Page)(this)).AppRelativeVirtualPath = "~/AssetActions.aspx";
            // The block runs while __initialized is still false, which is normally only for the
            // first instance created in the application domain.
            if ((global::ASP.assetactions_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/AssetActions.aspx";
                dependencies[1] = "~/AssetActions.aspx.cs";
                // GetWrappedFileDependencies turns the plain path array into the value that
                // AddWrappedFileDependencies accepts later. Only that returned value is kept; the
                // array itself is dropped.
                global::ASP.assetactions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is raised only after __fileDependencies has been assigned. An instance
                // that sees true therefore skips the block and finds the stored dependencies
                // already in place.
                global::ASP.assetactions_aspx.@__initialized = true;
            }
        }

        /// <remarks>
        /// __BuildControlfrmAddComment 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmAddComment() {
            // Builds the add-comment form. It gets no render delegate, so at render time the form
            // simply writes its one literal child: a label and an empty required textarea with id
            // txtComment.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // Every builder in this class uses the same pattern. When an object activator is
            // registered with HttpRuntime, the control comes from its GetService call for the
            // exact control type; otherwise it is created with new. A GetService result of another
            // type makes the cast throw, and a null result makes the first member access below
            // throw NullReferenceException.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            // The page field is assigned before any property is set, so from here on the field and
            // the control in the tree are the same object. The dispatcher renders it by position,
            // but page code can also reach it through frmAddComment.
            this.frmAddComment = @__ctrl;
            @__ctrl.ID = "frmAddComment";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl(@"
      <label>Comment:&nbsp;</label>
      <textarea name=""txtcomment"" cols=""60"" rows=""6"" id=""txtComment"" class=""required""></textarea>
  "));
            // The caller appends the returned form to the page as Controls[0], which is the index
            // the addcomment branch renders.
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControlfileup 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlfileup() {
            // Builds the document FileUpload control. It becomes child 0 of adddocfrm, and
            // __Renderadddocfrm places it in the File location cell by that index.
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.FileUpload)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.FileUpload))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            }
            this.fileup = @__ctrl;
            // The page's style sheet skin is applied before the ID and the inline width are set.
            // The values assigned afterward therefore take precedence over any the skin supplies
            // for the same properties.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "fileup";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:250px;");
            // The control is returned without a parent; __BuildControladddocfrm attaches it as the
            // first child.
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControltxtdocname 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtdocname() {
            // Builds the display-name TextBox, child 1 of adddocfrm. The addDoc branch styles it
            // through the selector #txtdocname, so changing the ID here also means changing that
            // rule.
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.txtdocname = @__ctrl;
            // The skin is applied before CssClass and the style attribute are set, so the explicit
            // filename class and the 250px width win over skin values.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtdocname";
            @__ctrl.CssClass = "filename";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width:250px;");
            // The 250px width matches the file input built by __BuildControlfileup, so both cells
            // of the upload table start equally wide.
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControlbtnOK 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            // Builds the document Upload button, child 2 of adddocfrm. The render method places it
            // inside a div whose visibility is hidden, so it stays in the form markup without
            // being visible in the dialog.
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnOK = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            // The Text value Upload is also what a submit button of this kind posts as its value
            // when it submits the form.
            @__ctrl.Text = "Upload";
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControladddocfrm 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladddocfrm() {
            // Builds the document upload form. It posts with multipart encoding and gets three
            // server controls appended in a fixed order that __Renderadddocfrm relies on by index.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.adddocfrm = @__ctrl;
            @__ctrl.ID = "adddocfrm";
            @__ctrl.Method = "post";
            // Multipart encoding is what lets the browser send the chosen file's bytes. With the
            // default encoding, a file input posts only the file name.
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            // fileup is appended first and becomes Controls[0] of this form.
            global::System.Web.UI.WebControls.FileUpload @__ctrl1 = this.@__BuildControlfileup();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlForm @__parser = @__ctrl;
            // @__parser is the same form under a second variable name. txtdocname, appended
            // through it, becomes Controls[1].
            global::System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControltxtdocname();
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlForm @__parser1 = @__ctrl;
            // btnOK becomes Controls[2]. Inserting another child before it would shift the index
            // the render method uses to place the hidden button.
            global::System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlbtnOK();
            ((System.Web.UI.IParserAccessor)(@__parser1)).AddParsedSubObject(@__ctrl3);
            // Once a render delegate is set, the form no longer writes its children itself.
            // __Renderadddocfrm writes the surrounding table and calls RenderControl on each child
            // where it belongs.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderadddocfrm));
            return @__ctrl;
        }

        /// <remarks>
        /// __Renderadddocfrm 方法。
        /// </remarks>
        private void @__Renderadddocfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the upload form's inner markup: a table with the file input and the
            // display-name box, an error row, and the hidden Upload button. parameterContainer is
            // the form itself, so its Controls indices are the append order used in
            // __BuildControladddocfrm.
            @__w.Write("\r\n    ");
            // Whatever LS.General.GetCsrfHtml returns is written as raw markup at the very start
            // of the form's content, ahead of the table.
            @__w.Write(LS.General.GetCsrfHtml());
            @__w.Write("\r\n    <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;font-size:12px\">" +
                    "\r\n        <tr>\r\n            <td>File location:</td>\r\n            <td>");
            // Controls[0] is the FileUpload and fills the File location cell.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("</td>\r\n        </tr>\r\n        <tr>\r\n            <td><label>Display name:</label></td>" +
                    "\r\n            <td>");
            // Controls[1] is the display-name TextBox and fills the second row.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("</td>\r\n        </tr>\r\n        <tr class=\"ui-state-error\">      \r\n            <td colspan=" +
                    "\"2\">\r\n               ");
            // The error span is written whenever the error parameter is not the empty string. A
            // request without the parameter gives null, which also differs from the empty string,
            // so an empty span is written in that case too.
            if ((base.Request["error"] != "")) {
                @__w.Write(" <span class=\"ui-state-error-text rred\">");
                // The message is HTML-encoded, so a value such as <b>Too big</b> shows as literal
                // text rather than being written as bold markup.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["error"]));
                @__w.Write("</span>  ");
            }
            @__w.Write("  \r\n            </td>\r\n        </tr>\r\n    </table>\r\n    <div style=\"visibility: hidden\">\r\n " +
                    "   ");
            // Controls[2], the Upload button, is rendered inside the div whose visibility is
            // hidden. It occupies its place in the layout but cannot be seen.
            parameterContainer.Controls[2].RenderControl(@__w);
            @__w.Write("\r\n    </div>\r\n");
        }

        /// <remarks>
        /// __BuildControladdtogroupfrm 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdtogroupfrm() {
            // Builds the add-to-group form. Its whole content comes from __Renderaddtogroupfrm, so
            // the group query runs only when this form is actually rendered, that is for the
            // addtogroup action.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.addtogroupfrm = @__ctrl;
            @__ctrl.ID = "addtogroupfrm";
            @__ctrl.Method = "post";
            // Multipart encoding and method post are set even though this form has no file input.
            // Its posted fields are the plain AddToGroupSelect values and the hidden ToAppend
            // input.
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 570px;");
            // No children are added to this form, so __Renderaddtogroupfrm writes every element
            // itself and never indexes parameterContainer.Controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddtogroupfrm));
            return @__ctrl;
        }

        /// <remarks>
        /// __Renderaddtogroupfrm 方法。
        /// </remarks>
        private void @__Renderaddtogroupfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes a scrollable multi-select of groups, a hidden ToAppend input, and a link that
            // creates a new group. The select is plain HTML, not a server control, so it is posted
            // as AddToGroupSelect with one value per selected option.
            @__w.Write("\r\n        ");
            // Only the groups that are neither built in nor dynamic are listed. NOLOCK lets the read
            // proceed past locks held by concurrent writers.
            System.Data.DataTable groups = LS.DB.ExecuteDataset("SELECT AssetGroupID, AssetGroup FROM tblAssetGroups WITH (NOLOCK) WHERE Builtin=0 AND (Dyn" +
                    "amic = 0 OR Dynamic IS NULL) ORDER BY AssetGroup");
            // size 10 shows ten rows at once and multiple allows several groups to be picked
            // together. The inline limits cap the box at 160px high and 550px wide.
            @__w.Write("\r\n        <select class=\"required\" name=\"AddToGroupSelect\" id=\"AddToGroupSelect\" siz" +
                    "e=\"10\" multiple=\"multiple\" style=\"float: left; margin-right: 20px; max-height: 160" +
                    "px; margin-left: 10px;max-width: 550px;overflow: auto;width:auto;min-width:160px;\">" +
                    "\r\n            ");
            // Each returned row becomes one option, in AssetGroup order. With no rows the select
            // is written empty, and the addtogroup branch's script then hides it.
            foreach (System.Data.DataRow dr in groups.Rows) {
                @__w.Write("\r\n                <option value=\"");
                // The group ID goes through Write(object), which writes its ToString value as-is.
                // The group name on the following lines is HTML-encoded, both in the title
                // attribute and in the visible option text.
                @__w.Write(dr["AssetGroupID"]);
                @__w.Write("\" title=\"");
                @__w.Write(base.Server.HtmlEncode(dr["AssetGroup"].ToString()));
                @__w.Write("\">");
                @__w.Write(base.Server.HtmlEncode(dr["AssetGroup"].ToString()));
                @__w.Write("</option>\r\n            ");
            }
            // The add-group link follows the list. The addtogroup script cancels its navigation
            // and opens its href in a nested dialog instead.
            @__w.Write("\r\n        </select>\r\n        <input id=\"ToAppend\" type=\"hidden\"/>\r\n        <br class" +
                    "=\"clear\"/>\r\n        <a class=\"btn addnewgroup\" id=\"addAssetGroup\" href=\"");
            // The link target is PathPrefix followed by the AssetgroupsActions.aspx path with
            // action=frmAddGroup. It resolves under the same prefix as every image and script path
            // in this class.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configuration/Assetgroups/AssetgroupsActions.aspx?action=frmAddGroup\" style=\"float:le" +
                    "ft; margin-left: 10px; margin-top: 10px; margin-bottom: 10px;\">\r\n            <im" +
                    "g width=\"10\" height=\"10\" style=\"padding-top:2px\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/plus.png\">\r\n             Add new group\r\n        </a>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlForm1 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm1() {
            // Builds the edit-comment form, child 3 of the page. It has no server children;
            // __RenderForm1 writes a textarea that is pre-filled with the current comment.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            // The delegate is set without any other children, so the textarea written by
            // __RenderForm1 is the form's only content.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderForm1));
            return @__ctrl;
        }

        /// <remarks>
        /// __RenderForm1 方法。
        /// </remarks>
        private void @__RenderForm1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The textarea here has id txtcomment and is marked required, like the one in the
            // add-comment form.
            @__w.Write("\r\n      <label>Comment:&nbsp;</label>\r\n      <textarea name=\"txtcomment\" cols=\"60\" row" +
                    "s=\"6\" id=\"txtcomment\" class=\"required\">");
            // The inherited comment value is HTML-encoded before being placed between the textarea
            // tags. Text containing < or a closing textarea tag therefore appears as characters
            // inside the box instead of ending the element early.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(comment));
            @__w.Write("</textarea>\r\n  ");
        }

        /// <remarks>
        /// __BuildControlgetqrcodes 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlgetqrcodes() {
            // Builds the multi-asset QR code options form, child 4. Every field is a plain HTML
            // input written by __Rendergetqrcodes, so nothing here is a server control.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.getqrcodes = @__ctrl;
            @__ctrl.ID = "getqrcodes";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 280px;");
            // A max-width of 280px keeps the options table narrow. The qrcodes branch positions
            // its label preview absolutely next to this table.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendergetqrcodes));
            return @__ctrl;
        }

        /// <remarks>
        /// __Rendergetqrcodes 方法。
        /// </remarks>
        private void @__Rendergetqrcodes(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the QR code options table: hostname, save-by value, paper type, orientation,
            // document type, three checkboxes and a color field. Each select starts on its first
            // option, and the checkbox states written here are the starting point that
            // enableOptions in the qrcodes branch adjusts.
            @__w.Write("\r\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;fon" +
                    "t-size:12px\">\r\n            <tr>\r\n                <td><label>Hostname:</label></td>\r" +
                    "\n                <td>\r\n                    ");
            Uri url = System.Web.HttpContext.Current.Request.Url;
            string hostname = url.Scheme + Uri.SchemeDelimiter + url.Host + ":" + url.Port.ToString() + LS.General.PathPrefix();
            // The Qrcodehostname column of the TsysConfig row whose Config is LSW is read and
            // converted to a string with ToString.
            string qrcodeHostname = LS.DB.ExecuteScalar("SELECT Qrcodehostname FROM TsysConfig WHERE Config='LSW' ").ToString();
            // A non-empty configured value replaces the request-derived hostname entirely,
            // including its scheme and port. An empty value keeps the derived one.
            if (qrcodeHostname != "") {
                hostname = qrcodeHostname;
            }
            @__w.Write("\r\n                    <input class=\"required\" id=\"hostname\" name=\"hostname\" ty" +
                    "pe=\"text\" value=\"");
            // The chosen hostname is HTML-encoded into the value attribute, so a quote character
            // in the configured value cannot close the attribute early.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(hostname));
            // Document type is a read-only box preset to 5x3; clicking it opens the labeldocs
            // dialog, and the chosen type returns into this box. Color is split into a visible
            // swatch and a hidden input named color that holds hex digits without #, starting at
            // 000000. Text next to code and Show URL start checked, while Title on top starts
            // unchecked.
            @__w.Write("\" style=\"width: 200px;\"/>\r\n                </td>\r\n            </tr>\r\n           " +
                    " <tr>\r\n                <td><label>Save using:</label></td>\r\n                <td" +
                    ">\r\n                    <select id=\"typeselect\" name=\"typeselect\" style=\"width: 130" +
                    "px;\">\r\n                        <option value=\"1\">Asset ID</option>\r\n              " +
                    "          <option value=\"2\">Asset Name</option>\r\n                        <option v" +
                    "alue=\"3\">Serial Number</option>\r\n                    </select>\r\n                </t" +
                    "d>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Paper type:</lab" +
                    "el></td>\r\n                <td>\r\n                    <select id=\"papertype\" name=" +
                    "\"papertype\" style=\"width: 130px;\">\r\n                        <option value=\"1\">A4 (E" +
                    "urope/Japan)</option>\r\n                        <option value=\"2\">Letter (America)</" +
                    "option>\r\n                    </select>\r\n                </td>\r\n            </tr>\r" +
                    "\n            <tr>\r\n                <td><label>Page orientation:</label></td>\r\n     " +
                    "           <td>\r\n                    <select id=\"orientation\" name=\"orientation\" s" +
                    "tyle=\"width: 130px;\">\r\n                        <option value=\"1\">Landscape</option>\r" +
                    "\n                        <option value=\"2\">Portrait</option>\r\n                    </" +
                    "select>\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n             " +
                    "   <td><label>Document type:</label></td>\r\n                <td>\r\n                   " +
                    " <input class=\"required\" readonly=\"readonly\" id=\"ToAppend\" name=\"ToAppend\" type=\"text\" " +
                    "value=\"5x3\" style=\"width: 50px;\"/>\r\n                </td>\r\n            </tr>\r\n    " +
                    "        <tr>\r\n                <td><label for=\"textalign\">Text next to code:</label><" +
                    "/td>\r\n                <td>\r\n                    <input id=\"textalign\" name=\"textal" +
                    "ign\" type=\"checkbox\" checked=\"checked\"/>\r\n                </td>\r\n            </tr>\r" +
                    "\n            <tr>\r\n                <td><label for=\"url\">Show URL:</label></td>\r\n    " +
                    "            <td>\r\n                    <input id=\"url\" name=\"url\" type=\"checkbox\" ch" +
                    "ecked=\"checked\"/>\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n   " +
                    "             <td><label for=\"titleposition\">Title on top of code:</label></td>\r\n        " +
                    "        <td>\r\n                    <input id=\"titleposition\" name=\"titleposition\" typ" +
                    "e=\"checkbox\"/>\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n         " +
                    "       <td><label>Color code:</label></td>\r\n                <td>\r\n                    " +
                    "<input type=\"text\" id=\"colorSelect\" style=\"width:20px; background-color: #000000\"/>\r\n   " +
                    "                 <input type=\"hidden\" id=\"color\" name=\"color\" value=\"000000\"/>\r\n        " +
                    "        </td>\r\n            </tr>\r\n        </table>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlForm2 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm2() {
            // Builds the label document chooser form, child 5, which the labeldocs action renders
            // beside a preview image.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.Form2 = @__ctrl;
            @__ctrl.ID = "Form2";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 280px;");
            // The render delegate supplies the only content, a select filled from tsysLabelDocs
            // each time the form renders.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderForm2));
            return @__ctrl;
        }

        /// <remarks>
        /// __RenderForm2 方法。
        /// </remarks>
        private void @__RenderForm2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes a ten-row single-choice select of label document types. The labeldocs branch
            // script preselects the current type in it and reacts to changes.
            @__w.Write("\r\n            ");
            // Every row of tsysLabelDocs is read. The query has no ORDER BY, so options appear in
            // whatever order the rows come back.
            System.Data.DataTable labelDocs = LS.DB.ExecuteDataset("SELECT type FROM tsysLabelDocs WITH (NOLOCK)");
            @__w.Write("\r\n            <select class=\"required\" name=\"LabelDocSelect\" id=\"LabelDocSelect\" s" +
                    "ize=\"10\" style=\"float: left; margin-right: 20px; max-height: 160px; margin-left" +
                    ": 10px;\">\r\n                ");
            foreach (System.Data.DataRow dr in labelDocs.Rows) {
                @__w.Write("\r\n                <option value=\"");
                // The option value is the type with all spaces removed, so a type stored as 5 x 3
                // gets the value 5x3. That space-free form is what the labeldocs script matches
                // against the current parameter, and what names the preview image under
                // images/labeldocs.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["type"].ToString().Replace(" ", "")));
                @__w.Write("\">");
                // The visible text keeps the stored spacing. Both the value and the text are
                // HTML-encoded.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["type"].ToString()));
                @__w.Write("</option>\r\n                ");
            }
            @__w.Write("\r\n            </select>\r\n        ");
        }

        /// <remarks>
        /// __BuildControlgetqrcodessingle 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlgetqrcodessingle() {
            // Builds the single-asset QR code form, child 6, which the qrcodesingle action renders
            // after setting up its color picker.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.getqrcodessingle = @__ctrl;
            @__ctrl.ID = "getqrcodessingle";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 280px;");
            // As with the multi-asset form, the render delegate writes every field and no server
            // children are attached.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendergetqrcodessingle));
            return @__ctrl;
        }

        /// <remarks>
        /// __Rendergetqrcodessingle 方法。
        /// </remarks>
        private void @__Rendergetqrcodessingle(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes hostname, save-by value, code size, a show-name checkbox and a color field
            // for one code. The hostname default is derived exactly as in __Rendergetqrcodes,
            // including the override from TsysConfig.
            @__w.Write("\r\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;fon" +
                    "t-size:12px\">\r\n            <tr>\r\n                <td><label>Hostname:</label></td>\r" +
                    "\n                <td>\r\n                    ");
            Uri url = System.Web.HttpContext.Current.Request.Url;
            string hostname = url.Scheme + Uri.SchemeDelimiter + url.Host + ":" + url.Port.ToString() + LS.General.PathPrefix();
            string qrcodeHostname = LS.DB.ExecuteScalar("SELECT Qrcodehostname FROM TsysConfig WHERE Config='LSW' ").ToString();
            if (qrcodeHostname != "") {
                hostname = qrcodeHostname;
            }
            @__w.Write("\r\n                    <input class=\"required\" id=\"hostname\" name=\"hostname\" ty" +
                    "pe=\"text\" value=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(hostname));
            @__w.Write("\" style=\"width: 200px;\"/>\r\n                </td>\r\n            </tr>\r\n           " +
                    " <tr>\r\n                <td><label>Save using:</label></td>\r\n                <td" +
                    ">\r\n                    <select id=\"typeselect\" name=\"typeselect\" style=\"width: 130" +
                    "px;\">\r\n                        <option value=\"1\">Asset ID</option>\r\n              " +
                    "          <option value=\"2\">Asset Name</option>\r\n                        <option v" +
                    "alue=\"3\">Serial Number</option>\r\n                    </select>\r\n                </t" +
                    "d>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Size code:</lab" +
                    "el></td>\r\n                <td>\r\n                    <select id=\"sizeselect\" name" +
                    "=\"sizeselect\" style=\"width: 75px;\">\r\n                        ");
            // The size list has 22 options. For i from 1 to 22, the posted value is i + 2 and the
            // label is i * 37 + 75 pixels. So i = 1 gives value 3 shown as 112, i = 2 gives value
            // 4 shown as 149, and i = 22 gives value 24 shown as 889.
            for (int i = 1; i < 23; i = (i + 1)) {
                @__w.Write("\r\n                            <option value=\"");
                // Both numbers pass through the object overload of HtmlEncode, which writes them
                // as plain decimal strings.
                @__w.Write(System.Web.HttpUtility.HtmlEncode((i + 2)));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(((i * 37) + 75)));
                @__w.Write("</option>\r\n                        ");
            }
            // The show-name checkbox starts unchecked, so it posts nothing unless ticked. The
            // color swatch and the hidden color value start at black, 000000, as in the
            // multi-asset form.
            @__w.Write("\r\n                    </select>\r\n                    &nbsp;px\r\n                </" +
                    "td>\r\n            </tr>\r\n            <tr>\r\n                <td>&nbsp;</td>\r\n          " +
                    "      <td><label><input type=\"checkbox\" id=\"showname\" name=\"showname\"/>Show asset name" +
                    "</label></td>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Color " +
                    "code:</label></td>\r\n                <td>\r\n                    <input type=\"text\" " +
                    "id=\"colorSelect\" style=\"width:20px; background-color: #000000\"/>\r\n                  " +
                    "  <input type=\"hidden\" id=\"color\" name=\"color\" value=\"000000\"/>\r\n                </td" +
                    ">\r\n            </tr>\r\n        </table>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlfrmAssetfieldschange 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmAssetfieldschange() {
            // Builds the field-change form, child 7. Its fixed 420px width contains the remove
            // link, which the template row places absolutely at left 380px.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmAssetfieldschange = @__ctrl;
            @__ctrl.ID = "frmAssetfieldschange";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 420px;");
            // Only the render delegate supplies content. The rows a user adds later are copies
            // made in the browser, not server controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderfrmAssetfieldschange));
            return @__ctrl;
        }

        /// <remarks>
        /// __RenderfrmAssetfieldschange 方法。
        /// </remarks>
        private void @__RenderfrmAssetfieldschange(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes a single template row, id customfieldtr, holding a field select, an empty
            // fieldFillIn div and a remove link. The assetfieldschange script copies this row's
            // inner HTML to add rows, so any change to this markup changes every added row as
            // well.
            @__w.Write("\r\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;fon" +
                    "t-size:12px\" id=\"customFieldsTable\">\r\n            <tr id=\"customfieldtr\">\r\n       " +
                    "         <td class=\"customfieldtd\" style=\"position: relative;\">\r\n                    <select class=\"fieldSelect\" name=\"fieldSelect\" style=\"width: 1" +
                    "50px; float: left;\">\r\n                        <option value=\"-1\">No field selected.." +
                    ".</option>\r\n                        ");
            // Each row of the inherited CustomFieldValues becomes an option carrying data-custom
            // 1, data-type and data-info. The script reads data-type to decide which input to
            // build. The option value is Customname, and the leading option with value -1 stands
            // for no field chosen.
            foreach (System.Data.DataRow dr in CustomFieldValues.Rows) {
                @__w.Write("\r\n                            <option data-custom=\"1\" data-type=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Type"]));
                @__w.Write("\" data-info=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Info"]));
                @__w.Write("\" value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Customname"]));
                @__w.Write("\">");
                // Displayname is the visible text, while Customname, used as the value, becomes
                // the posted field's key through the xx prefix the script adds.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Displayname"]));
                @__w.Write("</option>\r\n                        ");
            }
            // The assetfieldschange branch hides the remove link inside #customfieldtr, so only
            // copied rows can be removed and the template row always stays.
            @__w.Write("\r\n                    </select>\r\n                    <div class=\"fieldFillIn\" s" +
                    "tyle=\"float: left; margin-left: 5px;\"></div>\r\n                    <a style=\"positio" +
                    "n: absolute; left: 380px;\" href=\"#\" class=\"removeCustomField btn\" title=\"remove fie" +
                    "ld\"><img src=\"");
            // The minus image path is built from PathPrefix, like every other image path in this
            // class.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/minus.png\" alt=\"remove field\"/></a>\r\n                </td>\r\n            </tr>" +
                    "\r\n        </table>\r\n    ");
        }

        /// <remarks>
        /// __BuildControladdingassets 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlInputHidden @__BuildControladdingassets() {
            // Builds the hidden input that carries the selected asset IDs for the selectasset
            // action. setAddingAssets in that branch's script writes a comma-separated list into
            // it, such as 12,40 when the rows with ids 12 and 40 are checked.
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlInputHidden)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            this.addingassets = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The id addingassets is what the selectasset script addresses with
            // input#addingassets, so the two must stay in step.
            @__ctrl.ID = "addingassets";
            @__ctrl.Name = "addingassets";
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControlForm3 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm3() {
            // Builds the form, child 8, that only wraps the addingassets hidden input between two
            // whitespace literals. With no render delegate, its three children render in the order
            // they were appended.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.Form3 = @__ctrl;
            @__ctrl.ID = "Form3";
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::System.Web.UI.HtmlControls.HtmlForm @__parser = @__ctrl;
            // The hidden input is the form's second child, after a line-break literal and before a
            // closing one.
            global::System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl1 = this.@__BuildControladdingassets();
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl1);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControlselectuserfrm 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlselectuserfrm() {
            // Builds the user picker form, child 9. Its content comes from __Renderselectuserfrm,
            // and the selectuser branch script fills its lists.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.selectuserfrm = @__ctrl;
            @__ctrl.ID = "selectuserfrm";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 700px; position: relative;");
            // The relative positioning and 700px cap are set on the form element itself, which the
            // tab strip and the list boxes inside it lay out against.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderselectuserfrm));
            return @__ctrl;
        }

        /// <remarks>
        /// __Renderselectuserfrm 方法。
        /// </remarks>
        private void @__Renderselectuserfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the picker: an optional tab strip, a page-size select, a domain select filled
            // on the server, a search box, and five list boxes of which only userSelect starts
            // visible. The lists start empty; the selectuser script fills them by posting to
            // AssetActions.aspx.
            @__w.Write("\r\n        ");
            // The domain list is fetched before any markup that depends on it, through a new
            // ActiveDirectoryController wrapping a new ActiveDirectoryRepository on every render.
            System.Collections.Generic.List<string> domains = new LS.Controllers.ActiveDirectoryController(new LS.DAL.ActiveDirectoryRepository()).GetAllUserdomains();
            // The tab strip is written only when relations equals 1. Otherwise only the user list
            // is reachable, because the other four selects start with display none and nothing
            // else shows them.
            if ((base.Request["relations"] == "1")) {
                @__w.Write("\r\n            <div class=\"scanningblock\" style=\"width:100%; padding: 0px; margin" +
                        "-top: 10px;\">\r\n                <div id=\"SelectServerTab\" style=\"margin-top: 0px" +
                        ";width:100%\">\r\n                    <div class=\"menubar\" style=\"position: relative;" +
                        " height: 30px;\">\r\n                        <div id=\"menuheader\">\r\n              " +
                        "              <div>\r\n                                ");
                // The tabs control goes through Write(object), which writes its ToString value.
                // Its Names, Icons and Ids lists are parallel, so the n-th entry of each belongs
                // to the same tab. The five ids must match the case labels in the script's loadTab
                // and tab-click handlers.
                @__w.Write(new LS.CustomControls.LsTabsControl {ID = "selectserverd", Selected = "AD users", CustomStyle = "float: left;", Names = new System.Collections.Generic.List<string> {"AD users", "OUs", "AD groups", "Local users", "Microsoft Entra ID users"}, Icons = new System.Collections.Generic.List<string> {"users.png", "ou.gif", "user2.png", "user.png", "azureAd16.png"}, Ids = new System.Collections.Generic.List<string> {"userstab", "oustab", "adgroupsstab", "localuserstab", "azureaduserstab"}});
                @__w.Write("\r\n                            </div>\r\n                            <div class=\"cl" +
                        "earall\">\r\n                            </div>\r\n                        </div>\r\n  " +
                        "                  </div>\r\n                </div>\r\n            </div>\r\n        " +
                        "    <br class=\"clear\"/>\r\n            <br />\r\n        ");
            }
            // Page sizes run from 250 to 5000, with 250 first and so selected by default. The
            // scripts divide each reply's total by this value to get the page count.
            @__w.Write("\r\n        <div id=\"selectFromAllUsers\">\r\n            <div style=\"display: flex\">" +
                    "\r\n                <div style=\"width: 210px; display: flex; align-items: center; mar" +
                    "gin-bottom: 5px;\">\r\n                    <span id=\"selectUsersTitle\">All Users </span>" +
                    "\r\n                    <span id=\"totalusers\"></span>\r\n                </div>\r\n    " +
                    "            <div style=\"margin-left: auto\">\r\n                    <label style=\"floa" +
                    "t:none\">Display:</label>\r\n                    <select class=\"required stylish\" name=" +
                    "\"displayUsersSelect\" id=\"displayUsersSelect\" style=\"margin-right: 0px; margin-left: " +
                    "5px; width: 65px; position: relative;float:none\">\r\n                        <option valu" +
                    "e=\"250\">250</option>\r\n                        <option value=\"500\">500</option>\r\n    " +
                    "                    <option value=\"1000\">1000</option>\r\n                        <optio" +
                    "n value=\"2500\">2500</option>\r\n                        <option value=\"5000\">5000</opt" +
                    "ion>\r\n                    </select>\r\n                </div>\r\n            </div>\r\n   " +
                    "         <div id=\"userPages\" style=\"height: 20px; margin-bottom: 15px; width: 100%;\">\r\n  " +
                    "              previous - 1 - next page\r\n            </div>\r\n            <div id=\"dom" +
                    "SelectDiv\" style=\"display: flex\">\r\n                <label for=\"domselect\" style=\"flo" +
                    "at: none; white-space: nowrap\">User domain: </label>\r\n                <select id=\"dom" +
                    "select\" class=\"stylish\" style=\"margin-left: 5px;width: 100%;float:none\">\r\n          " +
                    "          ");
            // One option per domain, encoded for both value and text. The first domain in the list
            // starts selected and is sent with each user, OU and group lookup.
            foreach (string domain in domains) {
                @__w.Write("\r\n                        <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(domain));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(domain));
                @__w.Write("</option>\r\n                    ");
            }
            @__w.Write("\r\n                </select>\r\n            </div>\r\n            <input id=\"usertxt\"" +
                    " type=\"text\" style=\"max-height: 160px;width: 100%; margin-top: 5px;\" placeholder=\"Sear" +
                    "ch...\"/>\r\n            <select class=\"required stylish userSelectList\" name=\"userSe" +
                    "lect\" id=\"userSelect\" size=\"15\" style=\"height: 200px;width: 100%; position: relativ" +
                    "e;\" ");
            // With multiple=1, each of the five list boxes is written with the multiple attribute,
            // so several entries can be chosen at once. Without it, every list accepts a single
            // choice.
            if ((base.Request["multiple"] == "1")) {
                @__w.Write("multiple = \"multiple\"");
            }
            @__w.Write("></select>\r\n            <select class=\"required stylish userSelectList\" name=\"ou" +
                    "Select\" id=\"ouSelect\" size=\"15\" style=\"height: 200px;width: 100%; position: relativ" +
                    "e; display: none;\" ");
            if ((base.Request["multiple"] == "1")) {
                @__w.Write("multiple = \"multiple\"");
            }
            @__w.Write("></select>\r\n            <select class=\"required stylish userSelectList\" name=\"ad" +
                    "groupSelect\" id=\"adgroupSelect\" size=\"15\" style=\"height: 200px;width: 100%; positio" +
                    "n: relative; display: none;\" ");
            if ((base.Request["multiple"] == "1")) {
                @__w.Write("multiple = \"multiple\"");
            }
            @__w.Write("></select>\r\n            <select class=\"required stylish userSelectList\" name=\"lo" +
                    "calusersSelect\" id=\"localusersSelect\" size=\"15\" style=\"height: 200px;width: 100%; pos" +
                    "ition: relative; display: none;\" ");
            if ((base.Request["multiple"] == "1")) {
                @__w.Write("multiple = \"multiple\"");
            }
            @__w.Write("></select>\r\n            <select class=\"required stylish userSelectList\" name=\"az" +
                    "ureadusersSelect\" id=\"azureadusersSelect\" size=\"15\" style=\"height: 200px;width: 100%;" +
                    " position: relative; display: none;\" ");
            if ((base.Request["multiple"] == "1")) {
                @__w.Write("multiple = \"multiple\"");
            }
            // selectedType starts at 1, matching the user list that is visible first. The tab
            // handler sets it from 2 to 5 when another list is shown, so the posted value follows
            // the visible list.
            @__w.Write("></select>\r\n            <br class=\"clear\"/>\r\n        </div>\r\n        <label id=\"AD" +
                    "Legend\" style=\"margin-left: 25px; position: relative; top: -10px \">* User is disabled" +
                    " in AD.</label>\r\n        <input type=\"hidden\" id=\"selectedType\" name=\"selectedType" +
                    "\" value=\"1\"/>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlfrmAddRelation 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmAddRelation() {
            // Builds the relation form, child 10, rendered for the addrelation action.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmAddRelation = @__ctrl;
            @__ctrl.ID = "frmAddRelation";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 350px; position: relative;");
            // As with the other dialog forms, the delegate writes every field; the form keeps no
            // server children.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderfrmAddRelation));
            return @__ctrl;
        }

        /// <remarks>
        /// __RenderfrmAddRelation 方法。
        /// </remarks>
        private void @__RenderfrmAddRelation(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes relation type, start and end dates, buttons for choosing an asset, a user or
            // the top console user, a comments box, and three hidden fields. The hidden
            // assetOrUser, assetOrUserData and assetUserRelationType inputs start empty and are
            // posted with the form.
            @__w.Write("\r\n            <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-se" +
                    "rif;font-size:12px\">\r\n                <tr>\r\n                    <td><label style=" +
                    "\"white-space: nowrap;\">Relation type:</label></td>\r\n                    <td>\r\n        " +
                    "            ");
            // Relation types are fetched for LS.Enums.RelationType.Ticket through a new
            // AssetRelationController over a new AssetRelationRepository. The first type returned
            // is the one selected initially.
            System.Collections.Generic.List<LS.Models.Assets.AssetRelationType> relationTypes = new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository()).GetAssetRelationTypes(LS.Enums.RelationType.Ticket);
            @__w.Write("\r\n                        <select id=\"typeSelect\" name=\"typeSelect\">\r\n                        " +
                    "");
            foreach (LS.Models.Assets.AssetRelationType relationType in relationTypes) {
                @__w.Write("\r\n                            <option value=\"");
                // Each option is valued by RelationTypeId and labelled by Name, both HTML-encoded.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(relationType.RelationTypeId));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(relationType.Name));
                @__w.Write("</option>  \r\n                        ");
            }
            @__w.Write("\r\n                        </select>\r\n                    </td>\r\n                " +
                    "</tr>\r\n                <tr>\r\n                    <td><label for=\"startdate\">Start " +
                    "Date:</label></td>\r\n                    <td>\r\n                        <input id=\"st" +
                    "artdate\" class=\"datepicker required\" type=\"text\" value=\"");
            // The start date defaults to the server's current local time, formatted with the
            // current user's DateFormat and HTML-encoded. The end date starts empty and is not
            // marked required.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DateTime.Now.ToString(LS.User.Current().DateFormat)));
            @__w.Write("\" name=\"startdate\">\r\n                    </td>\r\n                </tr>\r\n        " +
                    "        <tr>\r\n                    <td><label for=\"startdate\">End Date:</label></td" +
                    ">\r\n                    <td>\r\n                        <input id=\"enddate\" class=\"d" +
                    "atepicker\" type=\"text\" name=\"enddate\">\r\n                    </td>\r\n                </" +
                    "tr>\r\n                <tr>\r\n                    <td><label style=\"white-space: nowrap;" +
                    "\">Asset / User:</label></td>\r\n                    <td id=\"selectedForRelation\" sty" +
                    "le=\"white-space: nowrap;\">\r\n                        <a href=\"#\" id=\"selectAssetFor" +
                    "Relation\" class=\"btn\"><img width=\"10\" height=\"10\" src=\"");
            // The asset, user and top-console buttons are links with href #, so clicking them does
            // not navigate. Their image paths are built from PathPrefix.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/block.png\" alt=\"\"/>&nbsp;Select Asset</a>\r\n                    </td>\r\n      " +
                    "          </tr>\r\n                <tr>\r\n                    <td>&nbsp;</td>\r\n      " +
                    "              <td><a href=\"#\" id=\"selectUserForRelation\" class=\"btn\"><img width=\"10\" he" +
                    "ight=\"10\"src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user.png\" alt=\"\"/>&nbsp;Select User, OU or AD group</a></td>\r\n               " +
                    " </tr>\r\n                <tr>\r\n                    <td>&nbsp;</td>\r\n                  " +
                    "  <td><a href=\"#\" id=\"selectMostLoggedOn\" class=\"btn\"><img width=\"10\" height=\"10\"src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/usersm.png\" alt=\"\"/>&nbsp;Top Console User</a></td>\r\n                </tr>\r\n    " +
                    "            <tr>\r\n                    <td valign=\"top\"><label>Comments:</label></td>" +
                    "\r\n                    <td>\r\n                        <textarea id=\"comments\" name=\"c" +
                    "omments\" rows=\"5\" cols=\"30\"></textarea>\r\n                    </td>\r\n                </" +
                    "tr>\r\n            </table>\r\n            <input type=\"hidden\" id=\"assetOrUser\" name=" +
                    "\"assetOrUser\"/>\r\n            <input type=\"hidden\" id=\"assetOrUserData\" name=\"asset" +
                    "OrUserData\"/>\r\n            <input type=\"hidden\" id=\"assetUserRelationType\" name=\"asse" +
                    "tUserRelationType\"/>\r\n        ");
        }

        /// <remarks>
        /// __BuildControlFileText 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.FileUpload @__BuildControlFileText() {
            // Builds the image FileUpload, child 0 of frmUploadImg. Its accept attribute lists
            // .jpg, .gif, .bmp and .png, which narrows the browser's file chooser; the text above
            // the input states the same four extensions.
            global::System.Web.UI.WebControls.FileUpload @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.FileUpload)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.FileUpload))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.FileUpload();
            }
            this.FileText = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "FileText";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("size", "35");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("accept", ".jpg, .gif, .bmp, .png");
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControlbtnOKimg 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnOKimg() {
            // Builds the image Upload button, child 1 of frmUploadImg, with class btn. Like btnOK,
            // it is rendered inside a div whose visibility is hidden.
            global::System.Web.UI.WebControls.Button @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.WebControls.Button)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Button();
            }
            this.btnOKimg = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOKimg";
            @__ctrl.Text = "Upload";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "btn");
            return @__ctrl;
        }

        /// <remarks>
        /// __BuildControlfrmUploadImg 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmUploadImg() {
            // Builds the image upload form, child 11. It sets Name as well as ID, uses multipart
            // encoding so the file content is posted, and fixes its height at 100px.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmUploadImg = @__ctrl;
            @__ctrl.ID = "frmUploadImg";
            @__ctrl.Method = "post";
            @__ctrl.Name = "frmUploadImg";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 100px;");
            // FileText is appended first and becomes Controls[0].
            global::System.Web.UI.WebControls.FileUpload @__ctrl1 = this.@__BuildControlFileText();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlForm @__parser = @__ctrl;
            // btnOKimg is appended second and becomes Controls[1]; __RenderfrmUploadImg depends on
            // that order.
            global::System.Web.UI.WebControls.Button @__ctrl2 = this.@__BuildControlbtnOKimg();
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl2);
            // The delegate takes over rendering, so the two children appear only where
            // __RenderfrmUploadImg calls RenderControl on them.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderfrmUploadImg));
            return @__ctrl;
        }

        /// <remarks>
        /// __RenderfrmUploadImg 方法。
        /// </remarks>
        private void @__RenderfrmUploadImg(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes the image upload layout: the markup returned by LS.General.GetCsrfHtml, an
            // accepted-extensions note, the file input, an error span, the hidden Upload button,
            // and a loading block that starts hidden.
            @__w.Write("\r\n        ");
            @__w.Write(LS.General.GetCsrfHtml());
            @__w.Write("\r\n        <table style=\"font-family:Arial, Helvetica, sans-serif;font-size: 12px;" +
                    "\">\r\n            <tr>\r\n                <td>Accepted file extensions: .jpg, .png, .gi" +
                    "f and .bmp</td>\r\n            </tr>\r\n        </table>\r\n        <table width=\"100%" +
                    "\" style=\"font-family:Arial, Helvetica, sans-serif;font-size: 12px;\">\r\n            <tr" +
                    ">\r\n                 <td>File location: </td>\r\n                 <td style=\"text-alig" +
                    "n: right\">");
            // Controls[0], the image file input, is written into the right-aligned cell.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("</td>\r\n           \r\n             </tr>\r\n        </table>\r\n        \r\n        <span " +
                    "class=\"rred\">");
            // Unlike the document form, the error span here is written on every render.
            // Server.HtmlEncode of a missing error parameter produces nothing, which leaves the
            // span empty.
            @__w.Write(base.Server.HtmlEncode(base.Request["error"]));
            @__w.Write("</span>\r\n   \r\n        <div style=\"visibility: hidden\">\r\n            ");
            // Controls[1], the image Upload button, is placed inside the hidden div.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n\r\n        <div style=\"visibility:hidden; text-align: center; ver" +
                    "tical-align: central\" id=\"loading\" >\r\n            <img class=\"loadingGif\" src=\"");
            // The loading block says Processing File and starts with visibility hidden. Its image
            // path is built from PathPrefix.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/loading.gif\" />\r\n            <br class=\"clear\"/>\r\n            <span styl" +
                    "e=\"font-family:Arial, Helvetica, sans-serif;font-size: 12px;\">Processing File ...</" +
                    "span>\r\n        </div>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlfrmaddtolocation 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmaddtolocation() {
            // Builds the location form, child 12, rendered for the addtolocation action. Its Name
            // and ID are both frmaddtolocation.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmaddtolocation = @__ctrl;
            @__ctrl.ID = "frmaddtolocation";
            @__ctrl.Method = "post";
            @__ctrl.Name = "frmaddtolocation";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.Enctype = "multipart/form-data";
            // The delegate writes the location select. That select's query runs only when this
            // form renders, using the assetid request value.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderfrmaddtolocation));
            return @__ctrl;
        }

        /// <remarks>
        /// __Renderfrmaddtolocation 方法。
        /// </remarks>
        private void @__Renderfrmaddtolocation(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes a select of candidate locations for the asset named by the assetid parameter,
            // followed by a link that creates a new location for that asset.
            @__w.Write("\r\n        <table width=\"100%\" id=\"selectmap\">\r\n            <tr>\r\n             " +
                    "   <td>\r\n                    <select id=\"locationSelect\" name=\"locationSelect\">" +
                    "\r\n                        ");
            // Candidates are assets whose Assettype equals 66, excluding the asset itself, ordered
            // by name. assetid is bound as the @thisid parameter rather than spliced into the SQL
            // text.
            System.Data.DataTable locations = LS.DB.ExecuteDataset("SELECT AssetID, Assetname FROM tblAssets WITH (NOLOCK) WHERE Assettype=66 AND AssetID " +
                    "<> @thisid ORDER BY Assetname ASC", LS.DB.NewDBParameter("@thisid", base.Request["assetid"]));
            // Each candidate becomes an option valued by AssetID and labelled by Assetname. With
            // no candidates the select is empty, and the new-location link remains the only
            // action.
            foreach (System.Data.DataRow locationRow in locations.Rows) {
                @__w.Write("\r\n                                    <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(locationRow["AssetID"]));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(locationRow["Assetname"]));
                @__w.Write("</option>\r\n                            ");
            }
            @__w.Write("\r\n                    </select>\r\n                    &nbsp;\r\n                   " +
                    " <a id=\"newloc\" href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Map.aspx?new=1&aid=");
            // assetid is HTML-encoded before being appended to Map.aspx?new=1&aid=, so quotes or
            // angle brackets in it cannot leave the href attribute.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["assetid"]));
            @__w.Write("\" class=\"btn\" style=\"margin-top: -2px;\"><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/addloc.png\" align=\"absbottom\"/>&nbsp;Add to a new location</a>\r\n             " +
                    "   </td>\r\n            </tr>\r\n        </table>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlmasseditinfoform 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlmasseditinfoform() {
            // Builds the mass-edit explanation form, child 13. The masseditinfo branch finds it
            // through the id masseditinfoform.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            this.masseditinfoform = @__ctrl;
            @__ctrl.ID = "masseditinfoform";
            @__ctrl.Method = "post";
            @__ctrl.Name = "frmaddtolocation";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.Enctype = "multipart/form-data";
            // Its content is static text and images written by the delegate, apart from the
            // PathPrefix in each image source.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendermasseditinfoform));
            return @__ctrl;
        }

        /// <remarks>
        /// __Rendermasseditinfoform 方法。
        /// </remarks>
        private void @__Rendermasseditinfoform(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Writes help text with three screenshots and a seenit checkbox. The checkbox starts
            // unchecked and is posted with the form only when ticked.
            @__w.Write("\r\n        <p>\r\n            This page can be used to edit the data of all your asset" +
                    "s quickly and easily, just like an excel document.\r\n        </p>\r\n        <p style=" +
                    "\"margin-bottom: 5px;\"><img width=\"298\" height=\"165\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/masseditinfo1.png\"/></p>\r\n        <p>\r\n            Simply click on a field," +
                    " marked with a blue triangle, and a box appears allowing you to change the data.\r\n   " +
                    "     </p>\r\n        <p style=\"margin-bottom: 5px;\"><img width=\"304\" height=\"166\" alt=" +
                    "\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/masseditinfo2.png\"/></p>\r\n        <p>\r\n            In case of custom fields it" +
                    " is even possible to select between given options using comboboxes, dropdowns, radiob" +
                    "utton lists, ...\r\n        </p>\r\n        <p style=\"margin-bottom: 5px;\"><img width=\"" +
                    "246\" height=\"156\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            // The third screenshot path, like the first two, is PathPrefix followed by images/ and
            // a fixed file name. The checkbox label follows after a clearing line break.
            @__w.Write("images/masseditinfo3.png\"/></p>\r\n        <br class=\"clear\"/>\r\n        <label styl" +
                    "e=\"margin-bottom: 5px;\"><input type=\"checkbox\" id=\"seenit\" name=\"seenit\"/>&nbsp;Do no" +
                    "t show this in the future.</label>\r\n    ");
        }

        /// <remarks>
        /// __BuildControlTree 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.assetactions_aspx @__ctrl) {
            // Builds the page-level tree: page settings first, then the fourteen dialog forms
            // appended as the page's children in a fixed order, then the render delegate.
            // Responses are encoded as UTF-8.
            @__ctrl.ResponseEncoding = "utf-8";
            // With view state off, the page and its controls keep no state between requests. The
            // FileUpload, TextBox and Button values therefore exist only in what each request
            // posts.
            @__ctrl.EnableViewState = false;
            // Event validation is off, so posted values and postback events are not checked
            // against the controls and values this page rendered.
            @__ctrl.EnableEventValidation = false;
            // InitializeCulture runs here, before any render method formats the start date or
            // reads the currency symbol. Any culture it sets therefore applies to that output.
            this.InitializeCulture();
            // frmAddComment becomes Controls[0], the form the addcomment branch renders.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlfrmAddComment();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            // Each @__parser variable is just the page under a new name. Every append below goes
            // to the page's own Controls collection, one after another.
            global::ASP.assetactions_aspx @__parser = @__ctrl;
            // adddocfrm becomes Controls[1]. The addDoc branch renders it inside a body whose
            // colors follow dark mode.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControladddocfrm();
            ((System.Web.UI.IParserAccessor)(@__parser)).AddParsedSubObject(@__ctrl2);
            global::ASP.assetactions_aspx @__parser1 = @__ctrl;
            // addtogroupfrm becomes Controls[2] and is rendered by the addtogroup branch after its
            // script.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3 = this.@__BuildControladdtogroupfrm();
            ((System.Web.UI.IParserAccessor)(@__parser1)).AddParsedSubObject(@__ctrl3);
            global::ASP.assetactions_aspx @__parser2 = @__ctrl;
            // Form1, the edit-comment form, becomes Controls[3] for the editcomment branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl4 = this.@__BuildControlForm1();
            ((System.Web.UI.IParserAccessor)(@__parser2)).AddParsedSubObject(@__ctrl4);
            global::ASP.assetactions_aspx @__parser3 = @__ctrl;
            // getqrcodes becomes Controls[4], rendered by the qrcodes branch between its script
            // and the label preview.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl5 = this.@__BuildControlgetqrcodes();
            ((System.Web.UI.IParserAccessor)(@__parser3)).AddParsedSubObject(@__ctrl5);
            global::ASP.assetactions_aspx @__parser4 = @__ctrl;
            // Form2, the label document chooser, becomes Controls[5] for the labeldocs branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl6 = this.@__BuildControlForm2();
            ((System.Web.UI.IParserAccessor)(@__parser4)).AddParsedSubObject(@__ctrl6);
            global::ASP.assetactions_aspx @__parser5 = @__ctrl;
            // getqrcodessingle becomes Controls[6] for the qrcodesingle branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl7 = this.@__BuildControlgetqrcodessingle();
            ((System.Web.UI.IParserAccessor)(@__parser5)).AddParsedSubObject(@__ctrl7);
            global::ASP.assetactions_aspx @__parser6 = @__ctrl;
            // frmAssetfieldschange becomes Controls[7] for the assetfieldschange branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl8 = this.@__BuildControlfrmAssetfieldschange();
            ((System.Web.UI.IParserAccessor)(@__parser6)).AddParsedSubObject(@__ctrl8);
            global::ASP.assetactions_aspx @__parser7 = @__ctrl;
            // Form3, holding only the addingassets hidden input, becomes Controls[8] for the
            // selectasset branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl9 = this.@__BuildControlForm3();
            ((System.Web.UI.IParserAccessor)(@__parser7)).AddParsedSubObject(@__ctrl9);
            global::ASP.assetactions_aspx @__parser8 = @__ctrl;
            // selectuserfrm becomes Controls[9] for the selectuser branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl10 = this.@__BuildControlselectuserfrm();
            ((System.Web.UI.IParserAccessor)(@__parser8)).AddParsedSubObject(@__ctrl10);
            global::ASP.assetactions_aspx @__parser9 = @__ctrl;
            // frmAddRelation becomes Controls[10] for the addrelation branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl11 = this.@__BuildControlfrmAddRelation();
            ((System.Web.UI.IParserAccessor)(@__parser9)).AddParsedSubObject(@__ctrl11);
            global::ASP.assetactions_aspx @__parser10 = @__ctrl;
            // frmUploadImg becomes Controls[11] for the imgupload branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl12 = this.@__BuildControlfrmUploadImg();
            ((System.Web.UI.IParserAccessor)(@__parser10)).AddParsedSubObject(@__ctrl12);
            global::ASP.assetactions_aspx @__parser11 = @__ctrl;
            // frmaddtolocation becomes Controls[12] for the addtolocation branch.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl13 = this.@__BuildControlfrmaddtolocation();
            ((System.Web.UI.IParserAccessor)(@__parser11)).AddParsedSubObject(@__ctrl13);
            global::ASP.assetactions_aspx @__parser12 = @__ctrl;
            // masseditinfoform becomes Controls[13], the highest index the dispatcher uses. Adding
            // a form anywhere but after this line shifts indices that the render method
            // hard-codes.
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl14 = this.@__BuildControlmasseditinfoform();
            ((System.Web.UI.IParserAccessor)(@__parser12)).AddParsedSubObject(@__ctrl14);
            // The page renders through __Render__control1 instead of rendering its children, so
            // none of the fourteen forms appears unless that method renders it by index. All the
            // builders above still run on every request, whatever the action.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        /// <remarks>
        /// __Render__control1 方法。
        /// </remarks>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Called before anything else is written, on every request that renders the page,
            // postbacks included.
            LS.General.CheckWebsiteAccess();
            // The current user's dark mode flag is read once here. The addDoc, imgupload and
            // selectasset branches use it to switch colors and backgrounds.
            bool dark = LS.User.Current().DarkMode;
            // Dispatch on the action parameter. Each branch needs a request that is not a postback
            // and an exact, case-sensitive match, so at most one branch writes output. A postback,
            // or an action such as AddComment in different case, writes nothing here.
            if (((base.IsPostBack == false) 
                        && (base.Request["action"] == "addcomment"))) {
                // Controls[0], the add-comment form, is written on its own, with no script or
                // style around it.
                parameterContainer.Controls[0].RenderControl(@__w);
                @__w.Write("\r\n");
            }
            else {
                // addDoc is the only action spelled with a capital letter. addDoc and imgupload
                // are also the only branches that open and close a body element of their own.
                if (((base.IsPostBack == false) 
                            && (base.Request["action"] == "addDoc"))) {
                    // Dark mode gives a #1D2125 background with white text, and light mode a white
                    // background with black text. The display-name box gets #0D1117 in dark mode
                    // and white otherwise.
                    @__w.Write("\r\n<body style=\"background: ");
                    @__w.Write((dark ? "#1D2125" : "#ffffff"));
                    @__w.Write("; color: ");
                    @__w.Write((dark ? "#ffffff" : "#000000"));
                    @__w.Write(";\">\r\n<style type=\"text/css\">\r\n    #txtdocname {\r\n        background: ");
                    @__w.Write((dark ? "#0D1117" : "#ffffff"));
                    @__w.Write(";\r\n        color: ");
                    @__w.Write((dark ? "#ffffff" : "#000000"));
                    @__w.Write(";\r\n    }\r\n</style>\r\n");
                    // Controls[1] is the document upload form. The Uploading File block after it
                    // starts with visibility hidden.
                    parameterContainer.Controls[1].RenderControl(@__w);
                    @__w.Write("\r\n\r\n<div style=\"visibility:hidden; text-align: center; vertical-align: central\" " +
                            "id=\"loading\" >\r\n    <img class=\"loadingGif\" src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/loading.gif\" />\r\n    <br class=\"clear\"/>\r\n    <span>Uploading File to" +
                            " the webserver ...</span>\r\n</div>\r\n</body>\r\n");
                }
                else {
                    if (((base.IsPostBack == false) 
                                && (base.Request["action"] == "addtogroup"))) {
                        // The addtogroup script disables the dialog's first button until a group
                        // is selected, hides an empty list, and opens the add-group link in a
                        // nested dialog. After a successful add, it appends the new group as a
                        // selected option, valued by AddedRows[0][2] and titled AddedRows[0][0],
                        // scrolls to it, and enables the button. On error it shows Emsg below the
                        // nested dialog's buttons. Each off call before on removes an earlier
                        // delegated handler, so reopening the dialog does not stack them.
                        @__w.Write("\r\n  \r\n    <style type=\"text/css\">\r\n\r\n        addtogroupfrm.verror {\r\n        " +
                                "    margin-left: 10px;\r\n        }\r\n    \r\n        select.verror {\r\n       " +
                                "     box-shadow: 0 0 1px 1px red;\r\n        }\r\n\r\n    </style>\r\n\r\n    <sc" +
                                "ript type=\"text/javascript\">\r\n        $(document).ready(function () {\r\n   " +
                                "         $(\'#addtogroupfrm\').parent().parent().parent().find(\".ui-dialog-butt" +
                                "onset button:first-child\").addClass(\"ui-state-disabled\");\r\n            $(\'#ad" +
                                "dtogroupfrm\').parent().parent().parent().find(\".ui-dialog-buttonset button:f" +
                                "irst-child\").prop(\"disabled\", true);\r\n\r\n            if ($(\"#AddToGroupSelect o" +
                                "ption\").length == 0) {\r\n                $(\"#AddToGroupSelect\").hide();\r\n     " +
                                "       }\r\n\r\n            $(\'#addAssetGroup\').on(\'click\', function (e) {\r\n        " +
                                "        e.preventDefault();\r\n                StandardAppendDialog(this.href, \"Ad" +
                                "d Assetgroup\", function (data) {\r\n                    var obj = jQuery.parse" +
                                "JSON(data);\r\n                    if (!obj.Error) {\r\n                        $(\'#Add" +
                                "ToGroupSelect\').append(\'<option selected=\"selected\" value=\"\' + obj.AddedRows[0]" +
                                "[2] + \'\" title=\"\' + obj.AddedRows[0][0] + \'\">\' + obj.AddedRows[0][0] + \'</opti" +
                                "on>\');\r\n                        var optionTop = $(\'#AddToGroupSelect\').find(\'[value=" +
                                "\"\' + obj.AddedRows[0][2] + \'\"]\').offset().top;\r\n                        var select" +
                                "Top = $(\'#AddToGroupSelect\').offset().top;\r\n                        $(\'#AddToGroupS" +
                                "elect\').scrollTop($(\'#AddToGroupSelect\').scrollTop() + (optionTop - selectTop));" +
                                "\r\n                        $(\"#AddToGroupSelect\").show();\r\n                      " +
                                "  $(\'#addtogroupfrm\').parent().parent().parent().find(\".ui-dialog-buttonset b" +
                                "utton:first-child\").removeClass(\"ui-state-disabled\");\r\n                        $(" +
                                "\'#addtogroupfrm\').parent().parent().parent().find(\".ui-dialog-buttonset button:" +
                                "first-child\").prop(\"disabled\", false);\r\n                    } else {\r\n        " +
                                "                $(\'#DialogLoaderAppend\' + window.numberOfAppendDialogs).parents(\"." +
                                "ui-dialog\").first().find(\".ui-dialog-buttonpane .verror\").remove();\r\n           " +
                                "             $(\'#DialogLoaderAppend\' + window.numberOfAppendDialogs).parents(\".ui-" +
                                "dialog\").first().find(\".ui-dialog-buttonpane\").append(\"<div class=\'verror\' data-c" +
                                "y=\'errormessage\'><span class=\'rred\'>Error while saving:<br /> \" + obj.Emsg + \"</" +
                                "span><br></div>\");\r\n                        return false;\r\n                 " +
                                "   }\r\n                });\r\n            });\r\n\r\n            $(document).off(\'click" +
                                "\', \'#AddToGroupSelect\');\r\n            $(document).on(\'click\', \'#AddToGroupSelec" +
                                "t\', function () {\r\n                if($(\"#AddToGroupSelect :selected\").length > 0" +
                                ") {\r\n                    $(\'#addtogroupfrm\').parent().parent().parent().find(\".ui-" +
                                "dialog-buttonset button:first-child\").removeClass(\"ui-state-disabled\");\r\n        " +
                                "            $(\'#addtogroupfrm\').parent().parent().parent().find(\".ui-dialog-butto" +
                                "nset button:first-child\").prop(\"disabled\", false);\r\n                }\r\n        " +
                                "        else {\r\n                    $(\'#addtogroupfrm\').parent().parent().parent(" +
                                ").find(\".ui-dialog-buttonset button:first-child\").addClass(\"ui-state-disabled\");\r\n " +
                                "                   $(\'#addtogroupfrm\').parent().parent().parent().find(\".ui-dialog-" +
                                "buttonset button:first-child\").prop(\"disabled\", true);\r\n                }\r\n       " +
                                "     });\r\n        });\r\n    </script>\r\n\r\n    ");
                        // Controls[2] is the group form whose AddToGroupSelect and addAssetGroup
                        // elements the script above addresses.
                        parameterContainer.Controls[2].RenderControl(@__w);
                        @__w.Write("\r\n");
                    }
                    else {
                        if (((base.IsPostBack == false) 
                                    && (base.Request["action"] == "editcomment"))) {
                            // Controls[3] is the edit-comment form, with its textarea already
                            // holding the encoded comment.
                            parameterContainer.Controls[3].RenderControl(@__w);
                            @__w.Write("\r\n");
                        }
                        else {
                            if (((base.IsPostBack == false) 
                                        && (base.Request["action"] == "qrcodes"))) {
                                // The qrcodes branch loads the color picker stylesheet and script,
                                // then a script that keeps checkbox availability and a small label
                                // preview in line with the chosen document type, orientation and
                                // checkboxes.
                                @__w.Write("\r\n   \r\n   <link rel=\"stylesheet\" media=\"screen\" type=\"text/css\" href=\"");
                                @__w.Write(LS.General.PathPrefix());
                                @__w.Write("css/colorpicker/colorpicker.css\" />\r\n   <script type=\"text/javascript\" src=" +
                                        "\"");
                                @__w.Write(LS.General.PathPrefix());
                                // The picker's onChange stores the chosen hex, without #, in the
                                // hidden color input and paints the swatch and the preview code,
                                // so picking pure red leaves color at ff0000. When shown, the
                                // picker is moved under the dialog's parent and placed 65px below
                                // and 7px right of the swatch.
                                @__w.Write("js/colorpickerv2.js\"></script>\r\n\r\n   <script type=\"text/javascript\">\r\n     " +
                                        "  $(document).ready(function () {\r\n\r\n           enableOptions();\r\n\r\n " +
                                        "          $(\'#colorSelect\').ColorPicker({\r\n               color: \'#00000" +
                                        "0\',\r\n               onShow: function (colpkr) {\r\n                   $(c" +
                                        "olpkr).show();\r\n                   if (!$(colpkr).parent().hasClas" +
                                        "s(\'.ui-dialog\')) $(colpkr).appendTo($(\'#DialogLoader\').parent());\r\n   " +
                                        "                $(colpkr).css({ \'top\': parseInt($(\'#colorSele" +
                                        "ct\').position().top) + 65 + \'px\', \'left\': parseInt($(\'#colorSelect\').pos" +
                                        "ition().left) + 7 + \'px\' });\r\n                   return false;\r\n   " +
                                        "            },\r\n               onHide: function (colpkr) {\r\n     " +
                                        "              $(colpkr).fadeOut(500);\r\n                   return f" +
                                        "alse;\r\n               },\r\n               onChange: function (hsb, " +
                                        "hex) {\r\n                   $(\'#colorSelect\').css(\'backg" +
                                        "roundColor\', \'#\' + hex);\r\n                   $(\'#colorSelect\').css(\'col" +
                                        "or\', \'#\' + hex);\r\n                   $(\'#miniCode\').css(\'background" +
                                        "Color\', \'#\' + hex);\r\n                   $(\'#color\').val(hex);\r\n     " +
                                        "          }\r\n           });\r\n\r\n           $(document).off(\'click\', \'#ToAp" +
                                        "pend\');\r\n           $(document).on(\'click\', \'#ToAppend\', function () {\r\n     " +
                                        "          StandardAppendDialog(\'");
                                // Clicking the document type box opens the labeldocs action in a
                                // nested dialog, passing the current type, the orientation and the
                                // color. The callback hands the chosen type to enableOptions and
                                // puts focus back on the box.
                                @__w.Write(LS.General.PathPrefix());
                                // enableOptions reads the type from its argument, or from the
                                // ToAppend box when called without one. For 2x2, 4x3 and 5x4,
                                // portrait (orientation 2) disables textalign. For 7x3, a checked
                                // textalign disables url, and landscape (1) disables textalign.
                                // For 8x3 and 8x2, textalign is disabled but forced checked. Any
                                // other type disables textalign in landscape. Finally, a checked
                                // textalign disables titleposition and forces it checked. So for
                                // 5x3 in landscape, textalign ends disabled and unchecked, and
                                // titleposition stays free.
                                @__w.Write("AssetActions.aspx?action=labeldocs&current=\' + $(\'#ToAppend\').val() + \'&orientation=\' + " +
                                        "$(\'#orientation\').val() + \'&col=\' + $(\'#color\').val(), \"Select Document Typ" +
                                        "e\", function (data) {\r\n                   enableOptions(data);\r\n    " +
                                        "               $(\'#ToAppend\').focus();\r\n               });\r\n        " +
                                        "   });\r\n\r\n           $(document).off(\'change\', \'#orientation\');\r\n           $(d" +
                                        "ocument).on(\'change\', \'#orientation\', function () {\r\n               enableOp" +
                                        "tions();\r\n           });\r\n\r\n           $(document).off(\'click\', \'#textalign" +
                                        "\');\r\n           $(document).on(\'click\', \'#textalign\', function () {\r\n        " +
                                        "       enableOptions();\r\n           });\r\n\r\n           $(document).off(\'change\'" +
                                        ", \'#url\');\r\n           $(document).on(\'change\', \'#url\', function () {\r\n             " +
                                        "  enableOptions();\r\n           });\r\n\r\n           $(document).off(\'change\', \'#titl" +
                                        "eposition\');\r\n           $(document).on(\'change\', \'#titleposition\', function " +
                                        "() {\r\n               enableOptions();\r\n           });\r\n\r\n           functi" +
                                        "on enableOptions(dat) {\r\n               var doc = dat === undefined ? " +
                                        "$(\'#ToAppend\').val() : dat;\r\n               switch (doc) {\r\n                 " +
                                        "  case \'2x2\':\r\n                   case \'4x3\':\r\n                   case \'5x4\':" +
                                        "\r\n                       if ($(\'#orientation\').val() == \'2\') disableChe" +
                                        "ckbox(\'textalign\');\r\n                       else enableCheckbox(\'textalig" +
                                        "n\');\r\n                       enableCheckbox(\'url\');\r\n                " +
                                        "       break;\r\n                   case \'7x3\':\r\n                       if " +
                                        "($(\'#textalign\').prop(\'checked\')) disableCheckbox(\'url\');\r\n                   " +
                                        "    else enableCheckbox(\'url\');\r\n                       if ($(\'#orientati" +
                                        "on\').val() == \'1\') disableCheckbox(\'textalign\');\r\n                       e" +
                                        "lse enableCheckbox(\'textalign\');\r\n                       break;\r\n         " +
                                        "          case \'8x3\':\r\n                   case \'8x2\':\r\n                  " +
                                        "     disableCheckbox(\'textalign\', 1);\r\n                       enableCheckb" +
                                        "ox(\'url\');\r\n                       break;\r\n                   default:\r\n   " +
                                        "                    if ($(\'#orientation\').val() == \'1\') disableCheckbox(\'" +
                                        "textalign\');\r\n                       else enableCheckbox(\'textalign\');\r\n   " +
                                        "                    enableCheckbox(\'url\');\r\n                       break;\r\n " +
                                        "              }\r\n\r\n               if ($(\'#textalign\').prop(\'checked\')) disab" +
                                        "leCheckbox(\'titleposition\', 1);\r\n               else enableCheckbox(\'titl" +
                                        "eposition\');\r\n\r\n               // will show how labels will look like\r\n     " +
                                        "          $(\'#previewLabel\').removeClass();\r\n               if (doc =" +
                                        "= \'2x2\' || doc == \'4x3\' || doc == \'5x4\') {\r\n                   if ($(\'#orie" +
                                        "ntation\').val() == 2) $(\'#previewLabel\').addClass(\'lblNormal\');\r\n                " +
                                        "   else $(\'#previewLabel\').addClass(\'lblSideways\');\r\n               }\r\n    " +
                                        "           else {\r\n                   if ($(\'#orientation\').val() == 2) $" +
                                        "(\'#previewLabel\').addClass(\'lblSideways\');\r\n                   else $(\'#pre" +
                                        "viewLabel\').addClass(\'lblNormal\');\r\n               }\r\n\r\n               $(\'#mi" +
                                        "niCode\').removeClass();\r\n               if ($(\'#previewLabel\').hasClass(" +
                                        "\'lblNormal\')) {\r\n                   $(\'#miniCode\').addClass(\'codeTop\');\r\n   " +
                                        "            }\r\n               else {\r\n                   if ($(\'#textalig" +
                                        "n\').prop(\'checked\')) $(\'#miniCode\').addClass(\'codeLeft\');\r\n               " +
                                        "    else $(\'#miniCode\').addClass(\'codeCenter\');\r\n               }\r\n\r\n     " +
                                        "          $(\'#miniTitle\').removeClass();\r\n               if ($(\'#previewL" +
                                        "abel\').hasClass(\'lblNormal\')) {\r\n                   if ($(\'#titleposition" +
                                        "\').prop(\'checked\')) $(\'#miniTitle\').addClass(\'miniTitleTop\');\r\n             " +
                                        "      else $(\'#miniTitle\').addClass(\'miniTitleBottom\');\r\n\r\n               }" +
                                        "\r\n               else {\r\n                   if ($(\'#miniCode\').hasClass(\'" +
                                        "codeCenter\')) {\r\n                       if ($(\'#titleposition\').prop(" +
                                        "\'checked\')) $(\'#miniTitle\').addClass(\'miniTitleSideTop\');\r\n                " +
                                        "       else $(\'#miniTitle\').addClass(\'miniTitleSideBottom\');\r\n               " +
                                        "    }\r\n                   else $(\'#miniTitle\').addClass(\'miniTitleRight\');\r\n " +
                                        "              }\r\n\r\n               $(\'#miniURL\').removeClass();\r\n         " +
                                        "  if ($(\'#url\').prop(\'checked\')) {\r\n                   if ($(\'#previewL" +
                                        "abel\').hasClass(\'lblNormal\')) {\r\n                       if ($(\'#titleposition" +
                                        "\').prop(\'checked\')) $(\'#miniURL\').addClass(\'miniURLTop\');\r\n                  " +
                                        "     else $(\'#miniURL\').addClass(\'miniURLBottom\');\r\n\r\n                   }\r\n" +
                                        "                   else {\r\n                       if ($(\'#miniCode\').ha" +
                                        "sClass(\'codeCenter\')) {\r\n                           if ($(\'#titleposition" +
                                        "\').prop(\'checked\')) $(\'#miniURL\').addClass(\'miniURLSideTop\');\r\n             " +
                                        "          else $(\'#miniURL\').addClass(\'miniURLSideBottom\');\r\n             " +
                                        "       }\r\n                       else $(\'#miniURL\').addClass(\'miniURLRig" +
                                        "ht\');\r\n                   }\r\n               }\r\n               else {\r\n     " +
                                        "              $(\'#miniURL\').addClass(\'hide\');\r\n               }\r\n      " +
                                        "     }\r\n\r\n           // disables a checkbox, extra = should it be checked?" +
                                        "\r\n           function disableCheckbox(control, extra) {\r\n               $(" +
                                        "\'#\' + control).parent().prev().children().addClass(\'grey\');\r\n          " +
                                        "     $(\'#\' + control).attr(\'disabled\', true);\r\n               if (extra =" +
                                        "== undefined) $(\'#\' + control).attr(\'checked\', false);\r\n               e" +
                                        "lse $(\'#\' + control).attr(\'checked\', true);\r\n           }\r\n\r\n           // " +
                                        "(re-)enable checkbox\r\n           function enableCheckbox(control) {\r\n    " +
                                        "           $(\'#\' + control).parent().prev().children().removeClass(\'grey" +
                                        "\');\r\n               $(\'#\' + control).removeAttr(\'disabled\');\r\n           }" +
                                        "\r\n\r\n       });\r\n   </script>\r\n   \r\n   <style type=\"text/css\">\r\n     " +
                                        "  .frmConfigPopup label {\r\n           width: 110px;\r\n       }\r\n       " +
                                        "#ToAppend:hover {\r\n           background-color: lightblue;\r\n           cu" +
                                        "rsor: pointer;\r\n       }\r\n       .grey {\r\n           color: grey;\r\n   " +
                                        "    }\r\n       .hide {\r\n           display: none;\r\n       }\r\n       \r" +
                                        "\n       .lblSideways {\r\n           width: 50px;\r\n           height: 35p" +
                                        "x;\r\n       }\r\n       .lblNormal {\r\n           width: 35px;\r\n          " +
                                        " height: 50px;\r\n       }\r\n       \r\n       .codeCenter {\r\n           l" +
                                        "eft: 16px;\r\n           top: 8px;\r\n       }\r\n       .codeLeft {\r\n      " +
                                        "     left: 4px;\r\n           top: 8px;\r\n       }\r\n       .codeTop {\r\n   " +
                                        "        left: 8px;\r\n           top: 8px;\r\n       }\r\n       \r\n       ." +
                                        "miniTitleRight {\r\n           left: 33px;\r\n           top: 12px;\r\n       " +
                                        "}\r\n       .miniTitleTop {\r\n           left: 13px;\r\n           top: 3px;\r" +
                                        "\n       }\r\n       .miniTitleSideTop {\r\n           left: 22px;\r\n      " +
                                        "     top: 3px;\r\n       }\r\n       .miniTitleBottom {\r\n           left: " +
                                        "14px;\r\n           top: 29px;\r\n       }\r\n       .miniTitleSideBottom {\r" +
                                        "\n           left: 22px;\r\n           top: 29px;\r\n       }\r\n       \r\n  " +
                                        "     .miniURLRight {\r\n           left: 31px;\r\n           top: 16px;\r\n     " +
                                        "  }\r\n       .miniURLTop {\r\n           left: 12px;\r\n           top: 31px" +
                                        ";\r\n       }\r\n       .miniURLSideTop {\r\n           left: 20px;\r\n         " +
                                        "  top: 30px;\r\n\r\n       }\r\n       .miniURLBottom {\r\n           left: 1" +
                                        "2px;\r\n           top: 32px;\r\n       }\r\n       .miniURLSideBottom {\r\n  " +
                                        "         left: 20px;\r\n           top: 32px;\r\n       }\r\n       \r\n     " +
                                        "  .colorpicker {\r\n           z-index: 10000;\r\n           position: absolu" +
                                        "te;\r\n           left: 100px;\r\n           top: 100px;\r\n       }\r\n      " +
                                        " #colorSelect:hover {\r\n           cursor: pointer;\r\n       }\r\n   </style" +
                                        ">\r\n\r\n    ");
                                // Controls[4] is the QR code options form. The previewLabel block
                                // written after it is the miniature that enableOptions restyles:
                                // lblNormal (35 by 50px) or lblSideways (50 by 35px) on the frame,
                                // code position classes on miniCode, and title and URL position
                                // classes chosen from titleposition. An unchecked url adds hide to
                                // the URL mark.
                                parameterContainer.Controls[4].RenderControl(@__w);
                                // Preview orientation: for 2x2, 4x3 and 5x4, portrait gives
                                // lblNormal and landscape lblSideways, and every other type gets
                                // the reverse. lblNormal always puts the code on top. With
                                // lblSideways, a checked textalign sets the code left and the
                                // title and URL right; otherwise the code is centered and they go
                                // above or below it according to titleposition.
                                @__w.Write("\r\n    \r\n    <div id=\"previewLabel\" class=\"lblSideways\" style=\"border: solid 1px grey; posi" +
                                        "tion: absolute; bottom: 50px; left: 180px;\">\r\n        <img id=\"miniC" +
                                        "ode\" src=\"");
                                @__w.Write(LS.General.PathPrefix());
                                @__w.Write("images/lansweeperQR.png\" width=\"20\" height=\"20\" class=\"codeLeft\" style=\"position: absolu" +
                                        "te; background-color: #000000;\"/>\r\n        <span id=\"miniTitle\" clas" +
                                        "s=\"miniTitleRight\" style=\"border-top:solid 1px black; width: 7px; posit" +
                                        "ion: absolute;\"></span>\r\n        <span id=\"miniURL\" class=\"miniURLRig" +
                                        "ht\" style=\"border-bottom:solid 1px blue; width: 12px; position: absolu" +
                                        "te;\"></span>\r\n    </div>\r\n   ");
                            }
                            else {
                                if (((base.IsPostBack == false) 
                                            && (base.Request["action"] == "labeldocs"))) {
                                    @__w.Write("\r\n      \r\n      <style type=\"text/css\">\r\n          ");
                                    // orientation 1 adds a style rule that rotates the example
                                    // image by -90 degrees; any other value leaves it upright.
                                    if ((base.Request["orientation"] == "1")) {
                                        @__w.Write("\r\n              #exampleIMG {\r\n                transform: rotate(-90deg);\r\n       " +
                                                "       }\r\n          ");
                                    }
                                    @__w.Write("\r\n          </style>\r\n      \r\n      <script type=\"text/javascript\">\r\n   " +
                                            "       $(document).ready(function () {\r\n              $(\'#LabelDo" +
                                            "cSelect\').find(\'option[value=\"");
                                    // The encoded current value preselects the LabelDocSelect
                                    // option with that value. It only matches the space-free form,
                                    // such as 5x3, that __RenderForm2 writes as option values.
                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["current"]));
                                    @__w.Write("\"]\').attr(\'selected\', \'selected\');\r\n              $(\'#exampleIMG\').attr(\'src\', \'");
                                    @__w.Write(LS.General.PathPrefix());
                                    @__w.Write("\' + \'images\\/labeldocs\\/\' + $(\'#LabelDocSelect\').find(\'option[value=\"");
                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["current"]));
                                    @__w.Write("\"]\').val() + \'.png\');\r\n              $(\'#assetsPerSheet\').html(");
                                    // The initial assets-per-sheet count multiplies the first and
                                    // third characters of current as digits, so 5x3 gives 5 * 3 =
                                    // 15 and 2x2 gives 4. current must be present with digits in
                                    // those two positions; a missing value, or one such as 10x3,
                                    // makes this expression throw before the rest of the branch is
                                    // written.
                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(((int.Parse(base.Request["current"].ToString().Substring(0, 1)) 
                                                        * int.Parse(base.Request["current"].ToString().Substring(2, 1))))));
                                    @__w.Write(");\r\n              $(\'#LabelDocSelect\').focus();\r\n              $(" +
                                            "document).on(\'change\', \'#LabelDocSelect\', function () {\r\n       " +
                                            "           $(\'#exampleIMG\').attr(\'src\', \'");
                                    @__w.Write(LS.General.PathPrefix());
                                    // On change, the browser repeats the same product from the
                                    // selected value, where substr(0, 1) * substr(2, 1) coerces
                                    // both characters to numbers. It also swaps the example image
                                    // to images/labeldocs/ plus the value plus .png.
                                    @__w.Write("\' + \'images\\/labeldocs\\/\' + $(\'#LabelDocSelect\').find(\":se" +
                                            "lected\").val() + \'.png\');\r\n                  $(\'#assetsPerSheet\'" +
                                            ").html($(\'#LabelDocSelect\').find(\":selected\").val().substr(0, 1) * " +
                                            "$(\'#LabelDocSelect\').find(\":selected\").val().substr(2, 1));\r\n      " +
                                            "        });\r\n          });\r\n      </script>\r\n\r\n        ");
                                    // Controls[5] is the label document chooser. The example image
                                    // and the count paragraph follow it and are filled by the
                                    // script.
                                    parameterContainer.Controls[5].RenderControl(@__w);
                                    @__w.Write("\r\n\r\n        <img id=\"exampleIMG\" alt=\"exampleIMG\" style=\"margin-left: 30px; margin-t" +
                                            "op: 15px;\"/>\r\n        <p id=\"assetsPerSheet\" style=\"font-size: 24px; " +
                                            "position: absolute; top: 110px; left: 335px;\"></p>\r\n");
                                }
                                else {
                                    if (((base.IsPostBack == false) 
                                                && (base.Request["action"] == "qrcodesingle"))) {
                                        // The qrcodesingle branch lifts the color picker to
                                        // z-index 10005 and wires it like the multi-code form. Its
                                        // onChange updates the swatch, miniCode and the hidden
                                        // color value, without the enableOptions logic, since this
                                        // form has no document type.
                                        @__w.Write("\r\n\r\n<style type=\"text/css\">\r\n    .colorpicker {\r\n        z-index: 10005;\r\n " +
                                                "   }\r\n    #colorSelect:hover {\r\n        cursor: pointer;\r\n    }\r" +
                                                "\n</style>\r\n\r\n<link rel=\"stylesheet\" media=\"screen\" type=\"text/css" +
                                                "\" href=\"");
                                        @__w.Write(LS.General.PathPrefix());
                                        @__w.Write("css/colorpicker/colorpicker.css\" />\r\n<script type=\"text/javascript\" src=" +
                                                "\"");
                                        @__w.Write(LS.General.PathPrefix());
                                        @__w.Write("js/colorpickerv2.js\"></script>\r\n<script type=\"text/javascript\">\r\n    $(doc" +
                                                "ument).ready(function () {\r\n        $(\'#colorSelect\').ColorPic" +
                                                "ker({\r\n            color: \'#000000\',\r\n            onShow: functi" +
                                                "on (colpkr) {\r\n                $(colpkr).show();\r\n       " +
                                                "         if (!$(colpkr).parent().hasClass(\'.ui-dialog\')) $(colpk" +
                                                "r).appendTo($(\'#DialogLoader\').parent());\r\n                $(colp" +
                                                "kr).css({ \'top\': parseInt($(\'#colorSelect\').position().top) + 65 + " +
                                                "\'px\', \'left\': parseInt($(\'#colorSelect\').position().left) + 7 + \'px" +
                                                "\' });\r\n                return false;\r\n            },\r\n   " +
                                                "         onHide: function (colpkr) {\r\n                $(colpkr" +
                                                ").fadeOut(500);\r\n                return false;\r\n            }," +
                                                "\r\n            onChange: function (hsb, hex, rgb) {\r\n            " +
                                                "    $(\'#colorSelect\').css(\'backgroundColor\', \'#\' + hex);\r\n       " +
                                                "         $(\'#colorSelect\').css(\'color\', \'#\' + hex);\r\n        " +
                                                "        $(\'#miniCode\').css(\'backgroundColor\', \'#\' + hex);\r\n    " +
                                                "            $(\'#color\').val(hex);\r\n            }\r\n        })" +
                                                ";\r\n    });\r\n</script>\r\n\r\n    ");
                                        // Controls[6] is the single-code form with the size list
                                        // and color field.
                                        parameterContainer.Controls[6].RenderControl(@__w);
                                        @__w.Write("\r\n");
                                    }
                                    else {
                                        if (((base.IsPostBack == false) 
                                                    && (base.Request["action"] == "assetfieldschange"))) {
                                            // The first dialog button is cloned as
                                            // newdialogconfbtn and put in front, while the
                                            // original is hidden. Clicking the clone posts the
                                            // form fields plus an assets value, built by
                                            // URL-decoding #hiddendata and re-serializing it as
                                            // JSON, to action testfieldschange. Only after that
                                            // check does it trigger the hidden original button.
                                            @__w.Write("\r\n    <style type=\"text/css\">\r\n        #customfieldtr .removeCustomField \r\n  " +
                                                    "      {\r\n            display: none;\r\n        }\r\n        " +
                                                    ".customfieldtd .ss-main {\r\n            height: auto;\r\n  " +
                                                    "      }\r\n        #DialogLoader\r\n        {\r\n            " +
                                                    "overflow-x: hidden;\r\n        }\r\n    </style>\r\n\r\n<scrip" +
                                                    "t type=\"text/javascript\">\r\n    $(document).ready(functio" +
                                                    "n () {\r\n\r\n        var confbtn = $(\'#DialogLoader\').next()" +
                                                    ".find(\'.ui-dialog-buttonset button:first-child\');\r\n      " +
                                                    "  var newbtn = confbtn.clone();\r\n        newbtn.attr(\'id" +
                                                    "\', \'newdialogconfbtn\');\r\n        confbtn.css(\'display\', \'no" +
                                                    "ne\');\r\n        $(\'#DialogLoader\').next().find(\'.ui-dialog-" +
                                                    "buttonset\').prepend(newbtn);\r\n\r\n        $(document).off(\'" +
                                                    "click\', \'#newdialogconfbtn\');\r\n        $(document).on(\'cli" +
                                                    "ck\', \'#newdialogconfbtn\', function(e) {\r\n            e.pre" +
                                                    "ventDefault();\r\n            var formdata = $(\'#DialogLoad" +
                                                    "er form\').serializeArray();\r\n            formdata.pus" +
                                                    "h({ name: \"assets\", value: JSON.stringify(JSON.pa" +
                                                    "rse(decodeURIComponent($(\'#hiddendata\').val()))) });\r\n     " +
                                                    "       $.post(\'");
                                            // The check is posted to PathPrefix plus
                                            // AssetActions.aspx, so it reaches this page under the
                                            // testfieldschange action.
                                            @__w.Write(LS.General.PathPrefix());
                                            // The check's reply is JSON with Error and Emsg.
                                            // Without an error it triggers the original button. An
                                            // Emsg containing Continue anyway? asks for
                                            // confirmation and, if the user agrees, disables every
                                            // dialog button before triggering it. Any other error
                                            // is shown in an alert, as is the response text of a
                                            // failed request.
                                            @__w.Write("AssetActions.aspx?action=testfieldschange\', formdata, functio" +
                                                    "n(data) {\r\n                var dat = JSON.parse(data);" +
                                                    "\r\n                if(dat.Error) {\r\n                    if" +
                                                    "(dat.Emsg.indexOf(\'Continue anyway?\') > -1) {\r\n                   " +
                                                    " CustomConfirmdialog(dat.Emsg, function (cont) {\r\n          " +
                                                    "              if (cont) {\r\n                                " +
                                                    "    $(\'#DialogLoader\').next().find(\'.ui-dialog-buttonset b" +
                                                    "utton\').prop(\'disabled\', true);\r\n                          " +
                                                    "      confbtn.trigger(\'click\');\r\n                            " +
                                                    "}\r\n                                else return false;\r\n       " +
                                                    "                     });\r\n                    }\r\n           " +
                                                    "         else CustomAlert(dat.Emsg, \"Error\", \"error\");\r\n  " +
                                                    "              }\r\n                else confbtn.trigger(\'click" +
                                                    "\');\r\n            }).fail(function (xhr, status, error) {\r\n " +
                                                    "               CustomAlert(xhr.responseText, \"error\", \"error" +
                                                    "\");\r\n            });\r\n        });\r\n        \r\n        var n" +
                                                    "rfields = 1;\r\n        \r\n        $(\'.fieldSelect\').unbind(\'c" +
                                                    "hange\');\r\n        $(\'.fieldSelect\').bind(\'change\', selectFiel" +
                                                    "d);\r\n        \r\n        var customFieldTeller = 0;\r\n        " +
                                                    "var fieldValues = {};\r\n        ");
                                            // fieldValues maps each custom field's Customname to
                                            // its Values string. The select, radio and
                                            // multi-select cases split that string on commas, so a
                                            // Values of High,Low gives two choices. Names and
                                            // values are HTML-encoded into single-quoted script
                                            // strings.
                                            foreach (System.Data.DataRow dr in CustomFieldValues.Rows) {
                                                @__w.Write("\r\n        fieldValues[\'");
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Customname"]));
                                                @__w.Write("\'] = \'");
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Values"]));
                                                @__w.Write("\' ;\r\n        ");
                                            }
                                            // A row may be added only while nrfields, which starts
                                            // at 1 for the template row, is below the number of
                                            // custom fields. The count is written into a quoted
                                            // string, and the < comparison converts it back to a
                                            // number, so with 3 custom fields at most 3 rows
                                            // exist.
                                            @__w.Write("\r\n\r\n        $(\'#addCustomField\').click(function (e) {\r\n  " +
                                                    "          e.preventDefault();\r\n            if(nrfields <" +
                                                    " \'");
                                            // Removing a row moves the dialog down 14px, and
                                            // adding one moves it up 14px while its top is above
                                            // 45px. dialogtop is a string from css(), so removal
                                            // uses dialogtop - (0-14), a subtraction that forces a
                                            // number: a top of 100 becomes 114, where + 14 would
                                            // give 10014.
                                            @__w.Write(System.Web.HttpUtility.HtmlEncode(CustomFieldValues.Rows.Count));
                                            // addField copies the template row, clears its inputs,
                                            // resets its select to -1 and binds selectField.
                                            // selectField refuses a field already in use, found
                                            // through an element with id xx plus the chosen value;
                                            // it resets the select and alerts. Otherwise it
                                            // rebuilds the inputs only when the row is empty or
                                            // the new field's data-type differs from that of the
                                            // existing input.
                                            @__w.Write("\') {\r\n                addField();\r\n            }\r\n   " +
                                                    "     });\r\n\r\n        $(document).on(\'click\', \'.removeCustom" +
                                                    "Field\', function (e) {\r\n            e.preventDefault();" +
                                                    "\r\n            $(this).parent().parent().remove();\r\n      " +
                                                    "      var dialogtop = $(\'#DialogLoader\').parent().css(\'to" +
                                                    "p\').replace(\'px\', \'\');\r\n            $(\'#DialogLoader\').pa" +
                                                    "rent().css(\'top\', dialogtop - (0-14) + \'px\');\r\n            " +
                                                    "nrfields--;\r\n        });\r\n        \r\n        function ad" +
                                                    "dField() {\r\n            $(\'#customFieldsTable\').append(\'" +
                                                    "<tr>\' + $(\'#customfieldtr\').html() + \'</tr>\');\r\n            " +
                                                    "$(\'#customFieldsTable tr:last-child .fieldFillIn\').html(\'\'" +
                                                    ");\r\n            $(\'#customFieldsTable tr:last-child .field" +
                                                    "Select\').val(\'-1\');\r\n            $(\'#customFieldsTable tr" +
                                                    ":last-child .fieldSelect\').bind(\'change\', selectField);\r\n    " +
                                                    "        nrfields++;\r\n            var dialogtop = $(\'#Dial" +
                                                    "ogLoader\').parent().css(\'top\').replace(\'px\', \'\');\r\n          " +
                                                    "  if(dialogtop > 45) {\r\n                $(\'#DialogLoader\')." +
                                                    "parent().css(\'top\', dialogtop - 14 + \'px\');\r\n            }" +
                                                    "\r\n        }\r\n        \r\n        function selectField() {\r\n  " +
                                                    "          $(this).parent().find(\'.fieldFillIn\').html(\'\');" +
                                                    "\r\n            if ($(this).val() != \'-1\') {\r\n                " +
                                                    "if($(\'#customFieldsTable\').find(\'#xx\' + $(this).val()).length" +
                                                    " != 0) {\r\n                    $(this).val(\'-1\');\r\n           " +
                                                    "         $(this).parent().find(\'.fieldFillIn\').html(\'\');" +
                                                    "\r\n                    CustomAlert(\'This asset field is alre" +
                                                    "ady used!\', \'\', \'error\');\r\n                }\r\n            " +
                                                    "    else if ($(this).parent().find(\'.fieldFillIn\').html() ==" +
                                                    " \'\' || $(this).find(\":selected\").data(\'type\') != $(this).paren" +
                                                    "t().find(\'.fieldFillIn input\').data(\'type\')) {\r\n                " +
                                                    "    customFieldTeller++;\r\n                    $(this).paren" +
                                                    "t().find(\'.fieldFillIn\').html(\'\');\r\n                    var ty" +
                                                    "peHtml = \'\';\r\n                    switch ($(this).find(\":sele" +
                                                    "cted\").data(\'type\')) {\r\n                    case 0:\r\n            " +
                                                    "            typeHtml = \'<input class=\"maxlength255\" data-type=\"\'" +
                                                    " + $(this).find(\":selected\").data(\'type\') + \'\" name=\"xx\' + $(th" +
                                                    "is).val() + \'\" type=\"text\" id=\"xx\' + $(this).val() + \'\" style=\"wi" +
                                                    "dth:178px;\"/>\';\r\n                        break;\r\n            " +
                                                    "        case 1:\r\n                        typeHtml = \'<texta" +
                                                    "rea data-type=\"\'" +
                                                    " + $(this).find(\":selected\").data(\'type\') + \'\" name=\"xx\' + " +
                                                    "$(this).val() + \'\" multiple=\"true\" maxlength=\"255\" rows=\"5\" typ" +
                                                    "e=\"text\" id=\"xx\' + $(this).val() + \'\" style=\"width:174px;\" pl" +
                                                    "aceholder=\"Max 255 characters\"></textarea>\';\r\n               " +
                                                    "         break;\r\n                    case 2:\r\n                 " +
                                                    "       typeHtml = \'<input class=\"customdate\" type=\"text" +
                                                    "\" name=\"xx\' + $(this).val() + \'\" id=\"xx\' + $(this).val() + \'\" s" +
                                                    "tyle=\"width:80px;\"/>\' +\r\n                            \'<labe" +
                                                    "l style=\"width: 85px;\" class=\"hide rred\">Invalid Date.</l" +
                                                    "abel>\';\r\n                        break;\r\n                    " +
                                                    "case 3:\r\n                        typeHtml = \'<input type=\"" +
                                                    "checkbox\" style=\"margin-left: 1px;\" name=\"xx\' + $(this).val(" +
                                                    ") + \'\" id=\"xx\' + $(this).val() + \'\"/>\';\r\n                     " +
                                                    "   break;\r\n                    case 4:\r\n                     " +
                                                    "   typeHtml = \'<select id=\"xx\' + $(this).val() + \'\" name=\"xx" +
                                                    "\' + $(this).val() + \'\" style=\"width:180px;\"><option value=\"-" +
                                                    "1\">None selected...</option>\';\r\n                        var v" +
                                                    "alues = fieldValues[$(this).val()].split(\',\');\r\n             " +
                                                    "           for (var i = 0; i < values.length; i++) {\r\n       " +
                                                    "                     typeHtml += \'<option value=\"\' + values" +
                                                    "[i] + \'\">\' + values[i] + \'</option>\';\r\n                 " +
                                                    "       }\r\n                        typeHtml += \'</select>\';" +
                                                    "\r\n                        break;\r\n                    case 5" +
                                                    ":\r\n                        typeHtml = \'<div style=\"width:" +
                                                    " 180px; position: relative;\">\';\r\n                        var " +
                                                    "values = fieldValues[$(this).val()].split(\',\');\r\n              " +
                                                    "          for (var i = 0; i < values.length; i++) {\r\n       " +
                                                    "                     typeHtml += \'<label style=\"width: 180px" +
                                                    ";\" for=\"xx\' + ($(this).val() + \'r\' + i) + \'\"><input type=\"radio" +
                                                    "\" style=\"margin-left: 1px; float: left;\" name=\"xx\' + $(this).val(" +
                                                    ") + \'\" value=\"\' + values[i] + \'\" id=\"xx\' + ($(this).val() + \'r" +
                                                    "\' + i) + \'\"/>\' + values[i] + \'</label>\';\r\n                   " +
                                                    "     }\r\n                        typeHtml += \'</div>\';\r\n  " +
                                                    "                      break;\r\n                    case 7:" +
                                                    "\r\n                        typeHtml = \'<input class=\"number" +
                                                    "\" name=\"xx\' + $(this).val() + \'\" type=\"text\" id=\"xx\' + $(th" +
                                                    "is).val() + \'\" style=\"width:80px;\"/>");
                                            // The current culture's currency symbol is placed
                                            // after the number input for type 7. It is encoded
                                            // twice, so an ampersand in the symbol appears as
                                            // &amp;amp; in the source.
                                            @__w.Write(System.Web.HttpUtility.HtmlEncode(System.Web.HttpContext.Current.Server.HtmlEncode(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol)));
                                            // Type codes choose the input: 0 text, 1 textarea, 2
                                            // date text, 3 checkbox, 4 single select and 5 radio
                                            // list from fieldValues, 7 and 8 number inputs (7
                                            // followed by the currency symbol), 9 time, state a
                                            // state select, 12 a multi-select; any other code gets
                                            // a link-style text box. jQuery's data() turns numeric
                                            // attribute text into numbers, so the numeric cases
                                            // match while state stays a string. Each input is
                                            // named and identified as xx plus the Customname.
                                            @__w.Write("\';\r\n                        break;\r\n                    case 8:" +
                                                    "\r\n                        typeHtml = \'<input class=\"number" +
                                                    "\" name=\"xx\' + $(this).val() + \'\" type=\"text\" id=\"xx\' + $(th" +
                                                    "is).val() + \'\" style=\"width:80px;\"/>\';\r\n                    " +
                                                    "    break;\r\n                    case 9:\r\n                  " +
                                                    "      typeHtml = \'<input type=\"time\" name=\"xx\' + $(this)" +
                                                    ".val() + \'\" type=\"text\" id=\"xx\' + $(this).val() + \'\" style=" +
                                                    "\"width:80px;\"/>\';\r\n                        break;\r\n       " +
                                                    "             case \'state\':\r\n                        typeHtml = " +
                                                    "\'<select id=\"xx\' + $(this).val() + \'\" name=\"xx\' + $(this).va" +
                                                    "l() + \'\" style=\"width:180px;\">\';\r\n                        ");
                                            // States for the state case are read at render time,
                                            // limited to rows whose CloudId is null and sorted by
                                            // name. Each is written as an option string that the
                                            // script appends to typeHtml.
                                            System.Data.DataTable states = LS.DB.ExecuteDataset("SELECT State, Statename FROM tblState WITH (NOLOCK) WHERE CloudId IS NULL ORDER BY Statena" +
                                                    "me ASC");
                                            foreach (System.Data.DataRow dr in states.Rows) {
                                                @__w.Write("\r\n                        typeHtml += \'<option value=\"");
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["State"]));
                                                @__w.Write("\">");
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Statename"]));
                                                @__w.Write("</option>\';\r\n                        ");
                                            }
                                            @__w.Write("\r\n                        typeHtml += \'</select>\';\r\n   " +
                                                    "                     break;\r\n                    case ");
                                            // The 12 case label is written as a number through
                                            // HtmlEncode, so it matches the numeric type that
                                            // data() returns for the attribute text 12.
                                            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
                                            @__w.Write(":\r\n                        typeHtml = \'<select id=\"xx\'" +
                                                    " + $(this).val() + \'\" name=\"xx\' + $(this).val() + \'\" style" +
                                                    "=\"width:180px;\" multiple>\';\r\n                        var " +
                                                    "values = fieldValues[$(this).val()].split(\',\');\r\n              " +
                                                    "          for (var i = 0; i < values.length; i++) {\r\n       " +
                                                    "                     typeHtml += \'<option value=\"\' + values" +
                                                    "[i] + \'\">\' + values[i] + \'</option>\';\r\n                 " +
                                                    "       }\r\n                        typeHtml += \'</select>\';" +
                                                    "\r\n                        break;\r\n                    defau" +
                                                    "lt:\r\n                            typeHtml = \'<input class=\"" +
                                                    "customLink\" type=\"text\" style=\"color:light-dark(var(--global" +
                                                    "-blue-70), var(--global-blue-80)); width:178px;\" name=\"xx\' + $(" +
                                                    "this).val() +" +
                                                    " \'\"id=\"xx\' + $(this).val() + \'\" style=\"width:175px;\"/>\';\r\n   " +
                                                    "                     break;\r\n                    }\r\n            " +
                                                    "        $(this).parent().find(\'.fieldFillIn\').append(typeHtm" +
                                                    "l);\r\n                    if ($(this).find(\":selected\").dat" +
                                                    "a(\'type\') === ");
                                            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
                                            // Type 12 selects become LSSlimSelect widgets at 180px
                                            // wide. Type 2 inputs get a jQuery UI datepicker that
                                            // uses the current user's JDateFormat and
                                            // Firstdayofweek.
                                            @__w.Write(") {\r\n                        $(\'#xx\' + $(this).val()).LSS" +
                                                    "limSelect(false, \'width: 180px;\');\r\n                    }\r\n  " +
                                                    "                  if ($(this).find(\":selected\").data(\'type\')" +
                                                    " == 2) $(\'#xx\' + $(this).val()).datepicker({ dateFormat: \'");
                                            @__w.Write(LS.User.Current().JDateFormat);
                                            @__w.Write("\', firstDay: \'");
                                            @__w.Write(LS.User.Current().Firstdayofweek);
                                            @__w.Write("\' });\r\n                }\r\n            }\r\n        };\r\n   " +
                                                    "     });\r\n</script>\r\n\r\n    ");
                                            // Controls[7] is the field-change form. The
                                            // addCustomField link written after it is the only
                                            // control that adds rows.
                                            parameterContainer.Controls[7].RenderControl(@__w);
                                            @__w.Write("\r\n\r\n    <div style=\"margin-top: 10px; margin-bottom: 5px;\">\r\n        <a style=\"margin-l" +
                                                    "eft: 3px; margin-top: -4px;\" href=\"#\" id=\"addCustomField\" cla" +
                                                    "ss=\"btn\" title=\"add field\"><img src=\"");
                                            @__w.Write(LS.General.PathPrefix());
                                            @__w.Write("images/plus.png\" alt=\"add field\"/></a>\r\n    </div>\r\n");
                                        }
                                        else {
                                            if (((base.IsPostBack == false) 
                                                        && (base.Request["action"] == "selectasset"))) {
                                                // The selectasset script fetches one page of assets
                                                // at a time and rebuilds the table body from the
                                                // reply. setAddingAssets joins the ids of checked,
                                                // visible rows with commas into addingassets and
                                                // enables the first dialog button only when that
                                                // list is not empty. headerlengths holds eleven
                                                // minimum widths, one per column. Filter typing is
                                                // debounced by 500ms; filter, page-size and sort
                                                // changes reset the page to 1.
                                                @__w.Write("\r\n   \r\n    <script type=\"text/javascript\">\r\n        var scrollleft = 0;" +
                                                        "\r\n        var scrollleftappend;\r\n        var headerleng" +
                                                        "ths = [20,16,50,60,175,150,250,95,95,95,50];\r\n        \r\n " +
                                                        "       function setAddingAssets() {\r\n            var ar" +
                                                        "r = \"\";\r\n            $(\"#assetsnotingroup tbody tr:vis" +
                                                        "ible input.chkadd:checked\").each(function (index, obj) " +
                                                        "{\r\n                arr += ($(obj).closest(\"tr\")[0].id + " +
                                                        "\",\");\r\n            });\r\n            arr = arr.substring" +
                                                        "(0, arr.length - 1);\r\n            $(\"input#addingassets" +
                                                        "\").val(arr);\r\n\r\n            if(arr === \"\") {\r\n       " +
                                                        "         $(\'#assetsnotingrouppopup\').parent().parent().fi" +
                                                        "nd(\".ui-dialog-buttonset button:first-child\").addClass" +
                                                        "(\"ui-state-disabled\");\r\n                $(\'#assetsnotin" +
                                                        "grouppopup\').parent().parent().find(\".ui-dialog-buttonse" +
                                                        "t button:first-child\").prop(\"disabled\", true);\r\n         " +
                                                        "   } else {\r\n                $(\'#assetsnotingrouppopup\').p" +
                                                        "arent().parent().find(\".ui-dialog-buttonset button:first" +
                                                        "-child\").removeClass(\"ui-state-disabled\");\r\n              " +
                                                        "  $(\'#assetsnotingrouppopup\').parent().parent().find(\".ui-" +
                                                        "dialog-buttonset button:first-child\").prop(\"disabled\", " +
                                                        "false);\r\n            }\r\n        }\r\n        \r\n        " +
                                                        "$(document).ready(function () {\r\n\r\n            $(\'#asset" +
                                                        "snotingrouppopup\').parent().parent().find(\".ui-dialog-but" +
                                                        "tonset button:first-child\").addClass(\"ui-state-disabled" +
                                                        "\");\r\n            $(\'#assetsnotingrouppopup\').parent().par" +
                                                        "ent().find(\".ui-dialog-buttonset button:first-child\").pr" +
                                                        "op(\"disabled\", true);\r\n\r\n            getassetsnotingroup" +
                                                        "(true);\r\n            //check -> add to form\r\n           " +
                                                        " $(document).off(\"change\", \"input.chkadd, #assetsnotingr" +
                                                        "oup input#selectAllInGroup\");\r\n            $(document)" +
                                                        ".on(\"change\", \"input.chkadd, #assetsnotingroup input#sel" +
                                                        "ectAllInGroup\", function (parameters) {\r\n                setAd" +
                                                        "dingAssets();\r\n            });\r\n            \r\n          " +
                                                        "  //checkall\r\n            $(document).off(\"change\", \"#ass" +
                                                        "etsnotingroup input#selectAllInGroup\");\r\n            $(" +
                                                        "document).on(\"change\", \"#assetsnotingroup input#selectAll" +
                                                        "InGroup\", function (event) {\r\n                if (this.chec" +
                                                        "ked) {\r\n                    $(\"#assetsnotingroup tbody tr" +
                                                        ":visible input.chkadd\").prop(\"checked\", true);\r\n            " +
                                                        "    }\r\n                else $(\"#assetsnotingroup tbody tr:v" +
                                                        "isible input.chkadd\").prop(\"checked\", false);\r\n\r\n         " +
                                                        "       setAddingAssets();\r\n            });\r\n            /" +
                                                        "/filter keyup\r\n            //search\r\n            $(docum" +
                                                        "ent).off(\"keyup\", \"#assetsnotingroup thead input.filtercol" +
                                                        "\");\r\n            $(document).on(\"keyup\", \"#assetsnoting" +
                                                        "roup thead input.filtercol\", function (event) {\r\n          " +
                                                        "      clearTimeout(window.timeout);\r\n                windo" +
                                                        "w.timeout = setTimeout(function () {\r\n                    " +
                                                        "$(\"#assetsnotingrouptitle #curpagenot\").text(\"1\"); //rese" +
                                                        "t page\r\n                    getassetsnotingroup();\r\n     " +
                                                        "           }, 500);\r\n\r\n            });\r\n            //ass" +
                                                        "ettype select\r\n            $(document).off(\"change\", " +
                                                        "\"#assetsnotingroup thead select.filtercol\");\r\n            $" +
                                                        "(document).on(\"change\", \"#assetsnotingroup thead select" +
                                                        ".filtercol\", function (event) {\r\n                $(\"#a" +
                                                        "ssetsnotingrouptitle #curpagenot\").text(\"1\"); //reset pag" +
                                                        "e\r\n                getassetsnotingroup();\r\n            });" +
                                                        "\r\n            $(\"#pagesizenot\").off(\"change\");\r\n        " +
                                                        "    $(\"#pagesizenot\").on(\"change\", function (event) {\r\n  " +
                                                        "              $(\"#assetsnotingrouptitle #curpagenot\").t" +
                                                        "ext(\"1\"); //reset page\r\n                getassetsnotingr" +
                                                        "oup();\r\n            });\r\n            //paging\r\n        " +
                                                        "    $(\"#nextpnot\").off(\"click\");\r\n            $(\"#next" +
                                                        "pnot\").on(\"click\", function (event) {\r\n                eve" +
                                                        "nt.preventDefault();\r\n                if ($(this).hasCla" +
                                                        "ss(\"disabled\")) return;\r\n                $(\"#prevpnot\")." +
                                                        "removeClass(\"disabled\");\r\n                var p = parseInt(" +
                                                        "$(\"#assetsnotingrouptitle #curpagenot\").text());\r\n        " +
                                                        "        $(\"#assetsnotingrouptitle #curpagenot\").text(++p" +
                                                        ");\r\n                getassetsnotingroup();\r\n            });" +
                                                        "\r\n            $(\"#prevpnot\").off(\"click\");\r\n            $" +
                                                        "(\"#prevpnot\").on(\"click\", function (event) {\r\n          " +
                                                        "      event.preventDefault();\r\n                var p = pars" +
                                                        "eInt($(\"#assetsnotingrouptitle #curpagenot\").text());\r\n  " +
                                                        "              if (p == 1) return;\r\n                $(\"#ass" +
                                                        "etsnotingrouptitle #curpagenot\").text(--p);\r\n            " +
                                                        "    if (p == 1) $(\"#prevpnot\").addClass(\"disabled\");\r\n    " +
                                                        "            getassetsnotingroup();\r\n            });\r\n      " +
                                                        "      //orderby\r\n            $(document).off(\"click\", \"#" +
                                                        "assetsnotingroup thead tr:nth-child(1) th:not(:first-child" +
                                                        ",:nth-child(2))\");\r\n            $(document).on(\"click\", " +
                                                        "\"#assetsnotingroup thead tr:nth-child(1) th:not(:first-chil" +
                                                        "d,:nth-child(2))\", function (event) {\r\n                var th" +
                                                        " = $(this);\r\n                if (th.hasClass(\"sorting_desc" +
                                                        "\")) {\r\n                    $(\"#assetsnotingroup th\").remove" +
                                                        "Class(\"sorting_desc\");\r\n                    $(\"#assetsnotin" +
                                                        "group th\").removeClass(\"sorting_asc\");\r\n                   " +
                                                        " th.addClass(\"sorting_asc\");\r\n                } else {\r\n  " +
                                                        "                  $(\"#assetsnotingroup th\").removeClass(" +
                                                        "\"sorting_desc\");\r\n                    $(\"#assetsnotingroup" +
                                                        " th\").removeClass(\"sorting_asc\");\r\n                    th.a" +
                                                        "ddClass(\"sorting_desc\");\r\n                }\r\n             " +
                                                        "   $(\"#assetsnotingrouptitle #curpagenot\").text(\"1\"); //re" +
                                                        "set page\r\n                getassetsnotingroup();\r\n\r\n      " +
                                                        "      });\r\n\r\n            CreateFixedheadnot();\r\n          " +
                                                        "  $(\'.appendDialog\').css(\'max-height\', parseInt($(window)" +
                                                        ".height()) - 200 + \'px\');\r\n        });\r\n\r\n        functio" +
                                                        "n getassetsnotingroup(firstrun) {\r\n            scrollle" +
                                                        "ft = $(\'#DialogLoader\').scrollLeft();\r\n            scroll" +
                                                        "leftappend = $(\'#DialogLoaderAppend\' + window.numberOf" +
                                                        "AppendDialogs).scrollLeft();\r\n            ShowLoadingx()" +
                                                        ";\r\n            var top = parseInt($(\"#pagesizenot\").val(" +
                                                        "));\r\n            var p = parseInt($(\"#curpagenot\").text(" +
                                                        "));\r\n\r\n            let getAssetsParameters = {};\r\n     " +
                                                        "       getAssetsParameters[\'action\'] = \'getassets\';\r\n    " +
                                                        "        getAssetsParameters[\'type\'] = \'");
                                                // type and typeexclusion are taken from the request,
                                                // HTML-encoded into single-quoted script strings,
                                                // and sent back unchanged with every page request.
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["type"]));
                                                @__w.Write("\';\r\n            getAssetsParameters[\'typeexclusion\'] = \'" +
                                                        "");
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["typeexclusion"]));
                                                // Each .filtercol in the table header adds a
                                                // parameter in document order, so the Asset filter
                                                // is s0 and the OS filter is s8. orderby is the
                                                // index of the header marked sorting_desc, which
                                                // also sends dir=desc; otherwise it is the index of
                                                // the header marked sorting_asc, or -1 when none is
                                                // marked. Because State 1 starts selected, the first
                                                // request already carries s3=1.
                                                @__w.Write("\';\r\n            getAssetsParameters[\'top\'] = top;\r\n  " +
                                                        "          getAssetsParameters[\'page\'] = p;\r\n\r\n            " +
                                                        "var sea = false;\r\n            //add search\r\n            " +
                                                        "$(\"#assetsnotingroup thead .filtercol\").each(function (key, o" +
                                                        "bj) {\r\n                getAssetsParameters[\'s\' + key] = obj." +
                                                        "value;\r\n                if(obj.value != \"\") sea = true;\r" +
                                                        "\n            });\r\n            //add orderby\r\n          " +
                                                        "  var orderby = $(\"#assetsnotingroup thead th.sorting_de" +
                                                        "sc\").index();\r\n            if (orderby == -1) {\r\n          " +
                                                        "      orderby = $(\"#assetsnotingroup thead th.sorting_asc\"" +
                                                        ").index();\r\n            }\r\n            else getAssetsParamet" +
                                                        "ers[\'dir\'] = \'desc\';\r\n\r\n            getAssetsParameters[\'or" +
                                                        "derby\'] = orderby;\r\n\r\n            $.ajaxSetup(({ cache: fal" +
                                                        "se }));\r\n\r\n            $.ajax({\r\n                url: \'");
                                                // Caching is turned off through ajaxSetup before the
                                                // request, and the reply is parsed as JSON.
                                                @__w.Write(LS.General.PathPrefix());
                                                // Each entry of AddedRows becomes a table row whose
                                                // id is row[0]. A checkbox cell comes first, then an
                                                // icon named by row[1], then row[2] to row[10] as
                                                // nine text cells, eleven cells in all to match the
                                                // header.
                                                @__w.Write("AssetActions.aspx\',\r\n                type: \"POST\",\r\n         " +
                                                        "       data: getAssetsParameters,\r\n                dataTyp" +
                                                        "e: \"json\",\r\n                success: function (data) {\r\n    " +
                                                        "                var buffer = \"\";\r\n                    $.eac" +
                                                        "h(data.AddedRows, function (key, row) {\r\n                " +
                                                        "        buffer += \"<tr id=\" + row[0] + \"><td><input type=" +
                                                        "\'checkbox\' class=\'chkadd\' ></td><td><img src=\'");
                                                // Paging: with page size 100, page 2 and 250 assets,
                                                // the label reads (101-200/250). On page 3 the end
                                                // would be 300 but is capped at the total, and
                                                // reaching the total disables Next. The page count
                                                // is 250 / 100 rounded up, which gives 3.
                                                @__w.Write(LS.General.PathPrefix());
                                                // CreateFixedheadnot clones the header into a
                                                // separate table above the scroll area, hides the
                                                // original header, and forwards clicks, filter text
                                                // and select-all changes to the hidden original by
                                                // column position. Horizontal scrolling shifts the
                                                // copy's margin to 13px minus the scroll offset.
                                                // adjustheadernot then widens narrow columns to
                                                // their headerlengths minimum and copies each body
                                                // column's width onto the copied header.
                                                @__w.Write("images/\" + row[1] + \"\' width=\'16\' height=\'16\' alt=\'\' /></td><td>\" + row" +
                                                        "[2] + \"</td><td>\" + row[3] + \"</td><td>\" + row[4] + \"</" +
                                                        "td><td>\" + row[5] + \"</td><td>\" + row[6] + \"</td><td>\" + ro" +
                                                        "w[7] + \"</td><td>\" + row[8] + \"</td><td>\" + row[9] + \"</td>" +
                                                        "<td>\" + row[10] + \"</td></tr>\";\r\n                    });\r" +
                                                        "\n                    $(\"#assetsnotingroup tbody tr\").remo" +
                                                        "ve();\r\n                    $(\"#assetsnotingroup tbody\").ap" +
                                                        "pend(buffer);\r\n\r\n                    //calc totals\r\n      " +
                                                        "              var nrassets = parseInt(data.Emsg);\r\n     " +
                                                        "               var pInt = ((parseInt(p) - 1) * top) + 1;\r" +
                                                        "\n                    top *= parseInt(p);\r\n                 " +
                                                        "   if (nrassets < top) top = nrassets;\r\n                  " +
                                                        "  $(\"#assetsnotingroup_total\").text(\"(\" + pInt + \"-\" + top" +
                                                        " + \"/\" + nrassets + \")\");\r\n\r\n                    //disable" +
                                                        " next page\r\n                    if (top == nrassets) $(\"#ne" +
                                                        "xtpnot\").addClass(\"disabled\");\r\n                    else $(" +
                                                        "\"#nextpnot\").removeClass(\"disabled\");\r\n\r\n                  " +
                                                        "  $(\'#curpagenottotal\').text(Math.ceil(nrassets / parseIn" +
                                                        "t($(\'#pagesizenot\').val())));\r\n\r\n                    adjus" +
                                                        "theadernot();\r\n                    $(\'#DialogLoaderAppend" +
                                                        "\' + window.numberOfAppendDialogs).scrollLeft(scrollleftapp" +
                                                        "end);\r\n                    $(\'#DialogLoader\').scrollLeft(sc" +
                                                        "rollleft);\r\n                    HideLoadingx();\r\n            " +
                                                        "    }\r\n            });\r\n\r\n            $(\'#assetsnotingro" +
                                                        "uppopup\').parent().parent().find(\".ui-dialog-buttonset but" +
                                                        "ton:first-child\").addClass(\"ui-state-disabled\");\r\n         " +
                                                        "   $(\'#assetsnotingrouppopup\').parent().parent().find(\".ui-di" +
                                                        "alog-buttonset button:first-child\").prop(\"disabled\", true" +
                                                        ");\r\n        }\r\n    \r\n\r\n        function CreateFixedhead" +
                                                        "not() {\r\n\r\n            var head = $(\"#assetsnotingroup t" +
                                                        "head\").clone();\r\n            var table = \"<table id=\'asset" +
                                                        "snotingroupfixedhead\' style=\'table-layout: fixed;\' ></tabl" +
                                                        "e>\";\r\n            table = $(table).append(head);\r\n\r\n     " +
                                                        "       $(\"#ui-dialog-title-DialogLoaderAppend\").after($(\"" +
                                                        "#assetsnotingroup_total\"));       //#ui-dialog-title-Dial" +
                                                        "ogLoaderAppend no longer existing?\r\n              \r\n\r" +
                                                        "\n            $(\"#DialogLoaderAppend\" + window.numberOfApp" +
                                                        "endDialogs).before(\"<div id=\'dialogbef\' style=\'float:left;w" +
                                                        "idth:100%;float:left;border-bottom: 1px solid #B6B6B6;\' /" +
                                                        ">\");\r\n            $(\"#dialogbef\").append($(\"#assetsnoting" +
                                                        "rouptitle\"));\r\n            $(\"#dialogbef\").append(table);" +
                                                        "\r\n           \r\n\r\n            //reroute clicks and vals\r\n" +
                                                        "\r\n            $(document).off(\"click\",\"#assetsnotingroupfix" +
                                                        "edhead thead tr:first th\");\r\n            $(document).on(" +
                                                        "\"click\",\"#assetsnotingroupfixedhead thead tr:first th\"," +
                                                        "function (event) {\r\n                var index = $(this).inde" +
                                                        "x()+1;\r\n                $(\"#assetsnotingroup thead tr:first" +
                                                        " th:nth-child(\" + index + \")\").trigger(\"click\");\r\n        " +
                                                        "        //sorting icon\r\n                var th = $(this);\r" +
                                                        "\n                if (th.hasClass(\"sorting_desc\")) {\r\n     " +
                                                        "               $(\"#assetsnotingroupfixedhead th\").removeC" +
                                                        "lass(\"sorting_desc\");\r\n                    $(\"#assetsnotin" +
                                                        "groupfixedhead th\").removeClass(\"sorting_asc\");\r\n          " +
                                                        "          th.addClass(\"sorting_asc\");\r\n                } el" +
                                                        "se {\r\n                    $(\"#assetsnotingroupfixedhead th" +
                                                        "\").removeClass(\"sorting_desc\");\r\n                    $(" +
                                                        "\"#assetsnotingroupfixedhead th\").removeClass(\"sorting_asc" +
                                                        "\");\r\n                    th.addClass(\"sorting_desc\");\r\n  " +
                                                        "              }\r\n            });\r\n\r\n\r\n            //searc" +
                                                        "h\r\n            $(document).off(\"keyup\",\"#assetsnotingroup" +
                                                        "fixedhead thead input.filtercol\");\r\n            $(docum" +
                                                        "ent).on(\"keyup\", \"#assetsnotingroupfixedhead thead input.f" +
                                                        "iltercol\",function (event) {\r\n\r\n                //copy val" +
                                                        "\r\n                $(\"#assetsnotingroup thead tr:nth-child(2) " +
                                                        "th:nth-child(\" + ($(this).parent().index()+1) + \") input.fil" +
                                                        "tercol\").val(this.value);\r\n\r\n                //trigger\r\n  " +
                                                        "              $(\"#assetsnotingroup thead input.filtercol" +
                                                        "\").trigger(\"keyup\");\r\n            });\r\n            $(docu" +
                                                        "ment).off(\"change\",\"#assetsnotingroupfixedhead thead sele" +
                                                        "ct.filtercol\");\r\n            $(document).on(\"change\",\"#a" +
                                                        "ssetsnotingroupfixedhead thead select.filtercol\", functio" +
                                                        "n (event) {\r\n                //copy val\r\n                " +
                                                        "$(\"#assetsnotingroup thead th:nth-child(\" + ($(this).paren" +
                                                        "t().index() + 1) + \") select.filtercol\").val($(this).val(" +
                                                        "));\r\n                \r\n                //trigger\r\n         " +
                                                        "       $(\"#assetsnotingroup thead th:nth-child(\" + ($(this" +
                                                        ").parent().index() + 1) + \") select.filtercol\").trigger(" +
                                                        "\"change\");\r\n            });\r\n            //chackall\r\n    " +
                                                        "        $(document).off(\"change\",\"#assetsnotingroupfixedh" +
                                                        "ead thead input#selectAllInGroup\");\r\n            $(docu" +
                                                        "ment).on(\"change\",\"#assetsnotingroupfixedhead thead input" +
                                                        "#selectAllInGroup\" ,function (event) {\r\n\r\n                i" +
                                                        "f ($(this).prop(\"checked\")) $(\"#assetsnotingroup thead inp" +
                                                        "ut#selectAllInGroup\").prop(\"checked\", true);\r\n              " +
                                                        "  else $(\"#assetsnotingroup thead input#selectAllInGroup\"" +
                                                        ").prop(\"checked\", false);\r\n                $(\"#assetsnotingr" +
                                                        "oup thead input#selectAllInGroup\").trigger(\"change\");\r\n  " +
                                                        "\r\n            });\r\n            \r\n\r\n\r\n            $(\"#assets" +
                                                        "notingroup thead\").hide();\r\n\r\n\r\n            //Scroll -> a" +
                                                        "lso scroll head ...\r\n            $(\"#DialogLoaderAppend\" + " +
                                                        "window.numberOfAppendDialogs).scroll(function () {\r\n       " +
                                                        "         //if left/right\r\n                $(\'#assetsnotingr" +
                                                        "oupfixedhead\').css({ \'margin-left\': 13 - $(this).scrollLef" +
                                                        "t() });\r\n            });\r\n        }\r\n        function adj" +
                                                        "ustheadernot() { \r\n            $(\'#assetsnotingroup tr:fi" +
                                                        "rst-child td\').each(function () {\r\n                if($(thi" +
                                                        "s).width() < headerlengths[$(this).index()]) $(\'#assetsnoti" +
                                                        "ngroup tr td:nth-child(\' + ($(this).index() + 1) + \')\').cs" +
                                                        "s({ \'min-width\': headerlengths[$(this).index()] + \'px\', \'width" +
                                                        "\': \'expression(this.width < \' + headerlengths[$(this).index()" +
                                                        "] + \'?\' + headerlengths[$(this).index()] + \': true)\' });\r\n  " +
                                                        "              else headerlengths[$(this).index()] = $(th" +
                                                        "is).width();\r\n            });\r\n            \r\n            $(" +
                                                        "\"#assetsnotingroupfixedhead thead tr:first th\").each(funct" +
                                                        "ion (key, obj) {\r\n                var w = $(\"#assetsnotingr" +
                                                        "oup tbody tr:first td:nth-child(\" + (key+1) + \")\").width();" +
                                                        "\r\n                $(this).css(\"width\", w + \"px\");\r\n        " +
                                                        "    });\r\n\r\n            $(\"#assetsnotingroupfixedhead\").wi" +
                                                        "dth($(\"#assetsnotingroup\").width());\r\n\r\n\r\n            // " +
                                                        "if($(\"#DialogLoader\").width()< $(\"#assetsnotingroupfixedhe" +
                                                        "ad\").width())\r\n            // $(\"#DialogLoader\").width($" +
                                                        "(\"#assetsnotingroupfixedhead\").width());\r\n        }\r\n   " +
                                                        "     \r\n        \r\n        $(document).on(\'change, click\',"+
                                                        " \'.chkadd\', function(e) {\r\n            if($(this).prop(" +
                                                        "\'checked\')) {\r\n                ");
                                                // When multiple is not 1, the script written here
                                                // unchecks every row before checking the clicked
                                                // one, so only one asset can be chosen. With
                                                // multiple=1, rows toggle independently.
                                                if ((base.Request["multiple"] != "1")) {
                                                    @__w.Write("\r\n                $(\'.chkadd\').prop(\'checked\', false);" +
                                                            "\r\n                $(\'.chkadd\').parent().parent().removeCla" +
                                                            "ss(\'selectedrow\');\r\n                ");
                                                }
                                                // Checked rows get the selectedrow class, and every
                                                // change refreshes addingassets through
                                                // setAddingAssets. A click on a cell that holds no
                                                // input is forwarded to the row's checkbox, so the
                                                // whole row acts as the selector.
                                                @__w.Write("\r\n                    \r\n                $(this).prop(\'" +
                                                        "checked\', true);\r\n                $(this).parent().pare" +
                                                        "nt().addClass(\'selectedrow\');\r\n            }\r\n         " +
                                                        "   else {\r\n                $(this).prop(\'checked\', false);" +
                                                        "\r\n                $(this).parent().parent().removeClass(\'s" +
                                                        "electedrow\');\r\n            }\r\n            setAddingAssets(" +
                                                        ");\r\n        });\r\n        \r\n        function ShowLoading" +
                                                        "x() {\r\n            $(\"#loadingDialogx\").show();\r\n         " +
                                                        "   $(\"#loadingDialogx2\").show();\r\n        }\r\n        fu" +
                                                        "nction HideLoadingx() {\r\n            $(\"#loadingDialogx" +
                                                        "\").hide();\r\n            $(\"#loadingDialogx2\").hide();\r\n  " +
                                                        "      }\r\n\r\n        $(document).off(\'click\', \'#assetsnoti" +
                                                        "ngroup tr td\');\r\n        $(document).on(\'click\', \'#asse" +
                                                        "tsnotingroup tr td\', function() {\r\n            if($(thi" +
                                                        "s).find(\'input\').length == 0) {\r\n                $(this).p" +
                                                        "arent().find(\'input\').trigger(\'click\');\r\n            }\r" +
                                                        "\n        });\r\n    </script>\r\n<style type=\"text/css\">\r" +
                                                        "\n    #dialogbef {\r\n        overflow: hidden;\r\n    }\r\n   " +
                                                        " #assetsnotingroupfixedhead th\r\n    {\r\n        overflow" +
                                                        ": hidden;\r\n    }\r\n    #assetsnotingroupfixedhead {\r\n  " +
                                                        "      cursor: pointer;\r\n        margin-left: 1em;\r\n  " +
                                                        "      text-align: left;\r\n        ");
                                                // Dark mode replaces the image backgrounds of the
                                                // copied header, its container and the title bar
                                                // with gradients built from the --global- CSS
                                                // variables. Light mode keeps images loaded from
                                                // PathPrefix.
                                                if (dark) {
                                                    @__w.Write("\r\n            background: linear-gradient(to bottom, var(--glob" +
                                                            "al-dark-20) 0%,var(--global-dark-0) 100%);\r\n            bor" +
                                                            "der-bottom: solid 1px var(--global-neutral-80);\r\n       " +
                                                            "     border-top: solid 1px var(--global-neutral-80);\r\n     " +
                                                            "   ");
                                                }
                                                else {
                                                    @__w.Write("\r\n            background-image: url(");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("images/header.png);\r\n            border-bottom: solid 1px var(--" +
                                                            "global-white-80);\r\n            border-top: solid 1px var(" +
                                                            "--global-white-80);\r\n        ");
                                                }
                                                @__w.Write("\r\n        color: light-dark(var(--global-neutral-90), var(--gl" +
                                                        "obal-neutral-40));\r\n    }\r\n\r\n    #dialogbef {\r\n        " +
                                                        "");
                                                if (dark) {
                                                    @__w.Write("\r\n            background: linear-gradient(to bottom, var(--globa" +
                                                            "l-dark-20) 0%,var(--global-dark-0) 100%);\r\n        ");
                                                }
                                                else {
                                                    @__w.Write("\r\n            background: url(\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("images/table_header_gradient_1.png\") repeat scroll 0 0 transparent;\r\n        ");
                                                }
                                                @__w.Write("\r\n    }\r\n    \r\n    #assetsnotingrouptitle {\r\n        c" +
                                                        "olor: light-dark(#333333, var(--global-white-100));\r\n   " +
                                                        "     ");
                                                if (dark) {
                                                    @__w.Write("\r\n            border-bottom: 1px solid var(--global-dark-3" +
                                                            "0);\r\n            border-right: 1px solid var(--global-dark" +
                                                            "-30);\r\n            border-left: 1px solid var(--global-dar" +
                                                            "k-30);\r\n            background: linear-gradient(to left" +
                                                            ", var(--global-dark-30) 0%, var(--global-dark-20) 100%);" +
                                                            "\r\n        ");
                                                }
                                                else {
                                                    @__w.Write("\r\n            background-image: url(\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("images/topbar.png\");\r\n            background-repeat: repeat-x;\r\n         " +
                                                            "   border-bottom: 1px solid #B6B6B6;\r\n            border-r" +
                                                            "ight: 1px solid #B6B6B6;\r\n            border-left: 1px s" +
                                                            "olid #B6B6B6;\r\n        ");
                                                }
                                                @__w.Write("\r\n        font-weight: bold; \r\n        text-align: left;\r\n      " +
                                                        "  white-space: nowrap;\r\n        float: left;\r\n        hei" +
                                                        "ght: 37px;\r\n    }\r\n    #assetsnotingrouptitle div {\r\n  " +
                                                        "      float: right;   \r\n    }\r\n    \r\n    #assetsnotingroup " +
                                                        "td {\r\n        white-space: nowrap;\r\n    }\r\n    #assetsnoti" +
                                                        "ngroup tr td:nth-child(3) { min-width: 50px; width: expres" +
                                                        "sion(this.width < 50 ? 50: true);} /* CHROME no text fix, " +
                                                        "TODO: IE8- no support nthchild */\r\n    #assetsnotingroup t" +
                                                        "r td:nth-child(4) { min-width: 60px; width: expression(thi" +
                                                        "s.width < 60 ? 60: true);}\r\n    #assetsnotingroup tr td:nt" +
                                                        "h-child(5) { min-width: 175px; width: expression(this.width" +
                                                        " < 175 ? 175: true);}\r\n    #assetsnotingroup tr td:nth-chil" +
                                                        "d(6) { min-width: 150px; width: expression(this.width < 150" +
                                                        " ? 150: true);}\r\n    #assetsnotingroup tr td:nth-child(7) { " +
                                                        "min-width: 250px; width: expression(this.width < 250 ? 250:" +
                                                        " true);}\r\n    #assetsnotingroup tr td:nth-child(8) { min-w" +
                                                        "idth: 95px; width: expression(this.width < 95 ? 95: true);}" +
                                                        "\r\n    #assetsnotingroup tr td:nth-child(9) { min-width: 95px;" +
                                                        " width: expression(this.width < 95 ? 95: true);}\r\n    #asset" +
                                                        "snotingroup tr td:nth-child(10) { min-width: 95px; width: e" +
                                                        "xpression(this.width < 95 ? 95: true);}\r\n    #assetsnotingro" +
                                                        "up tr td:nth-child(11) { min-width: 50px; width: expression" +
                                                        "(this.width < 50 ? 50: true);}\r\n    #assetsnotingroup {\r\n " +
                                                        "       empty-cells: show;\r\n        width: 100%;\r\n    }\r\n   " +
                                                        " #assetsnotingrouppopup {\r\n        height: 900px;\r\n     " +
                                                        "   width: 900px;\r\n    }\r\n    #assetsnotingroup_total {\r\n" +
                                                        "        float: left;\r\n    }\r\n    .sorting_asc {\r\n        " +
                                                        "background: url(\"");
                                                @__w.Write(LS.General.PathPrefix());
                                                @__w.Write("images/sort_desc.png\") no-repeat scroll right center transparent;\r\n    }\r\n    .sorting_desc {\r\n        background: url(\"");
                                                @__w.Write(LS.General.PathPrefix());
                                                // loadingDialogx and loadingDialogx2 are the overlay
                                                // and the message box. ShowLoadingx shows them for
                                                // each page request, and HideLoadingx hides them
                                                // when the reply arrives.
                                                @__w.Write("images/sort_asc.png\") no-repeat scroll right center transparent;\r\n    }\r\n</style>" +
                                                        "\r\n\r\n    <div id=\'loadingDialogx\' class=\'ui-widget-overlay" +
                                                        "\' style=\'position:fixed;text-align: center; width: 100%; h" +
                                                        "eight: 100%; z-index: 1001;\'></div>\r\n<div id=\'loadingDial" +
                                                        "ogx2\' style=\'padding: 5px;border: 1px solid black; backgr" +
                                                        "ound-color: white;color: black; font-size: 20px;position:" +
                                                        "fixed;top:50%;left:40%; z-index: 1009;\'><img class=\"loading" +
                                                        "Gif\" style=\'float:left;margin-right:5px;\' src=\'");
                                                @__w.Write(LS.General.PathPrefix());
                                                @__w.Write("images/loading.gif\' /><div style=\'float:left;\'>Processing ..." +
                                                        ".</div></div>\r\n\r\n    ");
                                                // Controls[8] places the addingassets hidden input
                                                // ahead of the asset table whose checkboxes fill it.
                                                parameterContainer.Controls[8].RenderControl(@__w);
                                                // The table has eleven header columns and a second
                                                // header row of filter cells. The body starts empty
                                                // and is filled by the first getassetsnotingroup
                                                // call. The total label and page numbers written
                                                // here are overwritten by the first reply.
                                                @__w.Write("\r\n\r\n    <div id=\"assetsnotingrouppopup\">\r\n             <div i" +
                                                        "d=\"assetsnotingrouptitle\" style=\"width: 100%; height: 2" +
                                                        "2px; float:left; padding-top: 5px;\">\r\n                <s" +
                                                        "pan id=\"assetsnotingroup_total\" style=\"margin-left: 5px;" +
                                                        "\">(1-100/494)</span>\r\n                <div style=\"margin" +
                                                        "-right: 5px;\">\r\n                    <span>Display: </span" +
                                                        ">\r\n                    <select id=\"pagesizenot\" class=" +
                                                        "\"stylish\" style=\"margin-top: -4px;\"><option value=\"100\">" +
                                                        "100</option><option value=\"500\">500</option><option value" +
                                                        "=\"1000\">1000</option><option value=\"5000\">5000</option><" +
                                                        "/select>\r\n                </div>\r\n                <div sty" +
                                                        "le=\"text-align: center; float:left; margin-left:30%;\">\r" +
                                                        "\n                    <a class=\"disabled prevbtn\" id=\"pre" +
                                                        "vpnot\" href=\"#\" style=\"margin-top: -3px;\"><img width=\"12" +
                                                        "\" height=\"12\" align=\"middle\" style=\" margin-left: -1px;" +
                                                        " margin-right: 5px;\" src=\"");
                                                @__w.Write(LS.General.PathPrefix());
                                                @__w.Write("css\\images\\back_enabled.png\">&nbsp;Previous</a>\r\n        " +
                                                        "            <span> - </span>\r\n                    <span " +
                                                        "style=\"margin-left: 5px;\" id=\"curpagenot\">1</span>\r\n       " +
                                                        "             <span>/</span>\r\n                    <span st" +
                                                        "yle=\"margin-right: 5px;\" id=\"curpagenottotal\">1</span>\r\n" +
                                                        "                    <span> - </span>\r\n                " +
                                                        "    <a id=\"nextpnot\" class=\"nextbtn\" href=\"#\" style=\"margin" +
                                                        "-top: -3px;\">Next&nbsp;<img width=\"12\" height=\"12\" align" +
                                                        "=\"middle\" style=\"margin-right: -1px; margin-left: 5px;\" s" +
                                                        "rc=\"");
                                                @__w.Write(LS.General.PathPrefix());
                                                @__w.Write("css\\images\\forward_enabled.png\"></a>\r\n                </div>\r" +
                                                        "\n            </div>\r\n\r\n             <table id=\"assetsnoti" +
                                                        "ngroup\" style=\"float: left; \" >\r\n                <thead" +
                                                        ">\r\n                    <tr>\r\n                        <th" +
                                                        "></th>\r\n                        <th></th>\r\n                  " +
                                                        "      <th>Asset</th>\r\n                        <th>Domain</t" +
                                                        "h>\r\n                        <th>AssetType</th>\r\n         " +
                                                        "               <th>State</th>\r\n                        <th" +
                                                        ">OU</th>\r\n                        <th>Ipaddress</th>\r\n" +
                                                        "                        <th>Model</th>\r\n               " +
                                                        "         <th>Manufacturer</th>\r\n                        <th" +
                                                        ">OS</th>\r\n                    </tr> \r\n                   " +
                                                        " <tr>\r\n                        ");
                                                // With multiple=1, the first filter cell holds a
                                                // select-all checkbox that checks or clears every
                                                // visible row. Otherwise the cell is blank.
                                                if ((base.Request["multiple"] == "1")) {
                                                    @__w.Write("<th><input type=\"checkbox\" class=\"headerCheckbox\" id=\"selectAllInGroup\"></th> ");
                                                }
                                                else {
                                                    @__w.Write("<th>&nbsp;</th>");
                                                }
                                                @__w.Write("\r\n                        <th></th>\r\n                     " +
                                                        "   <th><input type=\"text\" class=\"filtercol stylish\"/></th>" +
                                                        "\r\n                        <th><input type=\"text\" class=\"fi" +
                                                        "ltercol stylish\"/></th>\r\n                        <th><sele" +
                                                        "ct class=\"filtercol stylish\">\r\n                            " +
                                                        "<option value=\"\">All</option>\r\n                            " +
                                                        "");
                                                // Asset type names fill the type filter. The clause
                                                // WHERE AssetType <> @typeExclusion is added only
                                                // when typeexclusion is not empty, so
                                                // typeexclusion=5 produces ... WITH (NOLOCK) WHERE
                                                // AssetType <> @typeExclusion ORDER BY AssetTypename
                                                // ASC. The parameter is bound on every call, with a
                                                // fallback string when the request carries none.
                                                System.Data.DataTable assetypes = LS.DB.ExecuteDataset(("SELECT AssetTypename FROM tsysAssetTypes WITH (NOLOCK) " +
                                                                (string.IsNullOrEmpty(base.Request["typeexclusion"]) 
                                                                    ? "" : "WHERE AssetType <> @typeExclusion") 
                                                                + " ORDER BY AssetTypename ASC"), LS.DB.NewDBParameter("@typeExclusion", (base.Request["typeexclusion"] 
                                                                ?? "-2")));
                                                foreach (System.Data.DataRow dr in assetypes.Rows) {
                                                    @__w.Write("\r\n                                <option value=\"");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetTypename"]));
                                                    @__w.Write("\">");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetTypename"]));
                                                    @__w.Write("</option>\r\n                            ");
                                                }
                                                @__w.Write("\r\n                            </select>\r\n                 " +
                                                        "       </th>\r\n                        <th><select class" +
                                                        "=\"filtercol stylish\">\r\n                            ");
                                                // The state filter reads every row of tblstate,
                                                // without the CloudId condition used in the
                                                // field-change form, sorted by name.
                                                System.Data.DataTable states = LS.DB.ExecuteDataset("SELECT State, Statename FROM tblstate WITH (NOLOCK) ORDER BY Statename ASC");
                                                @__w.Write("\r\n                            <option value=\"\" >All</" +
                                                        "option>\r\n                            ");
                                                foreach (System.Data.DataRow dr in states.Rows) {
                                                    @__w.Write("\r\n                                <option value=\"");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["State"]));
                                                    @__w.Write("\" ");
                                                    // The state whose key is 1 is written as selected,
                                                    // so the first page is filtered to that state until
                                                    // the user picks All or another state.
                                                    if ((dr["State"].ToString() == "1")) {
                                                        @__w.Write("selected=\"selected\"");
                                                    }
                                                    @__w.Write(">");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(dr["Statename"]));
                                                    @__w.Write("</option>\r\n                            ");
                                                }
                                                @__w.Write("\r\n                            </select>\r\n               " +
                                                        "         </th>\r\n                        <th><input type" +
                                                        "=\"text\" class=\"filtercol stylish\"/></th>\r\n               " +
                                                        "         <th><input type=\"text\" class=\"filtercol styli" +
                                                        "sh\"/></th>\r\n                        <th><input type=\"t" +
                                                        "ext\" class=\"filtercol stylish\"/></th>\r\n                  " +
                                                        "      <th><input type=\"text\" class=\"filtercol stylis" +
                                                        "h\"/></th>\r\n                        <th><input type=\"te" +
                                                        "xt\" class=\"filtercol stylish\"/></th>\r\n                 " +
                                                        "   </tr>\r\n                </thead>\r\n                <tbo" +
                                                        "dy>\r\n\r\n                </tbody>\r\n             </table>" +
                                                        "\r\n\r\n    </div>\r\n\r\n  ");
                                            }
                                            else {
                                                if (((base.IsPostBack == false) 
                                                            && (base.Request["action"] == "selectuser"))) {
                                                    // While a lookup runs, the selectuser script
                                                    // disables the inputs and shows a loading overlay;
                                                    // the busy flag makes any further load call return
                                                    // at once. loadTab sends the request to the loader
                                                    // of the selected tab. Typing in the search box
                                                    // reloads after 1000ms without further keys, and
                                                    // changing the page size or domain reloads at once.
                                                    @__w.Write("\r\n   \r\n        <style type=\"text/css\">\r\n            .appendDialog\r\n " +
                                                            "           {\r\n                padding: 0 !important;\r\n         " +
                                                            "   }\r\n            \r\n             #selectuserfrm a.next" +
                                                            "btn, #selectuserfrm a.prevbtn {\r\n                 color" +
                                                            ": #0084B4;\r\n                 font-weight: bold;\r\n      " +
                                                            "       }\r\n            \r\n            #selectuserfrm a." +
                                                            "disabled:hover \r\n            {\r\n                color: #55" +
                                                            "5;  \r\n            }\r\n\r\n            #selectFromAllUsers" +
                                                            " {\r\n                padding: 20px;\r\n                padding" +
                                                            "-top: 10px;\r\n            }\r\n\r\n            #loadingHider " +
                                                            "{\r\n                position: absolute;\r\n                to" +
                                                            "p: 0px;\r\n                left: 0px;\r\n                hei" +
                                                            "ght: 486px;\r\n                width: 416px;\r\n          " +
                                                            "  } \r\n\r\n            #loadingHider div:first-child {" +
                                                            "\r\n                position: absolute;\r\n                to" +
                                                            "p: 0px;\r\n                left: 0px;\r\n                hei" +
                                                            "ght: 486px;\r\n                width: 416px;\r\n           " +
                                                            "     background-color: #aaaaaa;\r\n                opacity:" +
                                                            " 0.6;\r\n            }\r\n\r\n            #loadingHider div:" +
                                                            "nth-child(2) {\r\n                width: 360px;\r\n          " +
                                                            "      height: 47px;\r\n                background-color: #FF" +
                                                            "FFFF;\r\n                border: 1px solid #000000;\r\n       " +
                                                            "         position: absolute;\r\n                top: 230px;" +
                                                            "\r\n                left: 28px;\r\n                text-align" +
                                                            ": center;\r\n                z-index: 1005;\r\n            }" +
                                                            "\r\n        \r\n            #loadingHider div span\r\n        " +
                                                            "    {\r\n                top: 16px;\r\n                left: 163px;" +
                                                            "  \r\n                position: absolute;\r\n            }\r\n\r\n " +
                                                            "           .changeuserpage\r\n            {\r\n              " +
                                                            "  margin-top: 0;\r\n            }\r\n        </style>\r\n   \r\n   " +
                                                            "     <script type=\"text/javascript\">\r\n\r\n            var busy" +
                                                            " = false;\r\n\r\n            $(document).ready(function () {" +
                                                            "\r\n\r\n                if ($(\'#selectuserfrm\').parent().attr(" +
                                                            "\'id\') != \'DialogLoaderAppend\' + window.numberOfAppendDial" +
                                                            "ogs) $(\'#DialogLoader\' + window.numberOfAppendDialogs).pa" +
                                                            "rent().append(\'<div id=\"loadingHider\"><span>Loading ...</sp" +
                                                            "an></div>\');\r\n                else $(\'#DialogLoaderAppend\' + window.numbe" +
                                                            "rOfAppendDialogs).parent().append(\'<div id=\"loadingHider\">" +
                                                            "<div></div><div><span>Loading ...</span></div></div>\');\r\n\r\n     " +
                                                            "           showUsers(1);\r\n\r\n                $(\'#usertxt" +
                                                            "\').focus();\r\n            });\r\n\r\n            function disab" +
                                                            "leAll() {\r\n                $(\'#usertxt\').attr(\'disabled\', " +
                                                            "\'disabled\');\r\n                $(\'#userPageSelect\').attr(\'disab" +
                                                            "led\', \'disabled\');\r\n                $(\'button\').attr(\'disab" +
                                                            "led\', \'disabled\');\r\n                $(\'#displayUsersSelect\'" +
                                                            ").attr(\'disabled\', \'disabled\');\r\n                $(\"#loa" +
                                                            "dingHider\").show();\r\n            }\r\n\r\n            functio" +
                                                            "n enableAll() {\r\n                $(\"#loadingHider\").hide" +
                                                            "();\r\n                $(\'#displayUsersSelect\').removeAttr" +
                                                            "(\'disabled\');\r\n                $(\'#usertxt\').removeAttr(\'d" +
                                                            "isabled\');\r\n                $(\'#userPageSelect\').removeAtt" +
                                                            "r(\'disabled\');\r\n                $(\'button\').removeAttr(\'" +
                                                            "disabled\');\r\n                $(\'#usertxt\').focus();\r\n    " +
                                                            "        }\r\n\r\n            function loadTab(page) {\r\n       " +
                                                            "         switch ($(\'#selectuserfrm #SelectServerTab .s" +
                                                            "electedtab\').attr(\'id\')) {\r\n                    case \'user" +
                                                            "stab\':\r\n                            showUsers(page);\r\n      " +
                                                            "              break;\r\n                    case \'oustab" +
                                                            "\':\r\n                            showOus(page);\r\n            " +
                                                            "        break;\r\n                    case \'adgroupsstab\':" +
                                                            "\r\n                            showAdGroups(page);\r\n      " +
                                                            "              break;\r\n                    case \'localus" +
                                                            "erstab\':\r\n                            showLocalUsers(page" +
                                                            ");\r\n                            break;\r\n               " +
                                                            "     case \'azureaduserstab\':\r\n                        sh" +
                                                            "owAzureAdUsers(page);\r\n                    break;\r\n       " +
                                                            "         }\r\n            }\r\n\r\n            $(document).on(" +
                                                            "\'keyup\', \'#usertxt\', function (e) {\r\n                cle" +
                                                            "arTimeout(window.timeout);\r\n                window.timeout" +
                                                            " = setTimeout(function () {\r\n                    loadTab(" +
                                                            ");\r\n                }, 1000);\r\n            });\r\n\r\n      " +
                                                            "      $(document).on(\'click\', \'.changeuserpage\', functio" +
                                                            "n (e) {\r\n                e.preventDefault();\r\n           " +
                                                            "     if (!$(this).hasClass(\'disabled\')) {\r\n              " +
                                                            "      loadTab($(this).attr(\'href\'));\r\n                }" +
                                                            "\r\n            });\r\n\r\n            $(document).on(\'change\', " +
                                                            "\'#displayUsersSelect\', function () {\r\n                loadT" +
                                                            "ab();\r\n            });\r\n\r\n            $(document).on(\'ch" +
                                                            "ange\', \'#domselect\', function () {\r\n                loadTa" +
                                                            "b();\r\n            });\r\n\r\n            function showUsers(pa" +
                                                            "ge) {\r\n                if (!busy) {\r\n                  " +
                                                            "  busy = true;\r\n                    disableAll();\r\n      " +
                                                            "              $(\'#userSelect\').html(\'\');\r\n                " +
                                                            "    if (page === undefined) page = 1;\r\n\r\n               " +
                                                            "     let showUsersParameters = {};\r\n                    sho" +
                                                            "wUsersParameters[\'action\'] = \'showusers\';\r\n                 " +
                                                            "   showUsersParameters[\'username\'] = $(\"#usertxt\").val()" +
                                                            ".toLowerCase();\r\n                    showUsersParameters[" +
                                                            "\'page\'] = page;\r\n                    showUsersParameters[\'" +
                                                            "display\'] = $(\'#displayUsersSelect\').val();\r\n               " +
                                                            "     showUsersParameters[\'dom\'] = $(\'#domselect\').val();" +
                                                            "\r\n                    showUsersParameters[\'type\'] = \'");
                                                    // The user lookup posts action showusers with the
                                                    // lower-cased search text, page, page size, domain
                                                    // as dom, and the encoded type request value. No
                                                    // other lookup sends type.
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["type"]));
                                                    @__w.Write("\';\r\n\r\n                    $.ajax({\r\n                    " +
                                                            "    url: \'");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    // The user reply is a JSON array whose first element
                                                    // is the total count. The remaining elements are
                                                    // appended from last to second, so the list shows
                                                    // them in reverse order. Each option's value is
                                                    // field 0, |||, field 2 and |||||. A field 4 equal
                                                    // to false, ignoring case, colors the entry red and
                                                    // adds the * that the legend explains.
                                                    @__w.Write("AssetActions.aspx\',\r\n                        type: \"PO" +
                                                            "ST\",\r\n                        data: showUsersParameters," +
                                                            "\r\n                        dataType: \"text\",\r\n           " +
                                                            "             success: function (data) {\r\n              " +
                                                            "                  $(\'#userPageSelect\').html(\'\');\r\n  " +
                                                            "                          var dat = JSON.parse(data);" +
                                                            "\r\n                            var amount = Math.ceil(par" +
                                                            "seInt(dat[0]) / $(\'#displayUsersSelect\').val());\r\n     " +
                                                            "                       for (var i = 0; i < amount; i++" +
                                                            ") {\r\n                                $(\'#userPageSelec" +
                                                            "t\').append(\'<option value=\"\' + (i + 1) + \'\">\' + (i + 1) + \'</op" +
                                                            "tion>\');\r\n                            }\r\n               " +
                                                            "             if (page != undefined) $(\'#userPageSelect" +
                                                            "\').val(page);\r\n                            for (var i = d" +
                                                            "at.length - 1; i > 0; i--) {\r\n                           " +
                                                            "     var adStatusText = \'\';\r\n                            " +
                                                            "    var disabledStyle = \'\';\r\n                            " +
                                                            "    if (dat[i][4].toLowerCase() === \"false\") {\r\n          " +
                                                            "                      adStatusText = \' *\';\r\n            " +
                                                            "                        disabledStyle = \'style=\"color:red\"" +
                                                            "\';\r\n                                }\r\n                  " +
                                                            "              $(\'#userSelect\').append(\'<option \' + disabl" +
                                                            "edStyle + \' title=\"\' + dat[i][3] + \'\" value=\"\' + dat[i][0] " +
                                                            "+ \'|||\' + dat[i][2] + \'|||||\">\' + dat[i][1] + \' - (\' + dat[i][" +
                                                            "2] + \'\\\\\' + dat[i][0] + \')\' + adStatusText + \'</option>\');\r\n" +
                                                            "                            }\r\n                         " +
                                                            "   $(\'#userSelect option\').each(function () {\r\n         " +
                                                            "                       $(this).attr(\'value\', $(this" +
                                                            ").attr(\'value\').replace(/\\^/g, \"&#94;\"));\r\n               " +
                                                            "             });\r\n\r\n                            $(\'#to" +
                                                            "talusers\').html(\'(\' + ((parseInt(page) - 1) * $(\'#displa" +
                                                            "yUsersSelect\').val() + 1) + \'-\' + ((parseInt(page) - 1) * $" +
                                                            "(\'#displayUsersSelect\').val() + (dat.length - 1)) + \'/\' + dat" +
                                                            "[0] + \')\');\r\n\r\n                            $(\'#userPages\')" +
                                                            ".html((\'<a id=\"prevusers\" class=\"changeuserpage prevbtn " +
                                                            "\' + (parseInt(page) === 1 ? \'disabled\' : \'\') + \'\" href=\"\' + (" +
                                                            "parseInt(page) - 1) + \'\"><img width=\"12\" height=\"12\" align" +
                                                            "=\"middle\" style=\" margin-left: -1px; margin-right: 5px;\" src" +
                                                            "=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    // The range shown runs from (page - 1) times the
                                                    // page size plus 1 to that base plus the rows
                                                    // received, over the total. With size 250, page 2
                                                    // and 40 rows of 290, it reads (251-290/290).
                                                    // Previous is disabled on page 1, and Next once the
                                                    // page reaches the page count, the total divided by
                                                    // the size and rounded up.
                                                    @__w.Write("css/images/back_enabled.png\">&nbsp;Previous</a>\') + \' - <b style=" +
                                                            "\"margin-left: 5px; margin-right: 5px;\">\' + parseInt(page) " +
                                                            "+ \'/\' + amount + \'</b> - \' + (\'<a id=\"nextusers\" class=\"cha" +
                                                            "ngeuserpage nextbtn \' + (parseInt(page) < amount ? \'\' : \'disabl" +
                                                            "ed\') + \'\" href=\" \' + (parseInt(page) + 1) + \'\"><span>Next</sp" +
                                                            "an>&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style" +
                                                            "=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    // The OU lookup posts action getous with the search
                                                    // text as username and the domain as userdomain.
                                                    // Every string after the count becomes an option
                                                    // whose value, title and text are that string.
                                                    @__w.Write("css/images/forward_enabled.png\"></a>\'));\r\n\r\n                            enableAll();" +
                                                            "\r\n                            busy = false;\r\n           " +
                                                            "             }\r\n                    });\r\n              " +
                                                            "  }\r\n            }\r\n\r\n            function showOus(page" +
                                                            ") {\r\n                if (!busy) {\r\n                    b" +
                                                            "usy = true;\r\n                    disableAll();\r\n        " +
                                                            "            $(\'#ouSelect\').html(\'\');\r\n                   " +
                                                            " if (page === undefined) page = 1;\r\n\r\n                   " +
                                                            " let showOusParameters = {};\r\n                    showOus" +
                                                            "Parameters[\'action\'] = \'getous\';\r\n                    show" +
                                                            "OusParameters[\'username\'] = $(\"#usertxt\").val().toLowerCas" +
                                                            "e();\r\n                    showOusParameters[\'page\'] = page;\r" +
                                                            "\n                    showOusParameters[\'display\'] = $(\'#" +
                                                            "displayUsersSelect\').val();\r\n                    showOusPara" +
                                                            "meters[\'userdomain\'] = $(\'#domselect\').val();\r\n\r\n             " +
                                                            "       $.ajax({\r\n                        url: \'");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("AssetActions.aspx\',\r\n                        type: \"POST" +
                                                            "\",\r\n                        data: showOusParameters,\r\n      " +
                                                            "                  dataType: \"text\",\r\n                    " +
                                                            "    success: function (data) {\r\n\r\n                        " +
                                                            "    $(\'#userPageSelect\').html(\'\');\r\n                    " +
                                                            "        var dat = JSON.parse(data);\r\n                     " +
                                                            "       var amount = Math.ceil(parseInt(dat[0]) / $(\'#displ" +
                                                            "ayUsersSelect\').val());\r\n                            for (v" +
                                                            "ar i = 0; i < amount; i++) {\r\n                            " +
                                                            "    $(\'#userPageSelect\').append(\'<option value=\"\' + (i + 1)" +
                                                            " + \'\">\' + (i + 1) + \'</option>\');\r\n                       " +
                                                            "     }\r\n                            if (page != undefined" +
                                                            ") $(\'#userPageSelect\').val(page);\r\n                       " +
                                                            "     for (var i = 1; i < dat.length; i++) {\r\n           " +
                                                            "                     $(\'#ouSelect\').append(\'<option titl" +
                                                            "e=\"\' + dat[i] + \'\" value=\"\' + dat[i] + \'\">\' + dat[i] + \'</" +
                                                            "option>\');\r\n                            }\r\n               " +
                                                            "             $(\'#ouSelect option\').each(function () {" +
                                                            "\r\n                                $(this).attr(\'value\', " +
                                                            "$(this).attr(\'value\').replace(/\\^/g, \"&#94;\"));\r\n            " +
                                                            "                });\r\n\r\n                            $(\'#to" +
                                                            "talusers\').html(\'(\' + ((parseInt(page) - 1) * $(\'#displa" +
                                                            "yUsersSelect\').val() + 1) + \'-\' + ((parseInt(page) - 1) * $" +
                                                            "(\'#displayUsersSelect\').val() + (dat.length - 1)) + \'/\' + dat" +
                                                            "[0] + \')\');\r\n\r\n                            $(\'#userPages\')" +
                                                            ".html((\'<a id=\"prevusers\" class=\"changeuserpage prevbtn " +
                                                            "\' + (parseInt(page) === 1 ? \'disabled\' : \'\') + \'\" href=\"\' + (" +
                                                            "parseInt(page) - 1) + \'\"><img width=\"12\" height=\"12\" align" +
                                                            "=\"middle\" style=\" margin-left: -1px; margin-right: 5px;\" src" +
                                                            "=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/back_enabled.png\">&nbsp;Previous</a>\') + \' - <b style=" +
                                                            "\"margin-left: 5px; margin-right: 5px;\">\' + parseInt(page) " +
                                                            "+ \'/\' + amount + \'</b> - \' + (\'<a id=\"nextusers\" class=\"cha" +
                                                            "ngeuserpage nextbtn \' + (parseInt(page) < amount ? \'\' : \'disabl" +
                                                            "ed\') + \'\" href=\" \' + (parseInt(page) + 1) + \'\"><span>Next</sp" +
                                                            "an>&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style" +
                                                            "=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/forward_enabled.png\"></a>\'));\r\n\r\n                            enableAll();" +
                                                            "\r\n                            busy = false;\r\n           " +
                                                            "             }\r\n                    });\r\n              " +
                                                            "  }\r\n            }\r\n\r\n            function showAdGroups" +
                                                            "(page) {\r\n                if (!busy) {\r\n                 " +
                                                            "   busy = true;\r\n                    disableAll();\r\n      " +
                                                            "              $(\'#adgroupSelect\').html(\'\');\r\n          " +
                                                            "          if (page === undefined) page = 1;\r\n\r\n        " +
                                                            "            let showAdGroupsParameters = {};\r\n            " +
                                                            "        showAdGroupsParameters[\'action\'] = \'getadgroups\'" +
                                                            ";\r\n                    showAdGroupsParameters[\'ou\'] = $" +
                                                            "(\"#usertxt\").val().toLowerCase();\r\n                    sho" +
                                                            "wAdGroupsParameters[\'page\'] = page;\r\n                    sh" +
                                                            "owAdGroupsParameters[\'display\'] = $(\'#displayUsersSelect" +
                                                            "\').val();\r\n                    showAdGroupsParameters[\'userd" +
                                                            "omain\'] = $(\'#domselect\').val();\r\n\r\n                   " +
                                                            " $.ajax({\r\n                        url: \'");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    // The AD group lookup sends the search text under
                                                    // ou, not username. Each entry's value joins its
                                                    // first and second fields with #, and only the
                                                    // second field is shown.
                                                    @__w.Write("AssetActions.aspx\',\r\n                        type: \"POST" +
                                                            "\",\r\n                        data: showAdGroupsParameters," +
                                                            "\r\n                        dataType: \"text\",\r\n           " +
                                                            "             success: function (data) {\r\n              " +
                                                            "                  $(\'#userPageSelect\').html(\'\');\r\n  " +
                                                            "                          var dat = JSON.parse(data);" +
                                                            "\r\n                            var amount = Math.ceil(par" +
                                                            "seInt(dat[0]) / $(\'#displayUsersSelect\').val());\r\n     " +
                                                            "                       for (var i = 0; i < amount; i++" +
                                                            ") {\r\n                                $(\'#userPageSelec" +
                                                            "t\').append(\'<option value=\"\' + (i + 1) + \'\">\' + (i + 1) + \'</op" +
                                                            "tion>\');\r\n                            }\r\n               " +
                                                            "             if (page != undefined) $(\'#userPageSelect" +
                                                            "\').val(page);\r\n                            for (var i = 1;" +
                                                            " i < dat.length; i++) {\r\n                                " +
                                                            "$(\'#adgroupSelect\').append(\'<option title=\"\' + dat[i][1] + \'\"" +
                                                            " value=\"\' + dat[i][0] + \'#\' + dat[i][1] + \'\">\' + dat[i][1] + " +
                                                            "\'</option>\');\r\n                            }\r\n\r\n            " +
                                                            "                $(\'#adgroupSelect option\').each(functio" +
                                                            "n () {\r\n                                $(this).attr(\'valu" +
                                                            "e\', $(this).attr(\'value\').replace(/\\^/g, \"&#94;\"));\r\n       " +
                                                            "                     });\r\n\r\n                            " +
                                                            "$(\'#totalusers\').html(\'(\' + ((parseInt(page) - 1) * $(\'#" +
                                                            "displayUsersSelect\').val() + 1) + \'-\' + ((parseInt(page) - 1" +
                                                            ") * $(\'#displayUsersSelect\').val() + (dat.length - 1)) + \'/\' " +
                                                            "+ dat[0] + \')\');\r\n\r\n                            $(\'#userPa" +
                                                            "ges\').html((\'<a id=\"prevusers\" class=\"changeuserpage pre" +
                                                            "vbtn \' + (parseInt(page) === 1 ? \'disabled\' : \'\') + \'\" href" +
                                                            "=\"\' + (parseInt(page) - 1) + \'\"><img width=\"12\" height=\"12\"" +
                                                            " align=\"middle\" style=\" margin-left: -1px; margin-right: 5p" +
                                                            "x;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/back_enabled.png\">&nbsp;Previous</a>\') + \' - <b style=" +
                                                            "\"margin-left: 5px; margin-right: 5px;\">\' + parseInt(page) " +
                                                            "+ \'/\' + amount + \'</b> - \' + (\'<a id=\"nextusers\" class=\"cha" +
                                                            "ngeuserpage nextbtn \' + (parseInt(page) < amount ? \'\' : \'disabl" +
                                                            "ed\') + \'\" href=\" \' + (parseInt(page) + 1) + \'\"><span>Next</sp" +
                                                            "an>&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style" +
                                                            "=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/forward_enabled.png\"></a>\'));\r\n\r\n                            enableAll();" +
                                                            "\r\n                            busy = false;\r\n           " +
                                                            "             }\r\n                    });\r\n              " +
                                                            "  }\r\n            }\r\n\r\n            function showLocalUse" +
                                                            "rs(page) {\r\n                if (!busy) {\r\n               " +
                                                            "     busy = true;\r\n                    disableAll();\r\n    " +
                                                            "                $(\'#localusersSelect\').html(\'\');\r\n       " +
                                                            "             if (page === undefined) page = 1;\r\n\r\n        " +
                                                            "            let showLocalUsersParameters = {};\r\n         " +
                                                            "           showLocalUsersParameters[\'action\'] = \'getlocal" +
                                                            "users\';\r\n                    showLocalUsersParameters[\'use" +
                                                            "rname\'] = $(\"#usertxt\").val().toLowerCase();\r\n              " +
                                                            "      showLocalUsersParameters[\'page\'] = page;\r\n         " +
                                                            "           showLocalUsersParameters[\'display\'] = $(\'#di" +
                                                            "splayUsersSelect\').val();\r\n\r\n                    $.ajax(" +
                                                            "{\r\n                        url: \'");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    // Local users are requested without any domain, and
                                                    // each is shown and valued as field 0, a backslash,
                                                    // then field 1.
                                                    @__w.Write("AssetActions.aspx\',\r\n                        type: \"POST" +
                                                            "\",\r\n                        data: showLocalUsersParameters," +
                                                            "\r\n                        dataType: \"text\",\r\n           " +
                                                            "             success: function (data) {\r\n              " +
                                                            "                  $(\'#userPageSelect\').html(\'\');\r\n  " +
                                                            "                          var dat = JSON.parse(data);" +
                                                            "\r\n                            var amount = Math.ceil(par" +
                                                            "seInt(dat[0]) / $(\'#displayUsersSelect\').val());\r\n     " +
                                                            "                       for (var i = 0; i < amount; i++" +
                                                            ") {\r\n                                $(\'#userPageSelec" +
                                                            "t\').append(\'<option value=\"\' + (i + 1) + \'\">\' + (i + 1) + \'</op" +
                                                            "tion>\');\r\n                            }\r\n               " +
                                                            "             if (page != undefined) $(\'#userPageSelect" +
                                                            "\').val(page);\r\n                            for (var i = 1;" +
                                                            " i < dat.length; i++) {\r\n                                " +
                                                            "$(\'#localusersSelect\').append(\'<option title=\"\' + dat[i][0] " +
                                                            "+ \'\\\\\' + dat[i][1] + \'\" value=\"\' + dat[i][0] + \'\\\\\' + d" +
                                                            "at[i][1] + \'\">\' + dat[i][0] + \'\\\\\' + dat[i][1] + \'</option>\'" +
                                                            ");\r\n                            }\r\n\r\n                 " +
                                                            "           $(\'#localusersSelect option\').each(function" +
                                                            " () {\r\n                                $(this).attr(\'valu" +
                                                            "e\', $(this).attr(\'value\').replace(/\\^/g, \"&#94;\"));\r\n       " +
                                                            "                     });\r\n\r\n                            " +
                                                            "$(\'#totalusers\').html(\'(\' + ((parseInt(page) - 1) * $(\'#" +
                                                            "displayUsersSelect\').val() + 1) + \'-\' + ((parseInt(page) - 1" +
                                                            ") * $(\'#displayUsersSelect\').val() + (dat.length - 1)) + \'/\' " +
                                                            "+ dat[0] + \')\');\r\n\r\n                            $(\'#userPa" +
                                                            "ges\').html((\'<a id=\"prevusers\" class=\"changeuserpage pre" +
                                                            "vbtn \' + (parseInt(page) === 1 ? \'disabled\' : \'\') + \'\" href" +
                                                            "=\"\' + (parseInt(page) - 1) + \'\"><img width=\"12\" height=\"12\"" +
                                                            " align=\"middle\" style=\" margin-left: -1px; margin-right: 5p" +
                                                            "x;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/back_enabled.png\">&nbsp;Previous</a>\') + \' - <b style=" +
                                                            "\"margin-left: 5px; margin-right: 5px;\">\' + parseInt(page) " +
                                                            "+ \'/\' + amount + \'</b> - \' + (\'<a id=\"nextusers\" class=\"cha" +
                                                            "ngeuserpage nextbtn \' + (parseInt(page) < amount ? \'\' : \'disabl" +
                                                            "ed\') + \'\" href=\" \' + (parseInt(page) + 1) + \'\"><span>Next</sp" +
                                                            "an>&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style" +
                                                            "=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/forward_enabled.png\"></a>\'));\r\n\r\n                            enableAll();" +
                                                            "\r\n                            busy = false;\r\n           " +
                                                            "             }\r\n                    });\r\n              " +
                                                            "  }\r\n            }\r\n\r\n            function showAzureAdU" +
                                                            "sers(page) {\r\n                if (!busy) {\r\n             " +
                                                            "       busy = true;\r\n                    disableAll();\r" +
                                                            "\n                    $(\'#azureadusersSelect\').html(\'\');" +
                                                            "\r\n                    if (page === undefined) page = 1;" +
                                                            "\r\n\r\n                    let showAzureAdUsersParameters = " +
                                                            "{};\r\n                    showAzureAdUsersParameters[\'action" +
                                                            "\'] = \'getazureadusers\';\r\n                    showAzureAdUser" +
                                                            "sParameters[\'upn\'] = $(\"#usertxt\").val().toLowerCase();" +
                                                            "\r\n                    showAzureAdUsersParameters[\'page\'] =" +
                                                            " page;\r\n                    showAzureAdUsersParameters[\'displ" +
                                                            "ay\'] = $(\'#displayUsersSelect\').val();\r\n\r\n                " +
                                                            "    $.ajax({\r\n                        url: \'");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    // The last tab's reply is an object with Count and
                                                    // an AzureAdUsers array instead of a count-first
                                                    // array. Options use DisplayName as text and title
                                                    // and UserPrincipalName as value, and the range
                                                    // shown counts AzureAdUsers.length.
                                                    @__w.Write("AssetActions.aspx\',\r\n                        type: \"POST" +
                                                            "\",\r\n                        data: showAzureAdUsersParamet" +
                                                            "ers,\r\n                        dataType: \"text\",\r\n        " +
                                                            "                success: function (data) {\r\n             " +
                                                            "                       $(\'#userPageSelect\').html(\'\');" +
                                                            "\r\n                            var azureUsersDto = JSON.pars" +
                                                            "e(data);\r\n                            var amount = Math" +
                                                            ".ceil(azureUsersDto.Count / $(\'#displayUsersSelect\').val()" +
                                                            ");\r\n                            for (var i = 0; i < amoun" +
                                                            "t; i++) {\r\n                                $(\'#userPageS" +
                                                            "elect\').append(\'<option value=\"\' + (i + 1) + \'\">\' + (i + 1) +" +
                                                            " \'</option>\');\r\n                            }\r\n             " +
                                                            "               if (page != undefined) $(\'#userPageSelec" +
                                                            "t\').val(page);\r\n                            $.each(azureUser" +
                                                            "sDto.AzureAdUsers,\r\n                                (index" +
                                                            ", user) => {\r\n                                    $(\'#azurea" +
                                                            "dusersSelect\').append(\'<option title=\"\' + user.DisplayName +" +
                                                            " \'\" value=\"\' + user.UserPrincipalName + \'\">\' + user.Displa" +
                                                            "yName + \'</option>\');\r\n                                }\r\n  " +
                                                            "                          );\r\n\r\n                        " +
                                                            "    $(\'#azureadusersSelect option\').each(function () " +
                                                            "{\r\n                                $(this).attr(\'value\', " +
                                                            "$(this).attr(\'value\').replace(/\\^/g, \"&#94;\"));\r\n            " +
                                                            "                });\r\n\r\n                            $(\'#to" +
                                                            "talusers\').html(\'(\' + ((parseInt(page) - 1) * $(\'#displa" +
                                                            "yUsersSelect\').val() + 1) + \'-\' + ((parseInt(page) - 1) * $" +
                                                            "(\'#displayUsersSelect\').val() + azureUsersDto.AzureAdUsers.l" +
                                                            "ength) + \'/\' + azureUsersDto.Count + \')\');\r\n\r\n               " +
                                                            "             $(\'#userPages\').html((\'<a id=\"prevusers\"" +
                                                            " class=\"changeuserpage prevbtn \' + (parseInt(page) === 1 ? " +
                                                            "\'disabled\' : \'\') + \'\" href=\"\' + (parseInt(page) - 1) + \'\"><im" +
                                                            "g width=\"12\" height=\"12\" align=\"middle\" style=\" margin-l" +
                                                            "eft: -1px; margin-right: 5px;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/back_enabled.png\">&nbsp;Previous</a>\') + \' - <b style=" +
                                                            "\"margin-left: 5px; margin-right: 5px;\">\' + parseInt(page) " +
                                                            "+ \'/\' + amount + \'</b> - \' + (\'<a id=\"nextusers\" class=\"cha" +
                                                            "ngeuserpage nextbtn \' + (parseInt(page) < amount ? \'\' : \'disabl" +
                                                            "ed\') + \'\" href=\" \' + (parseInt(page) + 1) + \'\"><span>Next</sp" +
                                                            "an>&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style" +
                                                            "=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                                                    @__w.Write(LS.General.PathPrefix());
                                                    @__w.Write("css/images/forward_enabled.png\"></a>\'));\r\n\r\n                            enableAll();" +
                                                            "\r\n                            busy = false;\r\n           " +
                                                            "             }\r\n                    });\r\n              " +
                                                            "  }\r\n            }\r\n\r\n            $(document).on(\'click" +
                                                            "\', \'#selectuserfrm #SelectServerTab .selectedtab\', funct" +
                                                            "ion (e) {\r\n                e.preventDefault();\r\n         " +
                                                            "   });\r\n\r\n            $(document).on(\'click\', \'#selectu" +
                                                            "serfrm #SelectServerTab .unselectedtab\', function (e) {" +
                                                            "\r\n                e.preventDefault();\r\n\r\n                " +
                                                            "var selectedTab = $(\'#selectuserfrm #SelectServerTab .s" +
                                                            "electedtab\');\r\n\r\n                ");
                                                    // In light mode the tab images of the previously
                                                    // selected and the clicked tab are swapped. In dark
                                                    // mode the active-dark-tab class moves between them
                                                    // instead.
                                                    if (!LS.User.Current().DarkMode) {
                                                        @__w.Write("\r\n                    selectedTab.find(\'div:first-ch" +
                                                                "ild img\').attr(\'src\', \'");
                                                        @__w.Write(LS.General.PathPrefix());
                                                        @__w.Write("images/tabl.png\');\r\n                    selectedTab.find" +
                                                                "(\'div:nth-child(2)\').css({ \'background-image\': \'url(");
                                                        @__w.Write(LS.General.PathPrefix());
                                                        @__w.Write("images/tabback.png)\' });\r\n                    selectedT" +
                                                                "ab.find(\'div:nth-child(3) img\').attr(\'src\', \'");
                                                        @__w.Write(LS.General.PathPrefix());
                                                        @__w.Write("images/tabr.png\');\r\n\r\n                    $(this).fin" +
                                                                "d(\'div:first-child img\').attr(\'src\', \'");
                                                        @__w.Write(LS.General.PathPrefix());
                                                        @__w.Write("images/tablw.png\');\r\n                    $(this).find(\'" +
                                                                "div:nth-child(2)\').css({ \'background-image\': \'url(");
                                                        @__w.Write(LS.General.PathPrefix());
                                                        @__w.Write("images/tabbackw.png)\' });\r\n                    $(this)" +
                                                                ".find(\'div:nth-child(3) img\').attr(\'src\', \'");
                                                        @__w.Write(LS.General.PathPrefix());
                                                        @__w.Write("images/tabrw.png\');\r\n                ");
                                                    }
                                                    else {
                                                        @__w.Write("\r\n                    selectedTab.find(\'> div\').remove" +
                                                                "Class(\'active-dark-tab\');\r\n                    $(this" +
                                                                ").find(\'> div\').addClass(\'active-dark-tab\');\r\n       " +
                                                                "         ");
                                                    }
                                                    // Switching tabs clears the search box, shows only
                                                    // the matching list, updates the title and
                                                    // selectedType, shows the domain select only for the
                                                    // first three tabs and the legend only for users,
                                                    // then loads page 1.
                                                    @__w.Write("\r\n\r\n                selectedTab.attr(\'class\', \'unsel" +
                                                            "ectedtab\');\r\n                $(this).attr(\'class\', \'s" +
                                                            "electedtab\');\r\n\r\n                $(\'#selectuserfrm #" +
                                                            "usertxt\').val(\'\');\r\n\r\n                switch ($(this).att" +
                                                            "r(\'id\')) {\r\n                    case \'userstab\':\r\n       " +
                                                            "                 $(\'.userSelectList\').hide();\r\n          " +
                                                            "          $(\'#userSelect\').show();\r\n                  " +
                                                            "      $(\'#selectUsersTitle\').html(\'All Users \');\r\n     " +
                                                            "                   $(\'#domSelectDiv\').show();\r\n        " +
                                                            "                $(\'#selectuserfrm #selectedType\').val(" +
                                                            "\'");
                                                    // The selectedType numbers 1 to 5 are written
                                                    // through HtmlEncode, in the same order as the tabs.
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(1));
                                                    @__w.Write("\');\r\n                        $(\'#ADLegend\').show();\r\n   " +
                                                            "                     showUsers(1);\r\n                    " +
                                                            "    break;\r\n                    case \'oustab\':\r\n        " +
                                                            "                $(\'.userSelectList\').hide();\r\n           " +
                                                            "         $(\'#ouSelect\').show();\r\n                        " +
                                                            "$(\'#selectUsersTitle\').html(\'All OUs \');\r\n                " +
                                                            "        $(\'#domSelectDiv\').show();\r\n                      " +
                                                            "  $(\'#selectuserfrm #selectedType\').val(\'");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(2));
                                                    @__w.Write("\');\r\n                        $(\'#ADLegend\').hide();" +
                                                            "\r\n                        showOus(1);\r\n                  " +
                                                            "      break;\r\n                    case \'adgroupsstab\':\r" +
                                                            "\n                        $(\'.userSelectList\').hide();" +
                                                            "\r\n                        $(\'#adgroupSelect\').show();\r" +
                                                            "\n                        $(\'#selectUsersTitle\').html(" +
                                                            "\'All AD groups \');\r\n                        $(\'#domSelect" +
                                                            "Div\').show();\r\n                        $(\'#selectuserfr" +
                                                            "m #selectedType\').val(\'");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(3));
                                                    @__w.Write("\');\r\n                        $(\'#ADLegend\').hide();" +
                                                            "\r\n                        showAdGroups(1);\r\n            " +
                                                            "        break;\r\n                    case \'localuserstab\'" +
                                                            ":\r\n                        $(\'.userSelectList\').hide();\r\n" +
                                                            "                        $(\'#localusersSelect\').show()" +
                                                            ";\r\n                        $(\'#selectUsersTitle\').html(\'" +
                                                            "All local users \');\r\n                        $(\'#domSelectD" +
                                                            "iv\').hide();\r\n                        $(\'#selectuserfrm " +
                                                            "#selectedType\').val(\'");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(4));
                                                    @__w.Write("\');\r\n                        $(\'#ADLegend\').hide();\r\n " +
                                                            "                       showLocalUsers(1);\r\n            " +
                                                            "            break;\r\n                    case \'azureadusers" +
                                                            "tab\':\r\n                        $(\'.userSelectList\').hide()" +
                                                            ";\r\n                        $(\'#azureadusersSelect\').show" +
                                                            "();\r\n                        $(\'#selectUsersTitle\').html" +
                                                            "(\'All ");
                                                    // The list title for the last tab is an encoded
                                                    // literal placed inside a single-quoted script
                                                    // string.
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode("Microsoft Entra ID (Azure Active Directory)"));
                                                    @__w.Write(" users \');\r\n                        $(\'#domSelectDiv\').hide" +
                                                            "();\r\n                        $(\'#selectuserfrm #selectedT" +
                                                            "ype\').val(\'");
                                                    @__w.Write(System.Web.HttpUtility.HtmlEncode(5));
                                                    @__w.Write("\');\r\n                        $(\'#ADLegend\').hide();\r\n " +
                                                            "                       showAzureAdUsers(1);\r\n         " +
                                                            "               break;\r\n                }\r\n            " +
                                                            "});\r\n        </script>\r\n    ");
                                                    // Controls[9] is the user picker form whose lists
                                                    // the script above fills.
                                                    parameterContainer.Controls[9].RenderControl(@__w);
                                                    @__w.Write("\r\n  ");
                                                }
                                                else {
                                                    if (((base.IsPostBack == false) 
                                                                && (base.Request["action"] == "addrelation"))) {
                                                        // The addrelation script disables the dialog's first
                                                        // button once the document is ready. The date fields
                                                        // get jQuery UI datepickers using the user's
                                                        // JDateFormat and Firstdayofweek; they are disabled
                                                        // right after creation and enabled again 100ms
                                                        // later, so neither opens during that interval.
                                                        @__w.Write("\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function (" +
                                                                ") {\r\n        $(\'#frmAddRelation\').parent().parent().f" +
                                                                "ind(\'.ui-dialog-buttonset button:first-child\').button(" +
                                                                "\'disable\');\r\n    });\r\n\r\n    $(\".datepicker\").dat" +
                                                                "epicker({ dateFormat: \'");
                                                        @__w.Write(LS.User.Current().JDateFormat);
                                                        @__w.Write("\', firstDay: \'");
                                                        @__w.Write(LS.User.Current().Firstdayofweek);
                                                        @__w.Write("\' });\r\n    $(\".datepicker\").datepicker(\'disable\');" +
                                                                "\r\n    setTimeout(function() { $(\".datepicker\").date" +
                                                                "picker(\'enable\'); }, 100);\r\n</script>\r\n\r\n        " +
                                                                "");
                                                        // Controls[10] is the relation form.
                                                        parameterContainer.Controls[10].RenderControl(@__w);
                                                        @__w.Write("\r\n");
                                                    }
                                                    else {
                                                        if (((base.IsPostBack == false) 
                                                                    && (base.Request["action"] == "imgupload"))) {
                                                            @__w.Write("\r\n    <body style=\"background: ");
                                                            @__w.Write((dark ? "#1D2125" : "#ffffff"));
                                                            @__w.Write("; color: ");
                                                            @__w.Write((dark ? "#ffffff" : "#000000"));
                                                            @__w.Write(";\">\r\n      ");
                                                            // Controls[11] is the image upload form, wrapped in
                                                            // a body colored by the dark flag in the same way as
                                                            // the addDoc branch.
                                                            parameterContainer.Controls[11].RenderControl(@__w);
                                                            @__w.Write("\r\n    </body>\r\n");
                                                        }
                                                        else {
                                                            if (((base.IsPostBack == false) 
                                                                        && (base.Request["action"] == "addtolocation"))) {
                                                                @__w.Write("\r\n    <script type=\"text/javascript\">\r\n        ");
                                                                // assetid must parse as an integer; a missing or
                                                                // non-numeric value makes int.Parse throw here. When
                                                                // HasLocation reports true, the form is still
                                                                // written, but a ready handler alerts that the asset
                                                                // already has a location, then closes and removes
                                                                // the DialogLoader dialog.
                                                                if (new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository()).HasLocation(int.Parse(base.Request["assetid"]))) {
                                                                    @__w.Write("\r\n            $(document).ready(function () {\r\n                CustomAle" +
                                                                            "rt(\'This asset has already been added to a location.\', " +
                                                                            "\'Error\', \'error\');\r\n                $(\"#DialogLoader\").dialo" +
                                                                            "g(\'close\');\r\n                $(\"#DialogLoader\").remove();" +
                                                                            "\r\n            });\r\n        ");
                                                                }
                                                                @__w.Write("\r\n    </script>\r\n    ");
                                                                // Controls[12] is the location form, whose query
                                                                // excludes the same assetid from the candidate
                                                                // locations.
                                                                parameterContainer.Controls[12].RenderControl(@__w);
                                                                @__w.Write("\r\n");
                                                            }
                                                            else {
                                                                if (((base.IsPostBack == false) 
                                                                            && (base.Request["action"] == "masseditinfo"))) {
                                                                    // The masseditinfo branch adds a shadow to the
                                                                    // form's images and a script that removes the second
                                                                    // button of the dialog's button set.
                                                                    @__w.Write("\r\n    <style type=\"text/css\">\r\n        #masseditinfoform img \r\n    " +
                                                                            "    {\r\n            box-shadow: 2px 2px 2px #ccc;   \r\n        }" +
                                                                            "\r\n    </style>\r\n    <script type=\"text/javascript\">" +
                                                                            "\r\n        $(document).ready(function () {\r\n            " +
                                                                            "$(\'#masseditinfoform\').parent().next().find(\'.ui-dialog-buttons" +
                                                                            "et button:nth-child(2)\').remove();\r\n        });\r\n    </sc" +
                                                                            "ript>\r\n    ");
                                                                    // Controls[13] is the mass-edit help form. An action
                                                                    // that matches no branch leaves this method having
                                                                    // written nothing.
                                                                    parameterContainer.Controls[13].RenderControl(@__w);
                                                                    @__w.Write("\r\n");
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <remarks>
        /// FrameworkInitialize 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // base.FrameworkInitialize runs first, then the whole control tree is built, so all
            // fourteen forms exist before any later page event.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Registers with this instance the dependency list that the first constructor call
            // cached in the static field.
            this.AddWrappedFileDependencies(global::ASP.assetactions_aspx.@__fileDependencies);
            // Request validation is turned off for this page, so values such as error, current,
            // type and assetid reach the code with any angle brackets intact. The render methods
            // HTML-encode each of these request values that they write.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        /// <remarks>
        /// GetTypeHashCode 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same fixed integer for every instance of this page type.
            return -142844339;
        }

        /// <remarks>
        /// ProcessRequest 方法。
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Passes the request straight to Page.ProcessRequest, which runs the page lifecycle
            // for this context, including FrameworkInitialize and rendering.
            base.ProcessRequest(context);
        }
    }
}
