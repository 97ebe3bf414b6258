/*
 * Serves knowledge base popups and the knowledge base menu, choosing what to write from the
 * "action" query value on a first, non-postback request. Four forms are built in a fixed order:
 * add article, edit article, edit per-language texts, and create an article from a helpdesk
 * ticket. The page's render delegate writes the styles and script for the selected action, then
 * renders only the matching form by its index in the page's Controls. Category lists read the
 * visibility map in Session["kbcategories"] and lock the cached category object while enumerating.
 * The "kbmenuli" action writes navbar controls instead of a form.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using LS;
    using LS.Controllers;
    using LS.Controllers.Helpdesk;
    using LS.CustomControls.NavBar;
    using LS.Enums;
    using LS.Models;
    using LS.Models.Helpdesk;
    
    
    
    /// <summary>
    /// Page class for ~/Knowledgebase/KnowledgebasePageActions.aspx; its base class supplies the
    /// form fields (addkbfrm, addkbfrm2, altertextlanguagesfrm, addkbtickfrm) that the builder
    /// methods assign, while this class adds the markup and the action dispatch.
    /// </summary>
    public class knowledgebase_knowledgebasepageactions_aspx :  global::Knowledgebase_KnowledgebasePageActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain; once set to true,
        /// later constructors skip the dependency setup.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built by the first constructor; FrameworkInitialize
        /// attaches it to each page instance so that edits to the markup or code-behind file
        /// invalidate the page.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public knowledgebase_knowledgebasepageactions_aspx() {
            string[] dependencies;
            // Set on every instance before the static check, because each request creates a fresh
            // page object that needs its own virtual path.
            this.AppRelativeVirtualPath = "~/Knowledgebase/KnowledgebasePageActions.aspx";
            // Runs only while the static flag is still false, so the dependency list is normally
            // computed once and then reused through the static field.
            if ((global::ASP.knowledgebase_knowledgebasepageactions_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/Knowledgebase/KnowledgebasePageActions.aspx";
                dependencies[1] = "~/Knowledgebase/KnowledgebasePageActions.aspx.cs";
                // Converts the two app-relative paths (markup and code-behind) into the dependency
                // form that AddWrappedFileDependencies accepts later in FrameworkInitialize.
                global::ASP.knowledgebase_knowledgebasepageactions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.knowledgebase_knowledgebasepageactions_aspx.@__initialized = true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdkbfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.addkbfrm = @__ctrl;
            @__ctrl.ID = "addkbfrm";
            @__ctrl.Method = "post";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            // multipart/form-data is required because the form carries file inputs (kbfiles) as
            // well as text fields.
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 1000px;");
            // Links the form to __Renderaddkbfrm; the form's inner HTML therefore comes only from
            // that method whenever RenderControl is called on it.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddkbfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the add-article fields: a category select, a title input, a text area, a file
        /// picker, the CSRF markup and the inlineattachments counter. Category options come from
        /// the cached categories filtered by Session["kbcategories"]; the option whose id equals
        /// the catid query value is preselected.
        /// </summary>
        private void @__Renderaddkbfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        <table id=\"addarticletbl\">\n            <tr>\n                <td><label for=\"category\">");
            @__w.Write(Tr.Do("Category", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                <td>\n                    <select id=\"category\" data-testid=\"select-category\" name=\"category\">\n                        ");
            // Locks the object the cache returns for the category list, so enumerating the clone
            // does not interleave with other code that takes the same lock on that object.
            lock (CacheController.GetFromCache(CacheItem.KnowledgebaseCategories)) {
                foreach (KBCategory category in KBCategoryController.GetClonedCachedKbCategories().Values) {
                    // Only categories whose id is in the session map with value true become
                    // options. Example: with a map of {3: true, 5: false}, category 3 is listed, 5
                    // is skipped, and a category 7 that is not in the map is skipped too. The
                    // session entry must hold a Dictionary<int, bool>; if it does not, the "as"
                    // cast gives null and ContainsKey throws.
                    if ((Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(category.KBCatergoryID) &&
                        (Session["kbcategories"] as Dictionary<int, bool>)[category.KBCatergoryID]) {
                        @__w.Write("\n                                    <option ");
                        // When no catid is given, no option gets the selected attribute and the
                        // browser shows the first listed category.
                        if (Request["catid"] != null) {
                            if (Request["catid"] == category.KBCatergoryID.ToString()) {
                                @__w.Write("selected=\"selected\"");
                            }
                        }
                        @__w.Write(" value=\"");
                        @__w.Write(HttpUtility.HtmlEncode(category.KBCatergoryID));
                        @__w.Write("\">");
                        @__w.Write(HttpUtility.HtmlEncode(category.GetNameTranslation()));
                        @__w.Write("</option>\n                            ");
                    }
                }
            }
            @__w.Write("                        \n                    </select>\n                </td>\n            </tr>\n            <tr>\n" +
                    "                <td><label for=\"title\">");
            @__w.Write(Tr.Do("Title", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                <td><input name=\"title\" id=\"title\" data-testid=\"input-title\" type" +
                    "=\"text\" class=\"required\" style=\"width: 892px;\"/></td>\n            </tr>\n            <" +
                    "tr>\n                <td valign=\"top\"><label for=\"text\">");
            @__w.Write(Tr.Do("Text", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                <td><textarea id=\"text\" data-testid=\"input-text\" name=" +
                    "\"text\" cols=\"110\" rows=\"10\"></textarea></td>\n            </tr>\n            <tr>\n    " +
                    "            <td valign=\"top\"><label for=\"kbfiles\" style=\"padding-top: 6px; \">");
            @__w.Write(Tr.Do("Files", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td><a id=\"ButtonBrowseOverlap\" title=\"");
            @__w.Write(Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", Tr.TranslationEncoding.Html));
            @__w.Write(".\" class=\"btn infoIcon\" style=\"margin-left: 0px; z-index: 2;\"><img alt=\"\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            @__w.Write(Tr.Do("Add attachment", Tr.TranslationEncoding.Html));
            @__w.Write("</a>\n                    <input type=\"file\" name=\"kbfiles\" id=\"kbfiles\" style=\"widt" +
                    "h: 120px; \"/>\n                </td>\n            </tr>\n        </table>\n        ");
            // Inserts the CSRF markup that General.GetCsrfHtml produces, so the post that follows
            // carries it together with the article fields.
            @__w.Write(General.GetCsrfHtml());
            // Starts at 0; the client editor set up by createCLeditor receives this field's id and
            // the file list id, so the count of inline attachments travels with the post.
            @__w.Write("\n        <input type=\"hidden\" id=\"inlineattachments\" name=\"inlineattachments\" val" +
                    "ue=\"0\"/>\n    ");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdkbfrm2() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.addkbfrm2 = @__ctrl;
            @__ctrl.ID = "addkbfrm2";
            @__ctrl.Method = "post";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddkbfrm2));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the edit form for the article named by the kbid query value: the current user's
        /// language, the title, the creator and last-change rows, the text, the category select, a
        /// file picker and the stored attachments. Attachments that the article text does not
        /// reference inline are listed in a hidden ul; client script moves them into
        /// #alreadyUploaded.
        /// </summary>
        private void @__Renderaddkbfrm2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        <table id=\"addarticletbl\">\n            ");
            // kbid must be present and numeric, because Int32.Parse throws otherwise; the article
            // is read from the cache rather than from the database.
            KBArticle kba = KBArticleController.GetCachedArticle(Int32.Parse(Request["kbid"]));
            @__w.Write("\n                <tr>\n                    <td><label>");
            @__w.Write(Strings.UCaseFirst(Tr.Do("Language", Tr.TranslationEncoding.Html)));
            @__w.Write(":</label></td>\n                    <td>");
            // Looks up the language name by the current user's Lang value in the cached language
            // dictionary; the indexer throws if that language is missing from the dictionary.
            @__w.Write((CacheController.GetFromCache(CacheItem.Languages) as Dictionary<int, LanguageModel>)[((int)LS.User.Current().Lang)].Name);
            @__w.Write("</td>\n                </tr>\n                <tr>\n                    <td><label for=" +
                    "\"title\">");
            @__w.Write(Tr.Do("Title", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td><input name=\"name\" id=\"name\" type=\"text\" class=" +
                    "\"required\" value=\"");
            @__w.Write(HttpUtility.HtmlEncode(kba.GetNameTranslation()));
            @__w.Write("\" style=\"width: 892px;\"/></td>\n                </tr>\n                ");
            // The "Created" row is written only when a cached client exists for the article's
            // CreatedBy value; otherwise the row is left out.
            Client cr = ClientController.GetCachedClient(kba.CreatedBy);
            if (cr != null) {
                @__w.Write("\n                    <tr>\n                        <td><label>");
                @__w.Write(Tr.Do("Created", Tr.TranslationEncoding.Html));
                @__w.Write(":</label></td>\n                        <td>\n                            ");
                // An empty name is written as an empty string; any other name is HTML-encoded
                // before it is written.
                @__w.Write((cr.Name == "") ? "" : HttpUtility.HtmlEncode(cr.Name));
                @__w.Write("&nbsp;(");
                @__w.Write(kba.Added.ToString(LS.User.Current().DateTimeFormat));
                @__w.Write(")\n                        </td>\n                    </tr>\n                ");
            }
            // The "Last changed" row appears only when Altered differs from Added and is not the
            // value Utils.FixDbNull returns for null. Example: an article that was saved once,
            // with Added equal to Altered, shows only the Created row.
            if (kba.Added.CompareTo(kba.Altered) != 0 && kba.Altered != Utils.FixDbNull<DateTime>(null)) {
                Client la = ClientController.GetCachedClient(kba.AlteredBy);
                if (la != null) {
                    @__w.Write("\n                        <tr>\n                            <td><label>");
                    @__w.Write(Strings.UCaseFirst(Tr.Do("Last changed", Tr.TranslationEncoding.Html)));
                    @__w.Write(":</label></td>\n                            <td>\n                                ");
                    @__w.Write((la.Name == "") ? "" : HttpUtility.HtmlEncode(la.Name));
                    @__w.Write("&nbsp;(");
                    @__w.Write(kba.Altered.ToString(LS.User.Current().DateTimeFormat));
                    @__w.Write(")\n                            </td>\n                        </tr>  \n                    ");
                }
            }
            @__w.Write("\n                <tr>\n                    <td valign=\"top\"><label for=\"text\">");
            @__w.Write(Tr.Do("Text", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td><textarea id=\"text\" data-testid=\"input-text\" na" +
                    "me=\"text\" cols=\"110\" rows=\"10\">");
            @__w.Write(HttpUtility.HtmlEncode(kba.GetMessageTranslation()));
            @__w.Write("</textarea></td>\n                </tr>\n                <tr>\n                    " +
                    "<td><label for=\"category\">");
            @__w.Write(Tr.Do("Category", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td>\n                        <select id=\"category\" data-testid=\"select-category\" name=\"category\">\n                            ");
            lock (CacheController.GetFromCache(CacheItem.KnowledgebaseCategories)) {
                foreach (KBCategory category in KBCategoryController.GetClonedCachedKbCategories().Values) {
                    if ((Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(category.KBCatergoryID) &&
                        (Session["kbcategories"] as Dictionary<int, bool>)[category.KBCatergoryID]) {
                        @__w.Write("\n                                        <option value=\"");
                        @__w.Write(HttpUtility.HtmlEncode(category.KBCatergoryID));
                        @__w.Write("\" ");
                        if (category.KBCatergoryID == kba.Category.KBCatergoryID) {
                            @__w.Write("selected=\"selected\"");
                        }
                        @__w.Write(">");
                        @__w.Write(HttpUtility.HtmlEncode(category.GetNameTranslation()));
                        @__w.Write("</option>\n                                ");
                    }
                }
            }
            @__w.Write("\n                        </select>\n                    </td>\n                </" +
                    "tr>\n                <tr>\n                    <td valign=\"top\"><label for=\"kbfiles\">");
            @__w.Write(Tr.Do("Files", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                        <td><a id=\"ButtonBrowseOverlap\" title=\"");
            @__w.Write(Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", Tr.TranslationEncoding.Html));
            @__w.Write(".\" class=\"btn infoIcon\" style=\"margin-left: 0px; z-index: 2;\"><img alt=\"\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            @__w.Write(Tr.Do("Add attachment", Tr.TranslationEncoding.Html));
            @__w.Write("</a>\n                        <input type=\"file\" class=\"multi\" name=\"kbfiles\" id=\"kb" +
                    "files\" style=\"margin-left:5px; width:123px;\"/>\n                    </td>\n         " +
                    "       </tr>\n            </table>\n        <table style=\"margin-top: 5px;\">\n          " +
                    "  <tbody>\n                <tr>\n                    <td valign=\"top\"><label >");
            @__w.Write(Tr.Do("Previously uploaded", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td>&nbsp;</td>\n                </tr>\n          " +
                    "      <tr>\n                    <td valign=\"top\"  id=\"alreadyUploaded\">&nbsp;</td>\n" +
                    "                    <td>&nbsp;</td>\n                </tr>\n            </tbody>\n " +
                    "       </table>\n        ");
            @__w.Write(General.GetCsrfHtml());
            @__w.Write("\n\n        ");
            // Loads each attachment of this article with its file name, content id and stored file
            // uid, by joining the attachment table to the file table on fileid and using kbid as a
            // parameter.
            DataTable dt = DB.ExecuteDataset(@"SELECT htblknowledgebaseattachments.filename, htblknowledgebaseattachments.contentid, htblfiles.uid
                                            FROM htblknowledgebaseattachments INNER JOIN htblfiles ON htblknowledgebaseattachments.fileid = htblfiles.fileid
                                        WHERE htblknowledgebaseattachments.kbid = @kbid", DB.NewDBParameter("@kbid", Int32.Parse(Request["kbid"])));
            // The extra "show" column starts as DBNull in every row; only rows marked "0" below
            // are treated as inline and left out of the list.
            dt.Columns.Add("show", typeof(string));
            foreach (DataRow row in dt.Rows) {
                // Rows with an empty content id are never marked, so they always stay in the
                // visible list.
                if (row["contentid"].ToString() != "") {
                    if (kba.Message.Contains(row["contentid"].ToString()))
                        row["show"] = "0";
                    else {
                        // When the main message does not contain the content id, each translated
                        // message is searched, and the first match marks the row. Example: content
                        // id "a1" found only in the German text still hides the row.
                        foreach (string messageTranslation in kba.MessageTranslations.Values)
                            if (messageTranslation.Contains(row["contentid"].ToString())) {
                                row["show"] = "0";
                                break;
                            }
                    }
                }
            }
            // The list is written only if at least one row is still unmarked; DBNull.ToString()
            // gives an empty string, which counts as "show".
            if (dt.AsEnumerable().Where(x => x["show"].ToString() != "0").ToList().Count > 0) {
                @__w.Write("\n            <ul id=\"currentfiles\" style=\"display: none;\">\n                ");
                foreach (DataRow row in dt.Rows) {
                    // Each item carries its content id in data-contentid; when the item's "x" link
                    // is clicked, the script appends "|||" plus that id to filestodelete.
                    if (row["show"].ToString() != "0") {
                        @__w.Write("\n                    <li>\n                        <div class=\"MultiFile-label Exi" +
                                "stingFile\" data-contentid=\"");
                        @__w.Write(HttpUtility.HtmlEncode(row["contentid"]));
                        @__w.Write("\">\n                            <a href=\"#\">x</a>\n        " +
                                "                    <span class=\"MultiFile-title\" title=\"File selected: ");
                        @__w.Write(HttpUtility.HtmlEncode(row["filename"]));
                        @__w.Write("\">&nbsp;<img width=\"16\" height=\"16\" src=\"");
                        @__w.Write(General.PathPrefix());
                        @__w.Write("images/");
                        @__w.Write(General.GetIcon(row["filename"].ToString()));
                        @__w.Write("\" alt=\"\"/><b>");
                        @__w.Write(HttpUtility.HtmlEncode(row["filename"]));
                        @__w.Write("</b></span>\n                        </div>\n                    </li>  \n                ");
                    }
                }
                @__w.Write("\n            </ul>\n        ");
            }
            // The hidden field named "catid" carries the kbid query value, HTML-encoded, back with
            // the post.
            @__w.Write("\n        <input type=\"hidden\" id=\"catid\" name=\"catid\" value=\"");
            @__w.Write(HttpUtility.HtmlEncode(Request["kbid"]));
            // filestodelete starts empty and collects "|||id" segments as the user removes
            // existing files in the browser.
            @__w.Write("\"/>\n        <input type=\"hidden\" id=\"filestodelete\" name=\"filestodelete\" value" +
                    "=\"\"/>\n        <input type=\"hidden\" id=\"inlineattachments\" name=\"inlineattachments\" " +
                    "value=\"0\"/>\n    ");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private 
global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlaltertextlanguagesfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.altertextlanguagesfrm = @__ctrl;
            @__ctrl.ID = "altertextlanguagesfrm";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaltertextlanguagesfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes a language selector and, for each enabled language, a hidden table holding that
        /// language's title input and text area, filled from the article's translations. The client
        /// script shows one table at a time and attaches the editor to its text area.
        /// </summary>
        private void @__Renderaltertextlanguagesfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        ");
            // The article id comes from the "id" query value here, not from kbid; Int32.Parse
            // throws if it is missing or not numeric.
            KBArticle kba = KBArticleController.GetCachedArticle(Int32.Parse(Request["id"]));
            @__w.Write(" \n        <table style=\"margin-bottom: 7px; border-bottom: solid 2px #ccc;\">\n  " +
                    "          <tr>\n                <td><label>");
            @__w.Write(Tr.Do("Language", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                <td>\n                     <select id=\"language" +
                    "s\">\n                        ");
            // Options list only languages whose Enabled flag is set, keyed by the numeric language
            // id that the client uses to pick "#item" plus that id.
            foreach (KeyValuePair<int, LanguageModel> pair in (CacheController.GetFromCache(CacheItem.Languages) as Dictionary<int, LanguageModel>).Where(x => x.Value.Enabled).ToList()) {
                @__w.Write("\n                            <option value=\"");
                @__w.Write(HttpUtility.HtmlEncode(pair.Key));
                @__w.Write("\">");
                @__w.Write(HttpUtility.HtmlEncode(pair.Value.Name));
                @__w.Write("</option>\n                        ");
            }
            @__w.Write("\n                    </select>\n                </td>\n            </tr>\n"
                    + "        </table>\n        ");
            Dictionary<int, string[]> kbevals = DB.ExecuteDataset("SELECT 1 AS [language], name, message FROM htblknowledgebase WHERE kbid = @p1 UNION ALL SELECT [language], name, message FROM htblknowledgebaseLang WHERE kbid = @p1 ORDER BY [language] ASC", DB.NewDBParameter("@p1", Request["id"])).AsEnumerable().ToDictionary<DataRow, int, string[]>(row => row.Field<int>(0),
            row => new string[] { row.Field<string>(1), row.Field<string>(2) });
            foreach (KeyValuePair<int, LanguageModel> pair in (CacheController.GetFromCache(CacheItem.Languages) as Dictionary<int, LanguageModel>).Where(x => x.Value.Enabled).ToList()) {
                // Each table's id is "item" plus the language key, and it starts hidden; SetEditor
                // in the page script shows the chosen one and hides the rest through the
                // difflangtables class.
                @__w.Write("\n            <table cellpadding=\"1\" cellspacing=\"1\" id=\"item");
                @__w.Write(pair.Key);
                @__w.Write("\" style=\"display: none;\" class=\"difflangtables\">\n                <tr>\n    " +
                        "                <td valign=\"top\"><label for=\"lang");
                @__w.Write(HttpUtility.HtmlEncode(pair.Key));
                @__w.Write("\">");
                @__w.Write(Tr.Do("Title", Tr.TranslationEncoding.Html));
                @__w.Write(":</label></td>\n                    <td>\n                        <input style=\"" +
                        "width: 892px;\" type=\"text\" id=\"Text");
                @__w.Write(HttpUtility.HtmlEncode(pair.Key));
                // Posted field names follow a fixed pattern: "lang" plus the key for the title and
                // "lang" plus the key plus "x" for the text. Example: language 2 posts lang2 and
                // lang2x.
                @__w.Write("\" name=\"lang");
                @__w.Write(HttpUtility.HtmlEncode(pair.Key));
                @__w.Write("\" value=\"");
                // The language key is cast to the Language enum to request that language's title
                // translation.
                @__w.Write(HttpUtility.HtmlEncode(kba.GetNameTranslation((Language)pair.Key)));
                @__w.Write("\"/>\n                    </td>\n                </tr>\n                <tr>\n       " +
                        "             <td valign=\"top\"><label>");
                @__w.Write(Tr.Do("Text", Tr.TranslationEncoding.Html));
                @__w.Write(":</label></td>\n                    <td>\n                        <textarea rows=\"10" +
                        "\" cols=\"170\" style=\"resize: none;\" class=\"text\" id=\"lang");
                @__w.Write(HttpUtility.HtmlEncode(pair.Key));
                @__w.Write("x\" name=\"lang");
                @__w.Write(HttpUtility.HtmlEncode(pair.Key));
                @__w.Write("x\">");
                @__w.Write(HttpUtility.HtmlEncode(kba.GetMessageTranslation((Language)pair.Key)));
                @__w.Write("</textarea>\n                    </td>\n                </tr>\n            </t" +
                        "able>\n        ");
            }
            // Sends back the article id and the incoming "type" query value as hidden fields, both
            // HTML-encoded.
            @__w.Write("\n        <input type=\"hidden\" id=\"id\" name=\"id\" value=\"");
            @__w.Write(HttpUtility.HtmlEncode(Request["id"]));
            @__w.Write("\"/>\n        <input type=\"hidden\" id=\"Hidden2\" name=\"type\" value=\"");
            @__w.Write(HttpUtility.HtmlEncode(Request["type"]));
            @__w.Write("\"/>\n    ");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private 
global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdkbtickfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.addkbtickfrm = @__ctrl;
            @__ctrl.ID = "addkbtickfrm";
            @__ctrl.Method = "post";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddkbtickfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds an article draft from the helpdesk ticket named by the "tick" query value. All
        /// notes are joined into one text, with inline cid image sources rewritten to attachment
        /// download links. The ticket's other attachments are offered in a list the user can edit,
        /// and the ids of files used inline are placed in filestodelete from the start.
        /// </summary>
        private void @__Renderaddkbtickfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        <table id=\"addarticletbl\">\n            ");
            // Notes come in ascending date order, and each row also carries the ticket subject,
            // which later fills the title.
            DataTable dtNotes = DB.ExecuteDataset(@"SELECT htblnotes.noteid, htblnotes.note, htblticket.subject
                                                        FROM htblnotes INNER JOIN htblticket ON htblticket.ticketid = htblnotes.ticketid
                                                    WHERE htblnotes.ticketid = @p1 ORDER BY htblnotes.date ASC", DB.NewDBParameter("@p1", Request["tick"]));
                // text gathers the rewritten notes; foundfiles collects the file ids of
                // attachments that a note references inline through a cid source.
                string text = "";
                List<string> foundfiles = new List<string>();
                foreach (DataRow row in dtNotes.Rows) {
                    // A clearing break and a blank line go between notes, never before the first
                    // one.
                    if (text != "") text += "<br class=\"clear\"/><br/>";
                    string note = row["note"].ToString();
                    string newmessage = "";
                    string currentuid = "";
                    int lastindex = 0;
                    int currentindex = -1;
                    // Searches the rest of the note, starting at lastindex, for the next src="cid:
                    // marker; the loop ends when no marker remains.
                    while ((currentindex = note.Substring(lastindex, note.Length - lastindex).IndexOf("src=\"cid:")) > -1) {
                        // IndexOf was run on the substring, so lastindex is added back to get a
                        // position in the whole note.
                        currentindex = currentindex + lastindex;
                        // 9 is the length of src="cid:, so this finds the closing quote after the
                        // content id. Example: in <img src="cid:ab"> the marker is at 5, the id
                        // starts at 14, and the quote is at 16.
                        int nextquote = note.Substring(currentindex + 9).IndexOf('"') + currentindex + 9;
                        string noteid = "";
                        try {
                            // Takes the content id between the marker and the closing quote; with
                            // the example above, the start is 14 and the length is 16 - 5 - 9 = 2,
                            // which gives "ab".
                            string contentuid = note.Substring(currentindex + 9, nextquote - currentindex - 9);
                            // Finds the file for this content id within this exact note, so the
                            // same content id used in another note does not match.
                            DataTable dtUID = DB.ExecuteDataset(@"select htblfiles.uid, htblfiles.fileid, htblattachements.noteid from htblfiles 
                                                                    inner join htblattachements on htblattachements.fileid = htblfiles.fileid 
                                                                    where htblattachements.contentid = @p1 AND htblattachements.noteid = @p2", DB.NewDBParameter("@p1", contentuid), DB.NewDBParameter("@p2", row["noteid"]));
                            // Takes the first matching row only; with no match, Rows[0] throws and
                            // the catch below swallows it.
                            currentuid = dtUID.Rows[0]["uid"].ToString();
                            noteid = dtUID.Rows[0]["noteid"].ToString();
                            foundfiles.Add(dtUID.Rows[0]["fileid"].ToString());
                        }
                        catch {}
                        // Builds the helpdesk download link from the file uid and note id; it
                        // replaces the cid: value inside the src attribute.
                        string attachementLink = General.PathPrefix() + "helpdesk/HelpdeskActions.aspx?action=getattachement&fileuid=" + currentuid + "&nid=" + noteid;
                        // Copies the note from lastindex up to and including src=" (currentindex +
                        // 5), then the link and a closing quote. Example: <img src="cid:ab">
                        // becomes <img src=" + link + ">.
                        newmessage = newmessage + note.Substring(lastindex, currentindex + 5 - lastindex) + attachementLink + "\"";
                        // Continues after the original closing quote, so the old cid: value is
                        // dropped from the output.
                        lastindex = nextquote + 1;
                    }
                    // Appends the text after the last marker; a note with no markers is copied
                    // unchanged.
                    newmessage = newmessage + note.Substring(lastindex, note.Length - lastindex);
                    text += newmessage;
                }

                // Loads every attachment on any note of the ticket; the loop further down lists
                // the ones not used inline.
                DataTable dt = DB.ExecuteDataset(@"SELECT htblnotes.ticketid, htblfiles.fileid, htblfiles.uid, htblattachements.filename, htblfiles.bithash, htblattachements.noteid FROM 
									 htblnotes INNER JOIN htblattachements ON htblnotes.noteid = htblattachements.noteid
		                             INNER JOIN htblfiles ON htblattachements.fileid = htblfiles.fileid
		                             WHERE     (htblnotes.ticketid = @tid)", DB.NewDBParameter("@tid", Request["tick"]));

                // Joins the inline file ids as "|||id" segments. Example: ids 4 and 9 give
                // "|||4|||9", the same separator the client script uses when the user removes a
                // file.
                string deletestring = "";
                foreach (string fileid in foundfiles) {
                    deletestring = deletestring + "|||" + fileid;
                }
            @__w.Write("\n                <tr>\n                    <td><label for=\"title\">");
            @__w.Write(Tr.Do("Title", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td><input name=\"title\" id=\"title\" data-test" +
                    "id=\"input-title\" class=\"required\" type=\"text\" value=\"");
            // Requires at least one note on the ticket, since Rows[0] is read directly to get the
            // subject.
            @__w.Write(HttpUtility.HtmlEncode(dtNotes.Rows[0]["subject"]));
            @__w.Write("\" style=\"width: 892px;\"/></td>\n                </tr>\n                <tr>\n     " +
                    "               <td valign=\"top\"><label for=\"text\">");
            @__w.Write(Tr.Do("Text", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td><textarea id=\"text\" data-testid=\"input-tex" +
                    "t\" name=\"text\" cols=\"110\" rows=\"10\">");
            // The rewritten HTML is encoded so it shows as the text area's content; the editor
            // created by the page script then reads it as markup.
            @__w.Write(HttpUtility.HtmlEncode(text));
            @__w.Write("</textarea></td>\n                </tr>\n                <tr>\n                    " +
                    "<td><label for=\"category\">");
            @__w.Write(Tr.Do("Category", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td>\n                        <select id=\"category\" data-testid=\"select-category\" name=\"category\">\n                            ");
            lock (CacheController.GetFromCache(CacheItem.KnowledgebaseCategories)) {
                foreach (KBCategory category in KBCategoryController.GetClonedCachedKbCategories().Values) {
                    if ((Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(category.KBCatergoryID) &&
                        (Session["kbcategories"] as Dictionary<int, bool>)[category.KBCatergoryID]) {
                        @__w.Write("\n                                        <option value=\"");
                        @__w.Write(HttpUtility.HtmlEncode(category.KBCatergoryID));
                        @__w.Write("\">");
                        // Unlike the other forms, this select writes category.Name rather than the
                        // translated name, and it preselects no option.
                        @__w.Write(HttpUtility.HtmlEncode(category.Name));
                        @__w.Write("</option>\n                                ");
                    }
                }
            }
            @__w.Write("\n                        </select>\n                    </td>\n                </" +
                    "tr>\n                <tr>\n                    <td valign=\"top\"><label for=\"kbfile" +
                    "s\">");
            @__w.Write(Tr.Do("Files", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                    <td>\n                            <a id=\"" +
                    "ButtonBrowseOverlap\" title=\"");
            @__w.Write(Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", Tr.TranslationEncoding.Html));
            @__w.Write(".\" class=\"btn infoIcon\" style=\"margin-left: 0px; z-index: 2;\"><img alt=\"\" src=\"");
            @__w.Write(General.PathPrefix());
            @__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            @__w.Write(Tr.Do("Add attachment", Tr.TranslationEncoding.Html));
            @__w.Write("</a>\n                            <input type=\"file\" class=\"multi\" name=\"kbfiles\"" +
                    " id=\"kbfiles\" style=\"width: 120px;\"/>\n                    </td>\n                " +
                    "</tr>\n        </table>\n        <table style=\"margin-top: 5px;\">\n            <tbod" +
                    "y>\n            <tr>\n                <td valign=\"top\" style=\"padding-top: 5px;\"><lab" +
                    "el>");
            @__w.Write(Tr.Do("Ticket attachments", Tr.TranslationEncoding.Html));
            @__w.Write(":</label></td>\n                <td>&nbsp;</td>\n            </tr>\n            <tr>" +
                    "\n                <td valign=\"top\" id=\"alreadyUploaded\">&nbsp;</td>\n               " +
                    " <td>&nbsp;</td>\n            </tr>\n            </tbody>\n        </table>\n\n " +
                    "       <ul id=\"currentfiles\" style=\"display: none;\">\n            ");
            foreach (DataRow row in dt.Rows) {
                // Files found inline in a note are left out here, because they are already linked
                // in the text. The rest are listed with their file id in data-name, which the "x"
                // handler appends to filestodelete.
                if (foundfiles.IndexOf(row["fileid"].ToString()) == -1) {
                    @__w.Write("    \n                    <li><div class=\"MultiFile-label ExistingFile\" data-name=\"");
                    @__w.Write(row["fileid"]);
                    @__w.Write("\">\n                        <a href=\"#\">x</a>\n                        <span cla" +
                            "ss=\"MultiFile-title\" title=\"File selected: ");
                    @__w.Write(HttpUtility.HtmlEncode(row["filename"]));
                    @__w.Write("\">\n                            <img src=\"");
                    @__w.Write(General.PathPrefix());
                    @__w.Write("images/");
                    @__w.Write(General.GetIcon(row["filename"].ToString()));
                    @__w.Write("\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\">\n                            " +
                            "<b>");
                    @__w.Write(HttpUtility.HtmlEncode(row["filename"]));
                    @__w.Write("</b>\n                        </span>\n                    </div></li>  \n       " +
                            "         ");
                }
            }
            @__w.Write("\n        </ul>\n\n        ");
            @__w.Write(General.GetCsrfHtml());
            @__w.Write("\n        <input type=\"hidden\" id=\"inlineattachments\" name=\"inlineattachments\" value=\"0\"/>\n" +
                    "        <input type=\"hidden\" id=\"filestodelete\" name=\"filestodelete\" value=\"");
            // Pre-fills filestodelete with the inline file ids collected while rewriting the
            // notes, before the user removes anything.
            @__w.Write(deletestring);
            @__w.Write("\"/>\n    ");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.knowledgebase_knowledgebasepageactions_aspx @__ctrl) {
            // Forces a UTF-8 response encoding so translated labels and article text are sent
            // unchanged.
            @__ctrl.ResponseEncoding = "utf-8";
            // With view state and event validation off, the posted forms carry no view state and
            // the framework does not check postback events for this page.
            @__ctrl.EnableViewState = false;
            // Event validation is turned off together with view state for this page.
            @__ctrl.EnableEventValidation = false;
            // Called before the forms are built, so the culture is in place by the time Tr.Do and
            // the date formatting run during rendering.
            this.InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlForm addForm = this.@__BuildControladdkbfrm();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(addForm);
            global::System.Web.UI.HtmlControls.HtmlForm editForm = this.@__BuildControladdkbfrm2();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(editForm);
            global::System.Web.UI.HtmlControls.HtmlForm languagesForm = this.@__BuildControlaltertextlanguagesfrm();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(languagesForm);
            global::System.Web.UI.HtmlControls.HtmlForm ticketForm = this.@__BuildControladdkbtickfrm();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(ticketForm);
            // Replaces the page's default child rendering with __Render__control1, which chooses
            // which single form, if any, is written.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Sets no-cache headers, then handles the first action that matches a non-postback
        /// request, writing its styles and script and one form or the menu before returning. A
        /// postback or an unknown action sends only the headers with an empty body.
        /// parameterContainer is the page, so Controls[n] is the n-th form added in
        /// __BuildControlTree.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // These headers are set before any branch runs, so every action, the menu included, is
            // returned uncached and fully buffered.
            Response.BufferOutput = true;
            Response.CacheControl = "no-cache";
            Response.Expires = -1;
            // Add-article popup. The script sizes the editor to the window height minus 230,
            // capped at 500. Example: a 900 px window gives 670, capped to 500; a 600 px window
            // gives 370.
            if (((Request["action"] == "addknowledge") && !IsPostBack)) {
                @__w.Write("\n    <style type=\"text/css\">\n        .cleditorPopup \n        {\n            z-index: 101;   \n        }\n" +
                        "        #addkbfrm .MultiFile-title \n        {\n            float: left;\n            height: 16px;\n        }\n" +
                        "        #addkbfrm .MultiFile-remove \n        {\n            color: #0084B4;\n            float: left;\n            margin-top: 6px;\n        }\n" +
                        "        #addkbfrm .MultiFile-remove:hover\n        {\n            color: #FF6600;\n        }\n" +
                        "        #kbfiles_wrap_list \n        {\n            margin-top: 5px;\n        }\n" +
                        "        .MultiFile-label {\n            float: left;\n            margin-top: 10px; \n        }\n       \n" +
                        "        .MultiFile-label a\n        {\n            margin-top: 4px;\n        }\n" +
                        "        @media screen and (-webkit-min-device-pixel-ratio:0)\n        { \n            #addkbfrm .MultiFile-label {\n                margin-top: 30px; \n            }\n        }\n" +
                        "        .MultiFile-label span {\n            padding: 4px 5px 5px 4px;\n        }\n      \n" +
                        "        .ui-dialog-titlebar\n        {\n            z-index: 90\n        }\n" +
                        "        #kbfiles.hiddeinputs input {\n            display: none;\n        }\n    </style>\n" +
                        "    <script type=\"text/javascript\">\n        $(document).ready(function () {\n" +
                        "            var editorHeight = parseInt($(window).height()) - 230;\n" +
                        "            if (editorHeight > 500) editorHeight = 500;\n" +
                        "            if ($(\"#text\").length != 0) createCLeditor('text', 'kbfiles_wrap_list', 'inlineattachments', 890, editorHeight);\n" +
                        "            $('#kbfiles').MultiFile();\n\n            $(\".infoIcon\").tooltip();\n\n" +
                        "            $('#dropzonetext').css('z-index', '1');\n        });\n\n" +
                        "        $(document).off('click', '#ButtonBrowseOverlap');\n" +
                        "        $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n            e.preventDefault();\n" +
                        "            $(this).parent().find('.MultiFile-wrap input').each(function () {\n" +
                        "                if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');\n" +
                        "            });\n        });\n        $('#kbfiles').addClass('hiddeinputs');\n    </script>\n    ");
                // Index 0 is addkbfrm, the first form added in __BuildControlTree.
                parameterContainer.Controls[0].RenderControl(@__w);
                @__w.Write("\n");
                return;
            }
            // Edit-article popup. The script moves listed attachments that the text does not
            // reference as src="cid:" plus kbid, an underscore and the file name into
            // #alreadyUploaded, and it sizes the editor to the window height minus 420, with no
            // cap.
            if (((Request["action"] == "editkbarticle") && !IsPostBack)) {
                @__w.Write("\n    <style type=\"text/css\">\n        #addkbfrm2 .MultiFile-title \n        {\n            float: left;\n            height: 16px;\n        }\n" +
                        "        #addkbfrm2 .MultiFile-remove \n        {\n            color: #0084B4;\n            float: left;\n            margin-top: 8px;\n        }\n" +
                        "        .cleditorPopup \n        {\n            z-index: 101;   \n        }\n" +
                        "        .MultiFile-title \n        {\n            float: left;  \n        }\n" +
                        "        #addkbfrm2 .MultiFile-remove, #addkbfrm2 .ExistingFile a\n        {\n            color: #0084B4;\n        }\n" +
                        "        #addkbfrm2 .MultiFile-remove:hover, #addkbfrm2 .ExistingFile a:hover\n        {\n            color: #FF6600;\n        }\n" +
                        "        #kbfiles_wrap_list \n        {\n            margin-top: 5px;\n        }\n" +
                        "        .MultiFile-label {\n            float: left;\n            margin-top: 10px; \n        }\n" +
                        "        .MultiFile-label a\n        {\n            margin-top: 4px;\n        }\n" +
                        "        @media screen and (-webkit-min-device-pixel-ratio:0)\n        { \n            #addkbfrm2 .MultiFile-label {\n                margin-top: 30px; \n            }\n        }\n\n" +
                        "        .MultiFile-label span {\n            padding: 4px 5px 5px 4px;\n        }\n" +
                        "        #kbfiles.hiddeinputs input {\n            display: none;\n        }\n    </style>\n" +
                        "    <script type=\"text/javascript\">\n        $(document).ready(function () {\n\n" +
                        "            var areatext = $('<div/>', { html: $('#text').text() });\n" +
                        "            $('#currentfiles li').each(function () {\n" +
                        "                if (areatext.html().indexOf('src=\"cid:");
                // The kbid query value is HTML-encoded and placed inside the script's search
                // string, forming the cid prefix it looks for in the text.
                @__w.Write(HttpUtility.HtmlEncode(Request["kbid"]));
                @__w.Write("_' + $(this).find('span').html()) == -1) $('#alreadyUploaded').append($(this).find('div'));\n            });\n\n" +
                        "            $('#text').text(areatext.html());\n\n" +
                        "            if ($(\"#text\").length != 0) createCLeditor('text', 'kbfiles_wrap_list', 'inlineattachments', 890, parseInt($(window).height()) - 420);\n\n" +
                        "            $('#kbfiles').MultiFile();\n\n            $(\".infoIcon\").tooltip();\n\n" +
                        "            $('#dropzonetext').css('z-index', '1');\n        });\n\n" +
                        "        $(document).on('click', '.ExistingFile a', function (e) {\n            e.preventDefault();\n" +
                        "            $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-contentid'));\n" +
                        "            $(this).parent().remove();\n        });\n\n" +
                        "        $(document).off('click', '#ButtonBrowseOverlap');\n" +
                        "        $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n            e.preventDefault();\n" +
                        "            $(this).parent().find('.MultiFile-wrap input').each(function () {\n" +
                        "                if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');\n" +
                        "            });\n        });\n        $('#kbfiles').addClass('hiddeinputs');\n    </script>\n    ");
                // Index 1 is addkbfrm2, the edit form.
                parameterContainer.Controls[1].RenderControl(@__w);
                @__w.Write("\n");
                return;
            }
            // Per-language editor popup. The script turns cid: image sources in every language
            // text area into kbfiles/ paths, fills blank fields from language 1, and opens the
            // editor on language 1 first.
            if ((!IsPostBack && Request["action"] == "editkblang")) {
                @__w.Write("\n    <script type=\"text/javascript\">\n        $(document).ready(function () {\n" +
                        "            $('.difflangtables textarea').each(function () {\n" +
                        "                var areatext = $('<div/>', { html: $(this).text() });\n" +
                        "                areatext.find('img').each(function () {\n" +
                        "                    if ($(this).attr('src') != undefined && $(this).attr('src').length >= 4 &&  $(this).attr('src').substring(0, 4) == 'cid:') $(this).attr('src', 'kbfiles/' + $(this).attr('src').substring(4));\n" +
                        "                });\n                $(this).text(areatext.html());\n            });\n            ");
                // A fill-in block is written for each enabled language except 1; it copies the
                // title or text from the same row position in #item1 when the field is empty.
                // Example: an empty Text in #item3 gets #item1's Text.
                foreach (KeyValuePair<int, LanguageModel> pair in (CacheController.GetFromCache(CacheItem.Languages) as Dictionary<int, LanguageModel>).Where(x => x.Value.Enabled).ToList()) {
                    if (pair.Key != 1) {
                        @__w.Write("\n                    $('#item");
                        @__w.Write(pair.Key);
                        @__w.Write(" tr').each(function() {\n                        var index = $(this).index();\n" +
                                "                        if ($(this).find('input').length != 0) {\n" +
                                "                            if ($(this).find('input').val() == '') {\n" +
                                "                                $(this).find('input').val($('#item1 tr:nth-child(' + (index + 1) + ') input').val());\n" +
                                "                            }\n                        }\n" +
                                "                        else if ($(this).find('textarea').length != 0) {\n" +
                                "                            if ($(this).find('textarea').html() == '') {\n" +
                                "                                $(this).find('textarea').text($('#item1 tr:nth-child(' + (index + 1) + ') textarea').text());\n" +
                                "                            }\n                        }\n                    });\n                ");
                    }
                }
                // SetEditor tears down any existing editor, hides all language tables, attaches a
                // new editor with a drop zone to lang{nr}x and shows #item{nr}; the select's
                // change handler calls it with the chosen key.
                @__w.Write("\n            SetEditor(1);\n        });\n\n        function SetEditor(nr) {\n" +
                        "            $('#altertextlanguagesfrm .difflangtables').hide();\n" +
                        "            if ($('#altertextlanguagesfrm .cleditorMain').length != 0) {\n" +
                        "                var editor = $('#altertextlanguagesfrm .cleditorMain').find('textarea.text').cleditor()[0];\n" +
                        "                editor.$area.insertBefore(editor.$main);\n" +
                        "                editor.$area.removeData(\"cleditor\");\n" +
                        "                editor.$main.remove();\n            }\n" +
                        "            var editorHeight = parseInt($(window).height()) - 280;\n" +
                        "            if (editorHeight > 500) editorHeight = 500;\n" +
                        "            $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor(cleditorOptions(890, editorHeight));\n" +
                        "            $('#altertextlanguagesfrm .cleditorMain').css('position', 'relative').append('<div id=\"dropzone\" style=\"position: absolute; left: 0px; top: 25px; width: 875px; height: ' + (editorHeight - 5) + 'px; z-index: 3;\"></div>');\n" +
                        "            $('#altertextlanguagesfrm .cleditorMain iframe').css({ 'z-index': '2', 'position': 'absolute' });\n" +
                        "            $('#altertextlanguagesfrm .cleditorMain').attr('id', 'dropeditor');\n" +
                        "            $(document).off('click', '#altertextlanguagesfrm #dropzone');\n" +
                        "            $(document).on('click', '#altertextlanguagesfrm #dropzone', function (e) {\n" +
                        "                $('#lang' + nr + 'x').cleditor()[0].focus();\n" +
                        "                $(this).css('z-index', '1');\n            });\n" +
                        "            $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].blurred(function () { $('#altertextlanguagesfrm #dropzone').css('z-index', '3'); });\n" +
                        "            DragUpload('dropeditor', function (e, file) {\n" +
                        "                if (file.type.indexOf('image') > -1) {\n" +
                        "                    $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].execCommand('inserthtml', '<span><img style=\"max-width: 950px;\" src=\"' + this.result + '\" alt=\"' + file.name + '\"/></span>');\n" +
                        "                    $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].updateFrame();\n" +
                        "                    $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].focus();\n" +
                        "                }\n            });\n" +
                        "            $('#altertextlanguagesfrm #dropeditor textarea').css({ 'position': 'absolute', 'z-index': '2' });\n" +
                        "            $('#altertextlanguagesfrm #dropeditor').resizable({ handles: 's', resize: function () { $('#altertextlanguagesfrm #dropeditor iframe, #altertextlanguagesfrm #dropeditor #dropzone, #altertextlanguagesfrm #dropeditor textarea').css('height', $('#altertextlanguagesfrm #dropeditor').height() - 27 + 'px'); } });\n\n" +
                        "            $('#item' + nr).show();\n        }\n\n" +
                        "        $(document).off('change', '#languages');\n" +
                        "        $(document).on('change', '#languages', function () {\n" +
                        "            SetEditor($(this).val());\n        });\n    </script>\n\n    ");
                // Index 2 is altertextlanguagesfrm.
                parameterContainer.Controls[2].RenderControl(@__w);
                @__w.Write(" \n");
                return;
            }
            // Ticket-to-article popup. The script sets the editor height to the window height
            // minus 300, capped at 420, and moves every listed attachment into #alreadyUploaded;
            // the "x" links append data-name (the file id) to filestodelete.
            if (((Request["action"] == "addknowledgebytick") && !IsPostBack)) {
                @__w.Write("\n    <style type=\"text/css\">\n        .cleditorPopup \n        {\n            z-index: 101;\n        }\n" +
                        "        #addkbtickfrm .MultiFile-remove, #addkbfrm2 .ExistingFile a\n        {\n            color: #0084B4;\n        }\n" +
                        "        #addkbtickfrm .MultiFile-remove:hover, #addkbfrm2 .ExistingFile a:hover\n        {\n            color: #FF6600;\n        }\n" +
                        "        #kbfiles_wrap_list \n        {\n            margin-top: 5px;\n        }\n" +
                        "        .MultiFile-label {\n            float: left;\n            margin-top: 10px;\n        }\n" +
                        "        .MultiFile-label a\n        {\n            margin-top: 4px;\n        }\n        \n" +
                        "        @media screen and (-webkit-min-device-pixel-ratio:0)\n        { \n           #addkbtickfrm .MultiFile-label {\n                margin-top: 30px; \n            }\n        }\n" +
                        "        .MultiFile-label span {\n            padding: 4px 5px 5px 4px;\n        }\n" +
                        "        #kbfiles.hiddeinputs input {\n            display: none;\n        }\n    </style>\n" +
                        "    <script type=\"text/javascript\">\n        $(document).ready(function () {\n" +
                        "            var editorHeight = parseInt($(window).height()) - 300;\n" +
                        "            if (editorHeight > 420) editorHeight = 420;\n" +
                        "            if ($(\"#text\").length != 0) createCLeditor('text', 'kbfiles_wrap_list', 'inlineattachments', 890, editorHeight);\n\n" +
                        "            $('#kbfiles').MultiFile();\n\n" +
                        "            $('#currentfiles li').each(function () {\n" +
                        "                $('#alreadyUploaded').append($(this).find('div'));\n            });\n" +
                        "            $(\".infoIcon\").tooltip();\n\n" +
                        "            $('#dropzonetext').css('z-index', '1');\n        });\n\n" +
                        "        $(document).off('click', '#ButtonBrowseOverlap');\n" +
                        "        $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n            e.preventDefault();\n" +
                        "            $('#kbfiles_list').prev().trigger('click');\n        });\n" +
                        "        $('#kbfiles').addClass('hiddeinputs');\n\n" +
                        "        $(document).on('click', '.ExistingFile a', function (e) {\n            e.preventDefault();\n" +
                        "            $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-name'));\n" +
                        "            $(this).parent().remove();\n        });\n    </script>\n    ");
                // Index 3 is addkbtickfrm, the last form added.
                parameterContainer.Controls[3].RenderControl(@__w);
                @__w.Write("\n");
                return;
            }
            // Menu action: writes a script that shows or hides #kbmenuli, a navbar link, and, when
            // allowed, a menu box whose frames and links depend on kbvisible, the session category
            // map and the user's permissions.
            if (Request["action"] == "kbmenuli" && !IsPostBack) {
                // Reads the helpdesk setup row from Application["hdsetup"]; the table must exist
                // and hold at least one row.
                DataRow dr = ((DataTable)Application["hdsetup"]).Rows[0];
                // The knowledge base is visible when it is enabled and either not limited to
                // agents or the user is an agent. Example: enabled with agent-only set is visible
                // to an agent and hidden from a non-agent.
                bool kbvisible = ((bool)dr["kbenabled"] && (!(bool)dr["kbagentonly"] || LS.User.Current().IsAgent()) ? true : false);
                @__w.Write("\n\n<script type=\"text/javascript\">\n    $(document).ready(function() {\n        ");
                // The menu item is hidden only when the knowledge base is not visible and the user
                // also lacks KnowledgebaseConfiguration; users with that permission always see it.
                if (!kbvisible && !LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration)) {
                    @__w.Write("\n            $('#kbmenuli').hide();\n        ");
                } else {
                    @__w.Write("\n            $('#kbmenuli').show();\n        ");
                }
                @__w.Write("\n});\n</script>\n    ");
                // The link points to Knowledgebase/ when visible and otherwise to
                // KnowledgebaseOptions/, which is where a configuration-only user lands.
                @__w.Write(new NavBarLinkControl("knowledgebase-sm.png", Tr.Do("Knowledgebase", Tr.TranslationEncoding.None), General.PathPrefix() + "Knowledgebase/" + (kbvisible ? "" : "KnowledgebaseOptions/"), false, false));
                @__w.Write("\n    ");
                // The menu box is written when the knowledge base is visible and the session map
                // has at least one entry, or when the user holds KnowledgebaseConfiguration. The
                // map must exist even for configuration users, because Count is read first.
                if (kbvisible && (Session["kbcategories"] as Dictionary<int, bool>).Count > 0 ||
                    LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration)) {
                    // The same lock on the cached category object guards both calls to
                    // GetClonedCachedKbCategories made while the menu box is built.
                    lock (CacheController.GetFromCache(CacheItem.KnowledgebaseCategories)) {
                        @__w.Write(new NavBarMenuBoxControl {
                            MinimumListHeight = 270,
                            Frames = new List<NavBarFrameControl> {
                                new NavBarFrameControl {
                                    // Dutch users get the translation as it is; for other
                                    // languages it is lower-cased and then given an upper-case
                                    // first letter. Example: "Knowledgebase Search" becomes
                                    // "Knowledgebase search".
                                    Text = LS.User.Current().Lang == Language.Dutch ? Tr.Do("Knowledgebase Search", Tr.TranslationEncoding.None) : Strings.UCaseFirst(Tr.Do("Knowledgebase Search", Tr.TranslationEncoding.None).ToLowerInvariant()),
                                    SearchId = "kbsearchinmenu",
                                    SearchLabelId = "kbsearchinmenuerr",
                                    SpecialRequirements = kbvisible && (Session["kbcategories"] as Dictionary<int, bool>).Count > 0,
                                },
                                new NavBarFrameControl {
                                    Text = Tr.Do("Knowledgebase", Tr.TranslationEncoding.None),
                                    SpecialRequirements = kbvisible && (LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration) || 
                                                           (Session["kbcategories"] as Dictionary<int, bool>).Count > 0 || 
                                                           (LS.User.Current().IsAgent() && (Session["kbcategories"] as Dictionary<int, bool>).Count > 0 &&
                                                           (Session["kbcategories"] as Dictionary<int, bool>).ContainsValue(true))),
                                    Links = new List<NavBarFrameLinkControl> {
                                        new NavBarFrameLinkControl {
                                            Text = Tr.Do("Knowledgebase", Tr.TranslationEncoding.None),
                                            Link = General.PathPrefix() + "Knowledgebase/Default.aspx",
                                            Image = "cards-stack.png",
                                            SpecialRequirements = kbvisible && (Session["kbcategories"] as Dictionary<int, bool>).Count > 0 ||
                                                                  LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration),
                                        },
                                        new NavBarFrameLinkControl {
                                            Text = LS.User.Current().Lang == Language.Dutch ? Tr.Do("New Article", Tr.TranslationEncoding.None) : Strings.UCaseFirst(Tr.Do("New Article", Tr.TranslationEncoding.None).ToLowerInvariant()),
                                            Link = General.PathPrefix() + "Knowledgebase/Default.aspx?new=1",
                                            Image = "card--plus.png",
                                            SpecialRequirements = LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration) || 
                                                            (LS.User.Current().IsAgent() && kbvisible && (Session["kbcategories"] as Dictionary<int, bool>).Count > 0 &&
                                                            (Session["kbcategories"] as Dictionary<int, bool>).ContainsValue(true) &&
                                                            LS.User.Current().IsInRole(Permission.KnowledgebaseConfigurationTasks))
                                        },
                                    },
                                },
                                new NavBarFrameControl {
                                    Text = LS.User.Current().Lang == Language.Dutch ? Tr.Do("Article Categories", Tr.TranslationEncoding.None) : Strings.UCaseFirst(Tr.Do("Article Categories", Tr.TranslationEncoding.None).ToLowerInvariant()),
                                    FlyoutId = "kbCategoriesMenu",
                                    AmountOfRowsInReport = KBCategoryController.GetClonedCachedKbCategories().Count,
                                    SpecialRequirements = kbvisible && (Session["kbcategories"] as Dictionary<int, bool>).Count > 0,
                                },
                                new NavBarFrameControl {
                                    Text = LS.User.Current().Lang == Language.Dutch ? Tr.Do("Knowledgebase Configuration", Tr.TranslationEncoding.None) : Strings.UCaseFirst(Tr.Do("Knowledgebase Configuration", Tr.TranslationEncoding.None).ToLowerInvariant()),
                                    Permission = Permission.KnowledgebaseConfiguration,
                                    Links = new List<NavBarFrameLinkControl> {
                                        new NavBarFrameLinkControl {
                                            Text = LS.User.Current().Lang == Language.Dutch ? Tr.Do("Knowledgebase Options", Tr.TranslationEncoding.None) : Strings.UCaseFirst(Tr.Do("Knowledgebase Options", Tr.TranslationEncoding.None).ToLowerInvariant()),
                                            Link = General.PathPrefix() + "Knowledgebase/KnowledgebaseOptions",
                                            Image = "cards--pencil.png"
                                        },
                                        new NavBarFrameLinkControl {
                                            Text = LS.User.Current().Lang == Language.Dutch ? Tr.Do("Import Articles", Tr.TranslationEncoding.None) : Strings.UCaseFirst(Tr.Do("Import Articles", Tr.TranslationEncoding.None).ToLowerInvariant()),
                                            Link = General.PathPrefix() + "Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx",
                                            Image = "card-import.png"
                                        },
                                    },
                                },
                            },
                            FlyoutLists = new Dictionary<string, List<NavBarFrameLinkControl>> {
                                {
                                    "kbCategoriesMenu", KBCategoryController.GetClonedCachedKbCategories().Values.Select(category => {
                                        // Categories open to users are always listed. Others are
                                        // listed only for agents whose session map has the
                                        // category id as a key, whatever its true or false value;
                                        // in every other case the entry is null.
                                        if (!category.UserAccess) {
                                            if (!LS.User.Current().IsAgent() || !(Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(category.KBCatergoryID)) return null;
                                        }
                                        // Each entry links to the knowledge base filtered by catid
                                        // and shows the category's article count.
                                        return new NavBarFrameLinkControl {
                                            Text = category.GetNameTranslation(),
                                            Link = General.PathPrefix() + "Knowledgebase/Default.aspx?catid=" + category.KBCatergoryID,
                                            Image = "cards-bind.png",
                                            AmountOfRowsInReport = category.ArticleCount,
                                        };
                                    }).ToList()
                                },
                            },
                        });
                        @__w.Write("\n        ");
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.knowledgebase_knowledgebasepageactions_aspx.@__fileDependencies);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 518391360;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
