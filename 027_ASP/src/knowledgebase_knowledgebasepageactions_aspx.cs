/*
 * Serves the HTML fragments for the knowledgebase popups and the knowledgebase navigation menu,
 * choosing what to write from the action request value on a non-postback request. The page builds
 * four post forms in a fixed order: new article, edit article, per-language text, and new article
 * from a ticket. Its own render method writes only the form that the action selects, together with
 * that form's style and script, by indexing the page's child controls. Each form's render method
 * reads the request, the session's category rights, the cached categories, languages and articles,
 * and the database while it renders, so those lookups run only for the selected form. The kbmenuli
 * action writes a menu link and a menu box instead, shaped by helpdesk setup flags, the user's
 * role and agent status, and the session's category rights.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;
using LS.Controllers;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models;
using LS.Models.Helpdesk;

namespace ASP
{
    /// <summary>
    /// Page class for Knowledgebase/KnowledgebasePageActions.aspx that is also its IHttpHandler. It
    /// inherits Knowledgebase_KnowledgebasePageActions, which supplies the addkbfrm, addkbfrm2,
    /// altertextlanguagesfrm and addkbtickfrm fields that the build methods below assign.
    /// </summary>
    public class knowledgebase_knowledgebasepageactions_aspx : global::Knowledgebase_KnowledgebasePageActions, System.Web.IHttpHandler
    {
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Static flag shared by every instance of this page type. It is false until the first
        /// constructor run has computed the file dependency set, and true afterwards, so later
        /// instances reuse that set instead of computing it again.
        /// </summary>
        private static bool @__initialized;
        
        #line default
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Wrapped dependency set for the page markup and its .aspx.cs file. It is filled once by
        /// the first constructor and attached to every instance in FrameworkInitialize, which runs
        /// after construction, so it is already set whenever it is read.
        /// </summary>
        private static object @__fileDependencies;
        
        #line default
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Sets the app-relative path on each instance. Only the first construction, while
        /// __initialized is still false, builds the dependency set from the two virtual paths
        /// listed. Every instance after that skips the block and shares the stored set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public knowledgebase_knowledgebasepageactions_aspx() {
            this.AppRelativeVirtualPath = "~/Knowledgebase/KnowledgebasePageActions.aspx";
            if ((knowledgebase_knowledgebasepageactions_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[] {
                        "~/Knowledgebase/KnowledgebasePageActions.aspx",
                        "~/Knowledgebase/KnowledgebasePageActions.aspx.cs"};
                // GetWrappedFileDependencies turns the two virtual paths into the object form that
                // AddWrappedFileDependencies accepts later in FrameworkInitialize.
                knowledgebase_knowledgebasepageactions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                // The flag is set only after __fileDependencies has been assigned, so a later
                // instance that sees true also finds the set in place.
                knowledgebase_knowledgebasepageactions_aspx.@__initialized = true;
            }
        }
        
        #line default
        #line 64 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Creates the new-article form and stores it in the inherited addkbfrm field before
        /// setting its id, method, class, encoding and width style. Its body is not made of child
        /// controls: the __Renderaddkbfrm delegate writes all of the markup when the form renders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdkbfrm() {
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When HttpRuntime.WebObjectActivator is registered, the form instance comes from that
            // service provider. Otherwise a plain HtmlForm is constructed. The other three build
            // methods follow the same rule.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The field is assigned before any attribute is set, so the page's addkbfrm field
            // refers to the same object that is returned and later added as Controls[0].
            this.addkbfrm = @__ctrl;
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.ID = "addkbfrm";
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Method = "post";
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            // multipart/form-data lets the kbfiles file input send file contents with the post.
            // Without it the browser sends only the file name.
            @__ctrl.Enctype = "multipart/form-data";
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width: 1000px;");
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The render delegate replaces the form's normal child rendering. When the form
            // renders, __Renderaddkbfrm receives the writer, and parameterContainer is this form.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddkbfrm));
            
            #line default
            #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
            return @__ctrl;
        }
        
        #line default
        
        #line 66 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Writes the new-article table: category select, empty title input, text area, attachment
        /// link and file input, the markup from LS.General.GetCsrfHtml, and two hidden fields. It
        /// runs only when __Render__control1 renders Controls[0], which happens for
        /// action=addknowledge.
        /// </summary>
        private void @__Renderaddkbfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        <table id=\"addarticletbl\">\n            <tr>\n                <td><label for=\"category\">");
            
            #line 71 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Category", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            
            #line 71 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(":</label></td>\n                <td>\n                    <select id=\"category\" data-testid=\"" +
                        "select-category\" name=\"category\">\n                        ");
            
            #line 73 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The cached KbCategories object serves as the monitor for the whole option loop. The
            // loop holds it while it enumerates GetClonedCachedKbCategories and writes options, so
            // any code that locks the same cached object waits until every option is written.
            lock (LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.KbCategories))
            {
                // Options appear in the enumeration order of the cloned dictionary's Values. No
                // sorting is applied here.
                foreach (KBCategory cat in LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories().Values) {
                    // A category is listed only when the session's kbcategories map holds its id
                    // with the value true. An id mapped to false, or not present, is skipped. This
                    // expects Session["kbcategories"] to hold a Dictionary<int, bool>: with no
                    // such entry the as-cast yields null and ContainsKey throws.
                    if ((this.Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(cat.KBCatergoryID) == true && (this.Session["kbcategories"] as Dictionary<int, bool>)[cat.KBCatergoryID] == true) {
                        @__w.Write("\n                                    <option ");
                    
            #line 75 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // Preselection compares the raw catid request string with the id's
                        // ToString. For example, catid=7 selects category 7. A catid of 07, or no
                        // catid at all, selects nothing, and the browser then shows the first
                        // listed option.
                        if (Request["catid"] != null) { 
            
            #line default
            #line hidden
            
            #line 75 "Knowledgebase/KnowledgebasePageActions.aspx"
                            if (Request["catid"] == cat.KBCatergoryID.ToString()) { 
            
            #line default
            #line hidden
            @__w.Write("selected=\"selected\"");
            
            #line 75 "Knowledgebase/KnowledgebasePageActions.aspx"
                            } }
            
            #line default
            #line hidden
            @__w.Write(" value=\"");
            
            #line 75 "Knowledgebase/KnowledgebasePageActions.aspx"
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(cat.KBCatergoryID));
            
            #line default
            #line hidden
            @__w.Write("\">");
            
            #line 75 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // Option text here is GetNameTranslation. The ticket form's category list
                        // writes cat.Name instead.
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(cat.GetNameTranslation()));
            
            #line default
            #line hidden
            @__w.Write("</option>\n                            ");
            
            #line 76 "Knowledgebase/KnowledgebasePageActions.aspx"
                    } 
                }
            
            #line default
            #line hidden
            
            #line 77 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            // After the options loop closes, the lock is released before the rest of the table is
            // written, so the title, text and file rows are written without holding the category
            // cache object.
            @__w.Write("                        \n                    </select>\n                </td>\n" +
                        "            </tr>\n            <tr>\n                <td><label for=\"title\">");
            
            #line 82 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Title", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            
            #line 82 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The title input carries class required and a fixed 892px width. It starts empty,
            // unlike the edit and ticket forms, which prefill it.
            @__w.Write(":</label></td>\n                <td><input name=\"title\" id=\"title\" data-testid=\"input" +
                        "-title\" type=\"text\" class=\"required\" style=\"width: 892px;\"/></td>\n            </" +
                        "tr>\n            <tr>\n                <td valign=\"top\"><label for=\"text\">");
            
            #line 85 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Text", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            
            #line 85 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The text area's data-encode attribute and the hidden textEncoded field written
            // further down are both part of this form's post. The page's script does not fill
            // textEncoded itself.
            @__w.Write(":</label></td>\n                <td><textarea id=\"text\" data-testid=\"input-text\" name" +
                        "=\"text\" cols=\"110\" rows=\"10\" data-encode=\"1\"></textarea></td>\n            </tr>" +
                        "\n            <tr>\n                <td valign=\"top\"><label for=\"kbfiles\" style=\"" +
                        "padding-top: 6px; \">");
            
            #line 88 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Files", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            
            #line 88 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(":</label></td>\n                    <td><a id=\"ButtonBrowseOverlap\" title=\"");
            
            #line 89 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The same LS.Tr.Do label text serves as the link tooltip in all three upload forms,
            // and each form's script attaches the tooltip plugin through the infoIcon class.
            @__w.Write(LS.Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(".\" class=\"btn infoIcon\" style=\"margin-left: 0px; z-index: 2;\"><img alt=\"\" src=\"");
            
            #line 89 "Knowledgebase/KnowledgebasePageActions.aspx"
            // General.PathPrefix() is prepended to the image path here and to every other images/
            // reference on this page.
            @__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
            #line 89 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Add attachment", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            // The file input id kbfiles is the target of $('#kbfiles').MultiFile() in the
            // addknowledge script. The same script adds the hiddeinputs class, so the visible
            // control is the ButtonBrowseOverlap link.
            @__w.Write("</a>\n                    <input type=\"file\" name=\"kbfiles\" id=\"kbfiles\" style=\"width:" +
                        " 120px; \"/>\n                </td>\n            </tr>\n        </table>\n        ");
            
            #line 91 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The markup from LS.General.GetCsrfHtml is written inside the form, so the fields it
            // contains are posted with the article.
            @__w.Write(LS.General.GetCsrfHtml());
            
            #line default
            #line hidden
            // inlineattachments starts at 0. Its id is the third argument that the addknowledge
            // script passes to createCLeditor, next to the text area id and the kbfiles_wrap_list
            // id.
            @__w.Write("\n        <input type=\"hidden\" id=\"textEncoded\" name=\"textEncoded\"/>\n        <in" +
                        "put type=\"hidden\" id=\"inlineattachments\" name=\"inlineattachments\" value=\"0\"/>\n " +
                        "   ");
            
            #line 93 "Knowledgebase/KnowledgebasePageActions.aspx"
        }
        
        #line default
        #line 99 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Builds the edit form the same way as the new-article form. It is stored in addkbfrm2,
        /// posts as multipart, and renders through __Renderaddkbfrm2. Unlike addkbfrm, it sets no
        /// inline width style.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdkbfrm2() {
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            this.addkbfrm2 = @__ctrl;
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.ID = "addkbfrm2";
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Method = "post";
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Enctype = "multipart/form-data";
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddkbfrm2));
            
            #line default
            #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
            return @__ctrl;
        }
        
        #line default
        
        #line 101 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Writes the edit form for the article whose id is the kbid request value. The form shows
        /// the current user's language, the title, creator and last-change rows, the text, the
        /// category, a file picker, the earlier uploads and hidden fields. It renders only for
        /// action=editkbarticle.
        /// </summary>
        private void @__Renderaddkbfrm2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        <table id=\"addarticletbl\">\n            ");
            
            #line 104 "Knowledgebase/KnowledgebasePageActions.aspx"
            // kbid must be an integer string. int.Parse throws on an absent or non-numeric value,
            // which aborts the render. The article from GetCachedArticle is used below without a
            // null check, so the id must name an article that the cache can return.
            LS.Models.Helpdesk.KBArticle article = LS.Controllers.Helpdesk.KBArticleController.GetCachedArticle(int.Parse(Request["kbid"]));
            
            #line default
            #line hidden
            @__w.Write("\n                <tr>\n                    <td><label>");
            
            #line 106 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The language label goes through LS.Strings.UCaseFirst. The other labels in this form
            // are written as LS.Tr.Do returns them.
            @__w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Language", LS.Tr.TranslationEncoding.UrlPath)));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td>");
            
            #line 107 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Shows the name of the current user's language. User.Current().Lang is cast to its
            // int key in the cached Languages dictionary, so a language with no entry there throws
            // KeyNotFoundException.
            @__w.Write(((Dictionary<int, LanguageModel>)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.Languages))[(int)LS.User.Current().Lang].Name);
            
            #line default
            #line hidden
            @__w.Write("</td>\n                </tr>\n                <tr>\n                    <td><label" +
                        " for=\"title\">");
            
            #line 109 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Title", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td><input name=\"name\" id=\"name\" type=\"text\" " +
                        "class=\"required\" value=\"");
            
            #line 110 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The input here is named name, while the new-article and ticket forms name their
            // title input title. The value is the article's GetNameTranslation, HTML-encoded into
            // the attribute.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(article.GetNameTranslation()));
            
            #line default
            #line hidden
            @__w.Write("\" style=\"width: 892px;\"/></td>\n                </tr>\n                ");
            
            #line 112 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The creator is looked up by article.CreatedBy. When GetCachedClient returns null,
            // the whole Created row is left out instead of being shown empty.
            LS.Models.Helpdesk.Client creator = LS.Controllers.Helpdesk.ClientController.GetCachedClient(article.CreatedBy);
            
            #line default
            #line hidden
            
            #line 113 "Knowledgebase/KnowledgebasePageActions.aspx"
            if (creator != null) { 
            
            #line default
            #line hidden
            @__w.Write("\n                    <tr>\n                        <td><label>");
            
            #line 115 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Created", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                        <td>\n                            ");
            
            #line 117 "Knowledgebase/KnowledgebasePageActions.aspx"
            // An empty name writes nothing, so only the bracketed date remains. Any other name is
            // HTML-encoded.
            @__w.Write(creator.Name == "" ? "" : System.Web.HttpUtility.HtmlEncode(creator.Name));
            
            #line default
            #line hidden
            @__w.Write("&nbsp;(");
            
            #line 117 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The date uses the current user's DateTimeFormat string, so the same article shows
            // its dates differently for different users.
            @__w.Write(article.Added.ToString(LS.User.Current().DateTimeFormat));
            
            #line default
            #line hidden
            @__w.Write(")\n                        </td>\n                    </tr>\n                ");
            
            #line 120 "Knowledgebase/KnowledgebasePageActions.aspx"
             } 
            
            #line default
            #line hidden
            
            #line 121 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The Last changed row appears only when both tests pass: Added and Altered differ,
            // and Altered is not the value that FixDbNull<DateTime> returns for null, which marks
            // an unset change date. For example, an article whose Added equals its Altered gets no
            // row.
            if (article.Added.CompareTo(article.Altered) != 0 && article.Altered != LS.Utils.FixDbNull<DateTime>(null)) {
            
            #line default
            #line hidden
            
            #line 122 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The editor is looked up by AlteredBy. A null result drops the Last changed row, even
            // when the dates qualify.
            LS.Models.Helpdesk.Client editor = LS.Controllers.Helpdesk.ClientController.GetCachedClient(article.AlteredBy);
            
            #line default
            #line hidden
            
            #line 123 "Knowledgebase/KnowledgebasePageActions.aspx"
                if (editor != null) { 
            
            #line default
            #line hidden
            @__w.Write("\n                        <tr>\n                            <td><label>");
            
            #line 125 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Last changed", LS.Tr.TranslationEncoding.UrlPath)));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                            <td>\n                                ");
            
            #line 127 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(editor.Name == "" ? "" : System.Web.HttpUtility.HtmlEncode(editor.Name));
            
            #line default
            #line hidden
            @__w.Write("&nbsp;(");
            
            #line 127 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(article.Altered.ToString(LS.User.Current().DateTimeFormat));
            
            #line default
            #line hidden
            @__w.Write(")\n                            </td>\n                        </tr>  \n                    ");
            
            #line 130 "Knowledgebase/KnowledgebasePageActions.aspx"
                 } 
                } 
            
            #line default
            #line hidden
            @__w.Write("\n                <tr>\n                    <td valign=\"top\"><label for=\"" +
                        "text\">");
            
            #line 132 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Text", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td><textarea id=\"text\" data-testid=\"input-tex" +
                        "t\" name=\"text\" cols=\"110\" rows=\"10\" data-encode=\"1\">");
            
            #line 133 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The message is HTML-encoded into the textarea, so the textarea's text is the
            // article's raw HTML. The editkbarticle script reads it with .text(), builds a
            // detached div from it and writes it back before createCLeditor runs.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(article.GetMessageTranslation()));
            
            #line default
            #line hidden
            @__w.Write("</textarea></td>\n                </tr>\n                <tr>\n             " +
                        "       <td><label for=\"category\">");
            
            #line 135 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Category", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td>\n                        <select id=\"cat" +
                        "egory\" data-testid=\"select-category\" name=\"category\">\n                         " +
                        "   ");
            
            #line 137 "Knowledgebase/KnowledgebasePageActions.aspx"
            // This is the same lock-and-filter loop as the new-article form: the cached category
            // object is held while options are written, and only categories mapped to true in the
            // session are listed.
            lock (LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.KbCategories))
            {
                foreach (KBCategory cat in LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories().Values) {
                    if ((this.Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(cat.KBCatergoryID) == true && (this.Session["kbcategories"] as Dictionary<int, bool>)[cat.KBCatergoryID] == true) {
                        @__w.Write("\n                                        <option value=\"");
                    
            #line 139 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(cat.KBCatergoryID));
                    
            #line default
            #line hidden
            @__w.Write("\" ");
            
            #line 139 "Knowledgebase/KnowledgebasePageActions.aspx"
                    // The article's current category is preselected by id. If the session filter
                    // hides that category, no option carries selected, and the browser shows the
                    // first listed category.
                    if (cat.KBCatergoryID == article.Category.KBCatergoryID) { 
            
            #line default
            #line hidden
            @__w.Write("selected=\"selected\"");
            
            #line 139 "Knowledgebase/KnowledgebasePageActions.aspx"
                    } 
            
            #line default
            #line hidden
            @__w.Write(">");
            
            #line 139 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(cat.GetNameTranslation()));
            
            #line default
            #line hidden
            @__w.Write("</option>\n                                ");
            
            #line 140 "Knowledgebase/KnowledgebasePageActions.aspx"
                    } 
                }
            
            #line default
            #line hidden
            
            #line 141 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n                        </select>\n                    </td>\n                <" +
                        "/tr>\n                <tr>\n                    <td valign=\"top\"><label for=\"" +
                        "kbfiles\">");
            
            #line 145 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Files", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                        <td><a id=\"ButtonBrowseOverlap\" title=" +
                        "\"");
            
            #line 146 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(".\" class=\"btn infoIcon\" style=\"margin-left: 0px; z-index: 2;\"><img alt=\"\" src=\"");
            
            #line 146 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
            #line 146 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Add attachment", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            // This file input carries class multi, which the new-article input lacks. Every script
            // still calls MultiFile on #kbfiles directly.
            @__w.Write("</a>\n                        <input type=\"file\" class=\"multi\" name=\"kbfiles\" id=\"k" +
                        "bfiles\" style=\"margin-left:5px; width:123px;\"/>\n                    </td>\n    " +
                        "            </tr>\n            </table>\n        <table style=\"margin-top: 5px;" +
                        "\">\n            <tbody>\n                <tr>\n                    <td valign" +
                        "=\"top\"><label >");
            
            #line 152 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Previously uploaded", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            // The #alreadyUploaded cell starts as a non-breaking space. The editkbarticle script
            // moves the existing-file divs into it from the hidden currentfiles list.
            @__w.Write(":</label></td>\n                    <td>&nbsp;</td>\n                </tr>\n  " +
                        "              <tr>\n                    <td valign=\"top\"  id=\"alreadyUploaded" +
                        "\">&nbsp;</td>\n                    <td>&nbsp;</td>\n                </tr>\n    " +
                        "        </tbody>\n        </table>\n        ");
            
            #line 157 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.General.GetCsrfHtml());
            
            #line default
            #line hidden
            @__w.Write("\n\n        ");
            
            #line 159 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Loads the article's attachment rows (file name, contentid and file uid) joined to
            // the file table. kbid is parsed again with int.Parse, with the same rule as above.
            System.Data.DataTable filesdt = LS.DB.ExecuteDataset("SELECT htblknowledgebaseattachments.filename, htblknowledgebaseattachments.contentid, htblfiles.uid FROM htblknowledgebaseattachments INNER JOIN htblfiles ON htblknowledgebaseattachments.fileid = htblfiles.fileid WHERE htblknowledgebaseattachments.kbid = @kbid", DB.NewDBParameter("@kbid", int.Parse(Request["kbid"])));
            
            #line default
            #line hidden
            
            #line 160 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The added show column starts as DBNull in every row. DBNull.ToString() is an empty
            // string, so a row counts as shown until the loop below sets it to "0".
            filesdt.Columns.Add("show", typeof(string));
            
            #line default
            #line hidden
            
            #line 161 "Knowledgebase/KnowledgebasePageActions.aspx"
            foreach (System.Data.DataRow row in filesdt.Rows) { 
            
            #line default
            #line hidden
            
            #line 162 "Knowledgebase/KnowledgebasePageActions.aspx"
                // Rows with an empty contentid are never hidden. Only a row with a content id can
                // match a reference in the article text.
                if (row["contentid"].ToString() != "") { 
            
            #line default
            #line hidden
            
            #line 163 "Knowledgebase/KnowledgebasePageActions.aspx"
                    // A contentid found anywhere in the main message hides the file. Otherwise
                    // each translation text is searched, and the first hit hides it. For example,
                    // contentid abc that appears only in one translation still gets show "0". This
                    // is a plain substring test, so any text containing the id matches.
                    if (article.Message.Contains(row["contentid"].ToString())) {
            
            #line default
            #line hidden
            
            #line 164 "Knowledgebase/KnowledgebasePageActions.aspx"
                        row["show"] = "0";
            
            #line default
            #line hidden
            
            #line 165 "Knowledgebase/KnowledgebasePageActions.aspx"
                    } else {
            
            #line default
            #line hidden
            
            #line 166 "Knowledgebase/KnowledgebasePageActions.aspx"
                        foreach (string text in article.MessageTranslations.Values) {
            
            #line default
            #line hidden
            
            #line 167 "Knowledgebase/KnowledgebasePageActions.aspx"
                            if (text.Contains(row["contentid"].ToString())) {
            
            #line default
            #line hidden
            
            #line 168 "Knowledgebase/KnowledgebasePageActions.aspx"
                                row["show"] = "0";
            
            #line default
            #line hidden
            
            #line 169 "Knowledgebase/KnowledgebasePageActions.aspx"
                                // break stops scanning translations after the first hit, since one
                                // match is enough to hide the row.
                                break;
            
            #line default
            #line hidden
            
            #line 170 "Knowledgebase/KnowledgebasePageActions.aspx"
                            } 
                        }
            
            #line default
            #line hidden
            
            #line 172 "Knowledgebase/KnowledgebasePageActions.aspx"
                    } 
            
            #line default
            #line hidden
            
            #line 173 "Knowledgebase/KnowledgebasePageActions.aspx"
                } 
            
            #line default
            #line hidden
            
            #line 175 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            
            #line 177 "Knowledgebase/KnowledgebasePageActions.aspx"
             // The currentfiles list is written only when at least one row is still shown, so an
             // article whose attachments are all referenced in its texts gets no currentfiles
             // element.
             if (filesdt.AsEnumerable().Where(x => x["show"].ToString() != "0").ToList().Count > 0) { 
            
            #line default
            #line hidden
            @__w.Write("\n            <ul id=\"currentfiles\" style=\"display: none;\">\n                ");
            
            #line 179 "Knowledgebase/KnowledgebasePageActions.aspx"
                 // Each visible row becomes a hidden li whose div carries data-contentid. The
                 // editkbarticle script moves some of these divs into #alreadyUploaded. Its x-link
                 // handler appends '|||' plus that contentid to filestodelete and removes the div.
                 foreach (System.Data.DataRow row in filesdt.Rows) {
            
            #line default
            #line hidden
            
            #line 180 "Knowledgebase/KnowledgebasePageActions.aspx"
                     if (row["show"].ToString() != "0") { 
            
            #line default
            #line hidden
            @__w.Write("\n                    <li>\n                        <div class=\"MultiFile-label Exis" +
                        "tingFile\" data-contentid=\"");
            
            #line 182 "Knowledgebase/KnowledgebasePageActions.aspx"
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(row["contentid"]));
            
            #line default
            #line hidden
            @__w.Write("\">\n                            <a href=\"#\">x</a>\n                            <spa" +
                        "n class=\"MultiFile-title\" title=\"File selected: ");
            
            #line 184 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // The file name is HTML-encoded twice in this entry: once in the title
                        // attribute and once as bold text. The script's cid check reads the span's
                        // inner HTML.
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(row["filename"]));
            
            #line default
            #line hidden
            @__w.Write("\">&nbsp;<img width=\"16\" height=\"16\" src=\"");
            
            #line 184 "Knowledgebase/KnowledgebasePageActions.aspx"
                        @__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/");
            
            #line 184 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // General.GetIcon is given the attachment's file name, and its result is
                        // appended to images/ under PathPrefix to form the icon path.
                        @__w.Write(General.GetIcon(row["filename"].ToString()));
            
            #line default
            #line hidden
            @__w.Write("\" alt=\"\"/><b>");
            
            #line 184 "Knowledgebase/KnowledgebasePageActions.aspx"
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(row["filename"]));
            
            #line default
            #line hidden
            @__w.Write("</b></span>\n                        </div>\n                    </li>  \n            " +
                        "    ");
            
            #line 187 "Knowledgebase/KnowledgebasePageActions.aspx"
                     } 
                    }
            
            #line default
            #line hidden
            @__w.Write("\n            </ul>\n        ");
            
            #line 189 "Knowledgebase/KnowledgebasePageActions.aspx"
             } 
            
            #line default
            #line hidden
            // textEncoded starts empty. The hidden field named catid is filled with the kbid
            // request value, HTML-encoded, not with a category id.
            @__w.Write("\n        <input type=\"hidden\" id=\"textEncoded\" name=\"textEncoded\" value=\"\"/>\n " +
                        "       <input type=\"hidden\" id=\"catid\" name=\"catid\" value=\"");
            
            #line 191 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(Request["kbid"]));
            
            #line default
            #line hidden
            // filestodelete starts empty here and only grows through the x-link handler in the
            // editkbarticle script, one '|||'-prefixed contentid per click.
            @__w.Write("\"/>\n        <input type=\"hidden\" id=\"filestodelete\" name=\"filestodelete\" val" +
                        "ue=\"\"/>\n        <input type=\"hidden\" id=\"inlineattachments\" name=\"inlineatta" +
                        "chments\" value=\"0\"/>\n    ");
            
            #line 193 "Knowledgebase/KnowledgebasePageActions.aspx"
        }
        
        #line default
        #line 197 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Builds the per-language text form in the same way. It is stored in
        /// altertextlanguagesfrm, posts as multipart and renders through
        /// __Renderaltertextlanguagesfrm.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlaltertextlanguagesfrm() {
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            this.altertextlanguagesfrm = @__ctrl;
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.ID = "altertextlanguagesfrm";
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Method = "post";
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Enctype = "multipart/form-data";
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaltertextlanguagesfrm));
            
            #line default
            #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
            return @__ctrl;
        }
        
        #line default
        
        #line 199 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Writes a language picker and one hidden table per enabled language, holding that
        /// language's title and text for the article named by the id request value, plus hidden id
        /// and type fields. It renders only for action=editkblang, whose script shows one table at
        /// a time.
        /// </summary>
        private void @__Renderaltertextlanguagesfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        ");
            
            #line 201 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The article id comes from the id request value here, not from kbid. int.Parse throws
            // when it is absent or not an integer.
            LS.Models.Helpdesk.KBArticle article = LS.Controllers.Helpdesk.KBArticleController.GetCachedArticle(int.Parse(Request["id"]));
            
            #line default
            #line hidden
            @__w.Write(" \n        <table style=\"margin-bottom: 7px; border-bottom: solid 2px #ccc;\">\n      " +
                        "      <tr>\n                <td><label>");
            
            #line 204 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Language", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                <td>\n                     <select id=\"languag" +
                        "es\">\n                        ");
            
            #line 206 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The picker lists every language whose Enabled flag is set, in the cached
            // dictionary's enumeration order. The script's change handler calls SetEditor with the
            // selected option's value.
            foreach (KeyValuePair<int, LanguageModel> lang in ((Dictionary<int, LanguageModel>)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.Languages))
                    .Where(x => x.Value.Enabled)) {
            
            #line default
            #line hidden
            @__w.Write("\n                            <option value=\"");
            
            #line 207 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("\">");
            
            #line 207 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Value.Name));
            
            #line default
            #line hidden
            @__w.Write("</option>\n                        ");
            
            #line 208 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n                    </select>\n                </td>\n            </tr>\n        " +
                        "</table>\n        ");
            
            #line 212 "Knowledgebase/KnowledgebasePageActions.aspx"
            var kbarticle = LS.DB.ExecuteDataset("SELECT 1 AS [language], name, message FROM htblknowledgebase WHERE kbid = @p1 UNION ALL SELECT [language], name, message FROM htblknowledgebaseLang WHERE kbid = @p1 ORDER BY [language] ASC", DB.NewDBParameter("@p1", Request["id"]))
                    .AsEnumerable()
                    .ToDictionary(row => row.Field<int>(0),
                                  row => new string[] { row.Field<string>(1), row.Field<string>(2) });
            
            #line default
            #line hidden
            
            #line 216 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The table loop uses the same enabled-language filter as the picker, so every option
            // value has a matching item table. For key 3 this writes table item3, title input
            // Text3 named lang3, textarea lang3x, and hidden field lang3xEncoded.
            foreach (KeyValuePair<int, LanguageModel> lang in ((Dictionary<int, LanguageModel>)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.Languages))
                    .Where(x => x.Value.Enabled)) {
            
            #line default
            #line hidden
            @__w.Write("\n            <table cellpadding=\"1\" cellspacing=\"1\" id=\"item");
            
            #line 217 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(lang.Key);
            
            #line default
            #line hidden
            // Every table starts hidden and carries class difflangtables. SetEditor hides all
            // tables with that class and then shows item{nr}.
            @__w.Write("\" style=\"display: none;\" class=\"difflangtables\">\n                <tr>\n          " +
                        "          <td valign=\"top\"><label for=\"lang");
            
            #line 219 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("\">");
            
            #line 219 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Title", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td>\n                        <input style=\"wid" +
                        "th: 892px;\" type=\"text\" id=\"Text");
            
            #line 221 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("\" name=\"lang");
            
            #line 221 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("\" value=\"");
            
            #line 221 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Each language's title and message come from the cached article's GetNameTranslation
            // and GetMessageTranslation, with the int key cast to LS.Enums.Language.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(article.GetNameTranslation((LS.Enums.Language)lang.Key)));
            
            #line default
            #line hidden
            @__w.Write("\"/>\n                    </td>\n                </tr>\n                <tr>" +
                        "\n                    <td valign=\"top\"><label>");
            
            #line 224 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Text", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            // The textarea carries class text. SetEditor uses that class to find the textarea
            // inside an existing editor and tear the editor down.
            @__w.Write(":</label></td>\n                    <td>\n                        <textarea row" +
                        "s=\"10\" cols=\"170\" style=\"resize: none;\" class=\"text\" id=\"lang");
            
            #line 226 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("x\" name=\"lang");
            
            #line 226 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("x\" data-encode=\"1\">");
            
            #line 226 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(article.GetMessageTranslation((LS.Enums.Language)lang.Key)));
            
            #line default
            #line hidden
            // Each language gets its own hidden lang{key}xEncoded field next to its textarea, so
            // one post carries every language's values together.
            @__w.Write("</textarea>\n                        <input type=\"hidden\" id=\"lang");
            
            #line 227 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("xEncoded\" name=\"lang");
            
            #line 227 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lang.Key));
            
            #line default
            #line hidden
            @__w.Write("xEncoded\"/>\n                    </td>\n                </tr>\n            </" +
                        "table>\n        ");
            
            #line 230 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            // The id and type request values are written back, HTML-encoded, into hidden fields so
            // the post carries them. Type goes out under the name type from an input whose id is
            // Hidden2.
            @__w.Write("\n        <input type=\"hidden\" id=\"id\" name=\"id\" value=\"");
            
            #line 231 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(Request["id"]));
            
            #line default
            #line hidden
            @__w.Write("\"/>\n        <input type=\"hidden\" id=\"Hidden2\" name=\"type\" value=\"");
            
            #line 232 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(Request["type"]));
            
            #line default
            #line hidden
            @__w.Write("\"/>\n    ");
            
            #line 233 "Knowledgebase/KnowledgebasePageActions.aspx"
        }
        
        #line default
        #line 248 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Builds the ticket-based form the same way. It is stored in addkbtickfrm, posts as
        /// multipart and renders through __Renderaddkbtickfrm.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControladdkbtickfrm() {
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            this.addkbtickfrm = @__ctrl;
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.ID = "addkbtickfrm";
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Method = "post";
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.Enctype = "multipart/form-data";
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddkbtickfrm));
            
            #line default
            #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
            return @__ctrl;
        }
        
        #line default
        
        #line 250 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Writes the new-article form prefilled from a ticket. The ticket's notes are joined into
        /// one HTML text, with inline cid image sources replaced by attachment URLs. The ticket's
        /// other attachments are listed, and the ids of the inline files go into filestodelete. It
        /// renders only for action=addknowledgebytick.
        /// </summary>
        private void @__Renderaddkbtickfrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n        <table id=\"addarticletbl\">\n            ");
            
            #line 253 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Loads the notes of the ticket named by the tick request value, oldest first by date,
            // each joined with the ticket subject. The raw request string is passed as the
            // parameter value.
            System.Data.DataTable notes = LS.DB.ExecuteDataset("SELECT htblnotes.noteid, htblnotes.note, htblticket.subject FROM htblnotes INNER JOIN htblticket ON htblticket.ticketid = htblnotes.ticketid WHERE htblnotes.ticketid = @p1 ORDER BY htblnotes.date ASC", DB.NewDBParameter("@p1", Request["tick"]));
            
            #line default
            #line hidden
            
            #line 254 "Knowledgebase/KnowledgebasePageActions.aspx"
            string text = "";
            
            #line default
            #line hidden
            
            #line 255 "Knowledgebase/KnowledgebasePageActions.aspx"
            // filesfromnotes collects file ids as strings. Both the exclusion test on the
            // attachment list and the filestodelete value read it.
            List<string> filesfromnotes = new List<string>();
            
            #line default
            #line hidden
            
            #line 256 "Knowledgebase/KnowledgebasePageActions.aspx"
            foreach (System.Data.DataRow dr in notes.Rows) {
                
            #line default
            #line hidden
            
            #line 257 "Knowledgebase/KnowledgebasePageActions.aspx"
                // A separator goes in front of every note after the first. With three notes, the
                // text becomes note1, break, note2, break, note3.
                if (text != "") {
            
            #line default
            #line hidden
            
            #line 258 "Knowledgebase/KnowledgebasePageActions.aspx"
                    text += "<br class=\"clear\"/><br/>";
            
            #line default
            #line hidden
            
            #line 259 "Knowledgebase/KnowledgebasePageActions.aspx"
                }
            
            #line default
            #line hidden
            
            #line 260 "Knowledgebase/KnowledgebasePageActions.aspx"
                string note = dr["note"].ToString();
                
            #line default
            #line hidden
            
            #line 261 "Knowledgebase/KnowledgebasePageActions.aspx"
                string newnote = "";
                
            #line default
            #line hidden
            
            #line 262 "Knowledgebase/KnowledgebasePageActions.aspx"
                // attachementuid is declared once per note, outside the cid loop, so within one
                // note it keeps its last value from one marker to the next. noteid is declared
                // inside the loop and is reset to empty for each marker.
                string attachementuid = "";
                
            #line default
            #line hidden
            
            #line 264 "Knowledgebase/KnowledgebasePageActions.aspx"
                // pos2 is where the next search starts and the start of the text not yet copied
                // into newnote. At 0, a note with no markers is copied whole after the loop.
                int pos2 = 0;
                
            #line default
            #line hidden
            
            #line 265 "Knowledgebase/KnowledgebasePageActions.aspx"
                int pos;
                
            #line default
            #line hidden
            
            #line 266 "Knowledgebase/KnowledgebasePageActions.aspx"
                // Each pass searches the rest of the note from pos2 for the next src="cid: marker.
                // pos2 always moves past the marker it just handled, so every marker is processed
                // once and the loop ends when none is left.
                while ((pos = note.Substring(pos2, note.Length - pos2).IndexOf("src=\"cid:")) > -1) {
                    
            #line default
            #line hidden
            
            #line 267 "Knowledgebase/KnowledgebasePageActions.aspx"
                     // IndexOf ran on a substring, so pos2 is added back to turn the result into
                     // an index within the whole note.
                     pos += pos2; 
            
            #line default
            #line hidden
            
            #line 268 "Knowledgebase/KnowledgebasePageActions.aspx"
                     // 9 is the length of src="cid:, so pos + 9 is the first character of the
                     // content id and secondpos is the closing quote. In <img src="cid:abc">, pos
                     // is 5, the id starts at 14 and the quote is 3 characters later, so secondpos
                     // is 17 and cid is abc.
                     int secondpos = note.Substring((pos + 9)).IndexOf("\"") + pos + 9; 
            
            #line default
            #line hidden
            
            #line 270 "Knowledgebase/KnowledgebasePageActions.aspx"
                         string noteid = "";
                        
            #line default
            #line hidden
            
            #line 271 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // When no closing quote follows, secondpos becomes pos + 8 and the cid
                        // Substring below throws inside this try. The catch swallows it, the
                        // prefix is still copied, and pos2 moves to pos + 9, just past the marker.
                        try { 
                            
            #line default
            #line hidden
            
            #line 272 "Knowledgebase/KnowledgebasePageActions.aspx"
                            string cid = note.Substring(pos + 9, secondpos - pos - 9);
            
            #line default
            #line hidden
            
            #line 273 "Knowledgebase/KnowledgebasePageActions.aspx"
                            // The file is matched on both the content id and the current note's
                            // id, so the same cid in another note of the ticket does not match
                            // here.
                            System.Data.DataTable file = LS.DB.ExecuteDataset("select htblfiles.uid, htblfiles.fileid, htblattachements.noteid from htblfiles inner join htblattachements on htblattachements.fileid = htblfiles.fileid where htblattachements.contentid = @p1 AND htblattachements.noteid = @p2",DB.NewDBParameter("@p1", cid),DB.NewDBParameter("@p2", dr["noteid"]));
            
            #line default
            #line hidden
            
            #line 274 "Knowledgebase/KnowledgebasePageActions.aspx"
                            // Only the first matching row is used. When no row matches, Rows[0]
                            // throws and the empty catch swallows it. noteid then stays empty,
                            // attachementuid keeps its earlier value, and no file id is recorded.
                            attachementuid = file.Rows[0]["uid"].ToString();
            
            #line default
            #line hidden
            
            #line 275 "Knowledgebase/KnowledgebasePageActions.aspx"
                            noteid = file.Rows[0]["noteid"].ToString();
            
            #line default
            #line hidden
            
            #line 276 "Knowledgebase/KnowledgebasePageActions.aspx"
                            // Ids of inline files are collected so they are left out of the
                            // attachment list below and written into filestodelete.
                            filesfromnotes.Add(file.Rows[0]["fileid"].ToString());
            
            #line default
            #line hidden
            
            #line 277 "Knowledgebase/KnowledgebasePageActions.aspx"
                        } catch {  }
            
            #line default
            #line hidden
            
            #line 278 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // The URL points at helpdesk/HelpdeskActions.aspx with
                        // action=getattachement, then the file uid and the note id appended as
                        // plain strings.
                        string attachementurl = LS.General.PathPrefix() + "helpdesk/HelpdeskActions.aspx?action=getattachement&fileuid=" + attachementuid + "&nid=" + noteid;
            
            #line default
            #line hidden
            
            #line 280 "Knowledgebase/KnowledgebasePageActions.aspx"
                        // pos + 5 keeps the text up to and including src=" (5 characters). The URL
                        // and a closing quote then replace cid:id". For <img src="cid:abc">, this
                        // keeps <img src=", appends the URL and a quote, and sets pos2 to 18. The
                        // tail > is added after the loop, giving <img src="URL">.
                        newnote += note.Substring(pos2, pos + 5 - pos2) + attachementurl + '"';
            
            #line default
            #line hidden
            
            #line 281 "Knowledgebase/KnowledgebasePageActions.aspx"
                        pos2 = secondpos + 1;
            
            #line default
            #line hidden
            
            #line 282 "Knowledgebase/KnowledgebasePageActions.aspx"
                        } 
            
            #line default
            #line hidden
            
            #line 283 "Knowledgebase/KnowledgebasePageActions.aspx"
                    // After the last marker, the rest of the note from pos2 is copied unchanged,
                    // and the rewritten note is appended to the combined text.
                    newnote += note.Substring(pos2, note.Length - pos2);
            
            #line default
            #line hidden
            
            #line 284 "Knowledgebase/KnowledgebasePageActions.aspx"
                    text += newnote;
            
            #line default
            #line hidden
            
            #line 285 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            
            #line 286 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Loads every attachment on any note of the ticket, with file id, uid, name, hash and
            // note id. Only the rows whose file id is not in filesfromnotes are listed.
            System.Data.DataTable extrafilesdt = LS.DB.ExecuteDataset("SELECT htblnotes.ticketid, htblfiles.fileid, htblfiles.uid, htblattachements.filename, htblfiles.bithash, htblattachements.noteid FROM  htblnotes INNER JOIN htblattachements ON htblnotes.noteid = htblattachements.noteid INNER JOIN htblfiles ON htblattachements.fileid = htblfiles.fileid WHERE     (htblnotes.ticketid = @tid)", DB.NewDBParameter("@tid", Request["tick"]));
            
            #line default
            #line hidden
            
            #line 287 "Knowledgebase/KnowledgebasePageActions.aspx"
            string removedfiles = "";
            
            #line default
            #line hidden
            
            #line 288 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Every inline file id is prefixed with |||, so ids 12 and 40 give |||12|||40, and no
            // inline files give an empty string. The client x-link handler appends further ids in
            // the same form.
            foreach (string removedfile in filesfromnotes) {
                
            #line default
            #line hidden
            
            #line 289 "Knowledgebase/KnowledgebasePageActions.aspx"
                removedfiles += "|||" + removedfile;
            
            #line default
            #line hidden
            
            #line 290 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n                <tr>\n                    <td><label for=\"title\">");
            
            #line 292 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Title", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td><input name=\"title\" id=\"title\" data" +
                        "-testid=\"input-title\" class=\"required\" type=\"text\" value=\"");
            
            #line 293 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The title defaults to the subject on the first note row. A ticket with no notes has
            // no row 0 and this index throws, so the form needs at least one note.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(notes.Rows[0]["subject"]));
            
            #line default
            #line hidden
            @__w.Write("\" style=\"width: 892px;\"/></td>\n                </tr>\n                <tr>" +
                        "\n                    <td valign=\"top\"><label for=\"text\">");
            
            #line 295 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Text", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td><textarea id=\"text\" data-testid=\"input" +
                        "-text\" name=\"text\" cols=\"110\" rows=\"10\" data-encode=\"1\">");
            
            #line 296 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The combined note HTML is encoded into the textarea, the same way the edit form
            // writes its message. The addknowledgebytick script then builds the editor on it.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(text));
            
            #line default
            #line hidden
            @__w.Write("</textarea></td>\n                </tr>\n                <tr>\n                " +
                        "    <td><label for=\"category\">");
            
            #line 298 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Category", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td>\n                        <select id=" +
                        "\"category\" data-testid=\"select-category\" name=\"category\">\n                  " +
                        "          ");
            
            #line 300 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The category list uses the same lock and session filter as the other two forms.
            lock (LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.KbCategories))
            {
                foreach (KBCategory cat in LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories().Values) {
                    if ((this.Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(cat.KBCatergoryID) == true && (this.Session["kbcategories"] as Dictionary<int, bool>)[cat.KBCatergoryID] == true) {
                        @__w.Write("\n                                        <option value=\"");
                    
            #line 302 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(cat.KBCatergoryID));
                    
            #line default
            #line hidden
            @__w.Write("\">");
            
            #line 302 "Knowledgebase/KnowledgebasePageActions.aspx"
                    // Option text here is cat.Name, and no option is preselected. The browser
                    // therefore shows the first category the user may use.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(cat.Name));
            
            #line default
            #line hidden
            @__w.Write("</option>\n                                ");
            
            #line 303 "Knowledgebase/KnowledgebasePageActions.aspx"
                    } 
                }
            
            #line default
            #line hidden
            
            #line 304 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n                        </select>\n                    </td>\n                <" +
                        "/tr>\n                <tr>\n                    <td valign=\"top\"><label for=\"" +
                        "kbfiles\">");
            
            #line 308 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Files", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                    <td>\n                            <a id=\"But" +
                        "tonBrowseOverlap\" title=\"");
            
            #line 310 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Drag & drop documents on the text area above to add multiple attachments at once", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(".\" class=\"btn infoIcon\" style=\"margin-left: 0px; z-index: 2;\"><img alt=\"\" src=\"");
            
            #line 310 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/icon-paperclip.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;");
            
            #line 310 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Add attachment", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            // The file input again carries class multi. The addknowledgebytick script's
            // ButtonBrowseOverlap handler clicks the element just before #kbfiles_list instead of
            // scanning MultiFile inputs.
            @__w.Write("</a>\n                            <input type=\"file\" class=\"multi\" name=\"kbfile" +
                        "s\" id=\"kbfiles\" style=\"width: 120px;\"/>\n                    </td>\n          " +
                        "      </tr>\n        </table>\n        <table style=\"margin-top: 5px;\">\n    " +
                        "        <tbody>\n            <tr>\n                <td valign=\"top\" style=\"p" +
                        "adding-top: 5px;\"><label>");
            
            #line 316 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.Tr.Do("Ticket attachments", LS.Tr.TranslationEncoding.UrlPath));
            
            #line default
            #line hidden
            @__w.Write(":</label></td>\n                <td>&nbsp;</td>\n            </tr>\n            <tr" +
                        ">\n                <td valign=\"top\" id=\"alreadyUploaded\">&nbsp;</td>\n    " +
                        "            <td>&nbsp;</td>\n            </tr>\n            </tbody>\n        " +
                        "</table>\n\n        <ul id=\"currentfiles\" style=\"display: none;\">\n            " +
                        "");
            
            #line 325 "Knowledgebase/KnowledgebasePageActions.aspx"
             // Ticket attachments that are not inline images become existing-file entries whose
             // data-name is the file id. A file that is inline in any note is left out everywhere.
             // A file attached to several notes appears once per attachment row.
             foreach (System.Data.DataRow row in extrafilesdt.Rows) {
                
            #line default
            #line hidden
            
            #line 326 "Knowledgebase/KnowledgebasePageActions.aspx"
                 // The test compares the row's fileid string against the collected strings, so
                 // both sides use ToString of the same column values.
                 if (filesfromnotes.IndexOf(row["fileid"].ToString()) == -1) { 
            
            #line default
            #line hidden
            @__w.Write("    \n                    <li><div class=\"MultiFile-label ExistingFile\" data-na" +
                        "me=\"");
            
            #line 327 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(row["fileid"]);
            
            #line default
            #line hidden
            @__w.Write("\">\n                        <a href=\"#\">x</a>\n                        <span " +
                        "class=\"MultiFile-title\" title=\"File selected: ");
            
            #line 329 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(row["filename"]));
            
            #line default
            #line hidden
            @__w.Write("\">\n                            <img src=\"");
            
            #line 330 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/");
            
            #line 330 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(General.GetIcon(row["filename"].ToString()));
            
            #line default
            #line hidden
            @__w.Write("\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\">\n                            <b>");
            
            #line 331 "Knowledgebase/KnowledgebasePageActions.aspx"
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(row["filename"]));
            
            #line default
            #line hidden
            @__w.Write("</b>\n                        </span>\n                    </div></li>  \n      " +
                        "          ");
            
            #line 334 "Knowledgebase/KnowledgebasePageActions.aspx"
                 }
            
            #line default
            #line hidden
            
            #line 335 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
            // The currentfiles list is always written in this form, even when empty. The script
            // moves every div it holds into #alreadyUploaded.
            @__w.Write("\n        </ul>\n\n        ");
            
            #line 338 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(LS.General.GetCsrfHtml());
            
            #line default
            #line hidden
            @__w.Write("\n        <input type=\"hidden\" id=\"textEncoded\" name=\"textEncoded\"/>\n       " +
                        " <input type=\"hidden\" id=\"inlineattachments\" name=\"inlineattachments\" value=\"0\"" +
                        "/>\n        <input type=\"hidden\" id=\"filestodelete\" name=\"filestodelete\" valu" +
                        "e=\"");
            
            #line 340 "Knowledgebase/KnowledgebasePageActions.aspx"
            // filestodelete starts with the inline file ids collected above. The x-link handler
            // appends the ids of listed files that the user removes.
            @__w.Write(removedfiles);
            
            #line default
            #line hidden
            @__w.Write("\"/>\n    ");
            
            #line 341 "Knowledgebase/KnowledgebasePageActions.aspx"
        }
        
        #line default
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Sets the page options, then creates the four forms and adds them as parsed children in
        /// this order: addkbfrm, addkbfrm2, altertextlanguagesfrm, addkbtickfrm. __Render__control1
        /// reaches them as Controls[0] to Controls[3], so adding, removing or reordering a form
        /// here changes which form each action renders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(knowledgebase_knowledgebasepageactions_aspx @__ctrl) {
            
            #line default
            #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Responses are encoded as UTF-8, which matters because the labels, article texts and
            // names come from data in any enabled language.
            @__ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
            // View state is off, so the forms post no view state. Event validation is off as well,
            // so posted select and input values are not checked against what was rendered.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
            // InitializeCulture is called before any form is created, ahead of the render code
            // that formats dates and labels.
            this.InitializeCulture();
            
            #line default
            #line 64 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
            
            #line default
            #line 64 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Each build call runs before its AddParsedSubObject, so the page field for the form
            // is set by the time the form joins the page's controls.
            @__ctrl1 = this.@__BuildControladdkbfrm();
            
            #line default
            #line 64 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
            #line default
            #line 99 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            
            #line default
            #line 99 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl2 = this.@__BuildControladdkbfrm2();
            
            #line default
            #line 99 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
            #line default
            #line 197 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3;
            
            #line default
            #line 197 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl3 = this.@__BuildControlaltertextlanguagesfrm();
            
            #line default
            #line 197 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
            #line default
            #line 248 "Knowledgebase/KnowledgebasePageActions.aspx"
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl4;
            
            #line default
            #line 248 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__ctrl4 = this.@__BuildControladdkbtickfrm();
            
            #line default
            #line 248 "Knowledgebase/KnowledgebasePageActions.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
            #line 341 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The page's own render delegate replaces default child rendering. None of the four
            // forms is written unless __Render__control1 renders it explicitly.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            
            #line default
            #line 341 "Knowledgebase/KnowledgebasePageActions.aspx"
        }

        /// <summary>
        /// Chooses what to write from the action request value, and only on non-postback requests.
        /// Each form branch writes its style and script, renders exactly one form by index, and
        /// returns. On a postback, or with an unknown or absent action, the body stays empty apart
        /// from headers.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line default
            #line 343 "Knowledgebase/KnowledgebasePageActions.aspx"
            
            // Buffered output, no-cache and an already-expired Expires value stop browsers and
            // proxies from reusing these fragments, which vary by user, session rights and request
            // values.
            Response.BufferOutput = true;
            Response.CacheControl = "no-cache";
            Response.Expires = -1;

            // action=addknowledge writes the new-article style and script, then Controls[0], the
            // addkbfrm form.
            if (Request["action"] == "addknowledge" && !IsPostBack) {
            
            #line default
            #line hidden
            // The script sets the editor height to window height minus 230, capped at 500. A 900px
            // window gives 500, and a 600px window gives 370. It then makes #kbfiles a MultiFile
            // input, hides its inputs, and lets the paperclip link click the file inputs whose id
            // names no template or inline attachment.
            @__w.Write("\n    <style type=\"text/css\">\n" +
                        "        .cleditorPopup \n" +
                        "        {\n" +
                        "            z-index: 101;   \n" +
                        "        }\n" +
                        "        #addkbfrm .MultiFile-title \n" +
                        "        {\n" +
                        "            float: left;\n" +
                        "            height: 16px;\n" +
                        "        }\n" +
                        "        #addkbfrm .MultiFile-remove \n" +
                        "        {\n" +
                        "            color: #0084B4;\n" +
                        "            float: left;\n" +
                        "            margin-top: 6px;\n" +
                        "        }\n" +
                        "        #addkbfrm .MultiFile-remove:hover\n" +
                        "        {\n" +
                        "            color: #FF6600;\n" +
                        "        }\n" +
                        "        #kbfiles_wrap_list \n" +
                        "        {\n" +
                        "            margin-top: 5px;\n" +
                        "        }\n" +
                        "        .MultiFile-label {\n" +
                        "            float: left;\n" +
                        "            margin-top: 10px; \n" +
                        "        }\n" +
                        "       \n" +
                        "        .MultiFile-label a\n" +
                        "        {\n" +
                        "            margin-top: 4px;\n" +
                        "        }\n" +
                        "        @media screen and (-webkit-min-device-pixel-ratio:0)\n" +
                        "        { \n" +
                        "            #addkbfrm .MultiFile-label {\n" +
                        "                margin-top: 30px; \n" +
                        "            }\n" +
                        "        }\n" +
                        "        .MultiFile-label span {\n" +
                        "            padding: 4px 5px 5px 4px;\n" +
                        "        }\n" +
                        "      \n" +
                        "        .ui-dialog-titlebar\n" +
                        "        {\n" +
                        "            z-index: 90\n" +
                        "        }\n" +
                        "        #kbfiles.hiddeinputs input {\n" +
                        "            display: none;\n" +
                        "        }\n" +
                        "    </style>\n" +
                        "    <script type=\"text/javascript\">\n" +
                        "        $(document).ready(function () {\n" +
                        "            var editorHeight = parseInt($(window).height()) - 230;\n" +
                        "            if (editorHeight > 500) editorHeight = 500;\n" +
                        "            if ($(\"#text\").length != 0) createCLeditor('text', 'kbfiles_wrap_list', 'inlineattachments', 890, editorHeight);\n" +
                        "            $('#kbfiles').MultiFile();\n" +
                        "\n" +
                        "            $(\".infoIcon\").tooltip();\n" +
                        "\n" +
                        "            $('#dropzonetext').css('z-index', '1');\n" +
                        "        });\n" +
                        "\n" +
                        "        $(document).off('click', '#ButtonBrowseOverlap');\n" +
                        "        $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n" +
                        "            e.preventDefault();\n" +
                        "            $(this).parent().find('.MultiFile-wrap input').each(function () {\n" +
                        "                if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');\n" +
                        "            });\n" +
                        "        });\n" +
                        "        $('#kbfiles').addClass('hiddeinputs');\n" +
                        "    </script>\n" +
                        "    ");
            
            #line 393 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Controls[0] is addkbfrm because it was added first in __BuildControlTree. Rendering
            // it runs __Renderaddkbfrm into this same writer, right after the script.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\n");
            
            #line 394 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Returning here stops the later branches from running for this request.
            return; }
            
            #line default
            #line hidden
            
            #line 396 "Knowledgebase/KnowledgebasePageActions.aspx"
             // action=editkbarticle writes the edit-form style and script, then Controls[1], the
             // addkbfrm2 form.
             if (Request["action"] == "editkbarticle" && !IsPostBack) {
            
            #line default
            #line hidden
            @__w.Write("\n    <style type=\"text/css\">\n" +
                        "        #addkbfrm2 .MultiFile-title \n" +
                        "        {\n" +
                        "            float: left;\n" +
                        "            height: 16px;\n" +
                        "        }\n" +
                        "        #addkbfrm2 .MultiFile-remove \n" +
                        "        {\n" +
                        "            color: #0084B4;\n" +
                        "            float: left;\n" +
                        "            margin-top: 8px;\n" +
                        "        }\n" +
                        "        .cleditorPopup \n" +
                        "        {\n" +
                        "            z-index: 101;   \n" +
                        "        }\n" +
                        "        .MultiFile-title \n" +
                        "        {\n" +
                        "            float: left;  \n" +
                        "        }\n" +
                        "        #addkbfrm2 .MultiFile-remove, #addkbfrm2 .ExistingFile a\n" +
                        "        {\n" +
                        "            color: #0084B4;\n" +
                        "        }\n" +
                        "        #addkbfrm2 .MultiFile-remove:hover, #addkbfrm2 .ExistingFile a:hover\n" +
                        "        {\n" +
                        "            color: #FF6600;\n" +
                        "        }\n" +
                        "        #kbfiles_wrap_list \n" +
                        "        {\n" +
                        "            margin-top: 5px;\n" +
                        "        }\n" +
                        "        .MultiFile-label {\n" +
                        "            float: left;\n" +
                        "            margin-top: 10px; \n" +
                        "        }\n" +
                        "        .MultiFile-label a\n" +
                        "        {\n" +
                        "            margin-top: 4px;\n" +
                        "        }\n" +
                        "        @media screen and (-webkit-min-device-pixel-ratio:0)\n" +
                        "        { \n" +
                        "            #addkbfrm2 .MultiFile-label {\n" +
                        "                margin-top: 30px; \n" +
                        "            }\n" +
                        "        }\n" +
                        "\n" +
                        "        .MultiFile-label span {\n" +
                        "            padding: 4px 5px 5px 4px;\n" +
                        "        }\n" +
                        "        #kbfiles.hiddeinputs input {\n" +
                        "            display: none;\n" +
                        "        }\n" +
                        "    </style>\n" +
                        "    <script type=\"text/javascript\">\n" +
                        "        $(document).ready(function () {\n" +
                        "\n" +
                        "            var areatext = $('<div/>', { html: $('#text').text() });\n" +
                        "            $('#currentfiles li').each(function () {\n" +
                        "                if (areatext.html().indexOf('src=\"cid:");
            
            #line 429 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The kbid value is written into the script, so each listed file is checked against
            // src="cid:{kbid}_{span html}" in the text. With kbid 42 and a file shown as a.png,
            // the script looks for src="cid:42_a.png". Files not found this way have their div
            // moved into #alreadyUploaded.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(Request["kbid"]));
            
            #line default
            #line hidden
            // The text is written back with .text() before createCLeditor runs. This editor's
            // height is window height minus 420, with no cap, unlike the other forms.
            @__w.Write("_' + $(this).find('span').html()) == -1) $('#alreadyUploaded').append($(this).find('div'));\n" +
                        "            });\n" +
                        "\n" +
                        "            $('#text').text(areatext.html());\n" +
                        "\n" +
                        "            if ($(\"#text\").length != 0) createCLeditor('text', 'kbfiles_wrap_list', 'inlineattachments', 890, parseInt($(window).height()) - 420);\n" +
                        "\n" +
                        "            $('#kbfiles').MultiFile();\n" +
                        "\n" +
                        "            $(\".infoIcon\").tooltip();\n" +
                        "\n" +
                        "            $('#dropzonetext').css('z-index', '1');\n" +
                        "        });\n" +
                        "\n" +
                        "        $(document).on('click', '.ExistingFile a', function (e) {\n" +
                        "            e.preventDefault();\n" +
                        "            $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-contentid'));\n" +
                        "            $(this).parent().remove();\n" +
                        "        });\n" +
                        "\n" +
                        "        $(document).off('click', '#ButtonBrowseOverlap');\n" +
                        "        $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n" +
                        "            e.preventDefault();\n" +
                        "            $(this).parent().find('.MultiFile-wrap input').each(function () {\n" +
                        "                if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');\n" +
                        "            });\n" +
                        "        });\n" +
                        "        $('#kbfiles').addClass('hiddeinputs');\n" +
                        "    </script>\n" +
                        "    ");
            
            #line 470 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Controls[1] is addkbfrm2, the second form added in __BuildControlTree.
            parameterContainer.Controls[1].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\n");
            
            #line 471 "Knowledgebase/KnowledgebasePageActions.aspx"
            return; }
            
            #line default
            #line hidden
            
            #line 473 "Knowledgebase/KnowledgebasePageActions.aspx"
             // action=editkblang writes a script that fills empty translations from language 1 and
             // switches editors per language, then Controls[2], the altertextlanguagesfrm form.
             // Here the postback test is written first, which gives the same result as the other
             // branches.
             if (!IsPostBack && Request["action"] == "editkblang") { 
            
            #line default
            #line hidden
            // Before any editor is set up, each img in every language textarea whose src starts
            // with cid: is rewritten to kbfiles/ plus the rest of the src. For example, cid:abc
            // becomes kbfiles/abc.
            @__w.Write("\n    <script type=\"text/javascript\">\n" +
                        "        $(document).ready(function () {\n" +
                        "            $('.difflangtables textarea').each(function () {\n" +
                        "                var areatext = $('<div/>', { html: $(this).text() });\n" +
                        "                areatext.find('img').each(function () {\n" +
                        "                    if ($(this).attr('src') != undefined && $(this).attr('src').length >= 4 &&  $(this).attr('src').substring(0, 4) == 'cid:') $(this).attr('src', 'kbfiles/' + $(this).attr('src').substring(4));\n" +
                        "                });\n" +
                        "                $(this).text(areatext.html());\n" +
                        "            });\n" +
                        "            ");
            
            #line 481 "Knowledgebase/KnowledgebasePageActions.aspx"
            // One copy-from-base snippet is written per enabled language, using the same Enabled
            // filter as the form's tables.
            foreach (KeyValuePair<int, LS.Models.LanguageModel> lang in ((Dictionary<int, LS.Models.LanguageModel>)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.Languages)).Where(x =>x.Value.Enabled)) { 
            
            #line default
            #line hidden
            
            #line 482 "Knowledgebase/KnowledgebasePageActions.aspx"
                // Language key 1 is the base, and its item1 table supplies the defaults. For every
                // other language, an empty title input or empty textarea takes the value from the
                // row at the same position in item1, so an untranslated language opens with the
                // base text.
                if (lang.Key != 1) { 
            
            #line default
            #line hidden
            @__w.Write("\n                    $('#item");
            
            #line 483 "Knowledgebase/KnowledgebasePageActions.aspx"
            @__w.Write(lang.Key);
            
            #line default
            #line hidden
            @__w.Write(" tr').each(function() {\n" +
                        "                        var index = $(this).index();\n" +
                        "                        if ($(this).find('input').length != 0) {\n" +
                        "                            if ($(this).find('input').val() == '') {\n" +
                        "                                $(this).find('input').val($('#item1 tr:nth-child(' + (index + 1) + ') input').val());\n" +
                        "                            }\n" +
                        "                        }\n" +
                        "                        else if ($(this).find('textarea').length != 0) {\n" +
                        "                            if ($(this).find('textarea').html() == '') {\n" +
                        "                                $(this).find('textarea').text($('#item1 tr:nth-child(' + (index + 1) + ') textarea').text());\n" +
                        "                            }\n" +
                        "                        }\n" +
                        "                    });\n" +
                        "                ");
            
            #line 495 "Knowledgebase/KnowledgebasePageActions.aspx"
                 } } 
            
            #line default
            #line hidden
            // SetEditor hides every language table and removes any existing editor. It then
            // attaches a new editor to lang{nr}x, at window height minus 280 capped at 500, adds a
            // drop zone that inserts dropped images, and shows item{nr}. It starts with 1 and runs
            // again on each #languages change.
            @__w.Write("\n            SetEditor(1);\n" +
                        "        });\n" +
                        "\n" +
                        "        function SetEditor(nr) {\n" +
                        "            $('#altertextlanguagesfrm .difflangtables').hide();\n" +
                        "            if ($('#altertextlanguagesfrm .cleditorMain').length != 0) {\n" +
                        "                var editor = $('#altertextlanguagesfrm .cleditorMain').find('textarea.text').cleditor()[0];\n" +
                        "                editor.$area.insertBefore(editor.$main);\n" +
                        "                editor.$area.removeData(\"cleditor\");\n" +
                        "                editor.$main.remove();\n" +
                        "            }\n" +
                        "            var editorHeight = parseInt($(window).height()) - 280;\n" +
                        "            if (editorHeight > 500) editorHeight = 500;\n" +
                        "            $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor(cleditorOptions(890, editorHeight));\n" +
                        "            $('#altertextlanguagesfrm .cleditorMain').css('position', 'relative').append('<div id=\"dropzone\" style=\"position: absolute; left: 0px; top: 25px; width: 875px; height: ' + (editorHeight - 5) + 'px; z-index: 3;\"></div>');\n" +
                        "            $('#altertextlanguagesfrm .cleditorMain iframe').css({ 'z-index': '2', 'position': 'absolute' });\n" +
                        "            $('#altertextlanguagesfrm .cleditorMain').attr('id', 'dropeditor');\n" +
                        "            $(document).off('click', '#altertextlanguagesfrm #dropzone');\n" +
                        "            $(document).on('click', '#altertextlanguagesfrm #dropzone', function (e) {\n" +
                        "                $('#lang' + nr + 'x').cleditor()[0].focus();\n" +
                        "                $(this).css('z-index', '1');\n" +
                        "            });\n" +
                        "            $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].blurred(function () { $('#altertextlanguagesfrm #dropzone').css('z-index', '3'); });\n" +
                        "            DragUpload('dropeditor', function (e, file) {\n" +
                        "                if (file.type.indexOf('image') > -1) {\n" +
                        "                    $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].execCommand('inserthtml', '<span><img style=\"max-width: 950px;\" src=\"' + this.result + '\" alt=\"' + file.name + '\"/></span>');\n" +
                        "                    $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].updateFrame();\n" +
                        "                    $('#altertextlanguagesfrm #lang' + nr + 'x').cleditor()[0].focus();\n" +
                        "                }\n" +
                        "            });\n" +
                        "            $('#altertextlanguagesfrm #dropeditor textarea').css({ 'position': 'absolute', 'z-index': '2' });\n" +
                        "            $('#altertextlanguagesfrm #dropeditor').resizable({ handles: 's', resize: function () { $('#altertextlanguagesfrm #dropeditor iframe, #altertextlanguagesfrm #dropeditor #dropzone, #altertextlanguagesfrm #dropeditor textarea').css('height', $('#altertextlanguagesfrm #dropeditor').height() - 27 + 'px'); } });\n" +
                        "\n" +
                        "            $('#item' + nr).show();\n" +
                        "        }\n" +
                        "\n" +
                        "        $(document).off('change', '#languages');\n" +
                        "        $(document).on('change', '#languages', function () {\n" +
                        "            SetEditor($(this).val());\n" +
                        "        });\n" +
                        "    </script>\n" +
                        "\n" +
                        "    ");
            
            #line 537 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Controls[2] is altertextlanguagesfrm, the third form added in __BuildControlTree.
            parameterContainer.Controls[2].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write(" \n");
            
            #line 538 "Knowledgebase/KnowledgebasePageActions.aspx"
            return; }
            
            #line default
            #line hidden
            
            #line 540 "Knowledgebase/KnowledgebasePageActions.aspx"
             // action=addknowledgebytick writes a script that sets the editor height to window
             // height minus 300, capped at 420, and moves every existing-file div into
             // #alreadyUploaded. Its x links append data-name to filestodelete. Controls[3], the
             // addkbtickfrm form, follows.
             if (Request["action"] == "addknowledgebytick" && !IsPostBack) {
            
            #line default
            #line hidden
            @__w.Write("\n    <style type=\"text/css\">\n" +
                        "        .cleditorPopup \n" +
                        "        {\n" +
                        "            z-index: 101;\n" +
                        "        }\n" +
                        "        #addkbtickfrm .MultiFile-remove, #addkbfrm2 .ExistingFile a\n" +
                        "        {\n" +
                        "            color: #0084B4;\n" +
                        "        }\n" +
                        "        #addkbtickfrm .MultiFile-remove:hover, #addkbfrm2 .ExistingFile a:hover\n" +
                        "        {\n" +
                        "            color: #FF6600;\n" +
                        "        }\n" +
                        "        #kbfiles_wrap_list \n" +
                        "        {\n" +
                        "            margin-top: 5px;\n" +
                        "        }\n" +
                        "        .MultiFile-label {\n" +
                        "            float: left;\n" +
                        "            margin-top: 10px;\n" +
                        "        }\n" +
                        "        .MultiFile-label a\n" +
                        "        {\n" +
                        "            margin-top: 4px;\n" +
                        "        }\n" +
                        "        \n" +
                        "        @media screen and (-webkit-min-device-pixel-ratio:0)\n" +
                        "        { \n" +
                        "           #addkbtickfrm .MultiFile-label {\n" +
                        "                margin-top: 30px; \n" +
                        "            }\n" +
                        "        }\n" +
                        "        .MultiFile-label span {\n" +
                        "            padding: 4px 5px 5px 4px;\n" +
                        "        }\n" +
                        "        #kbfiles.hiddeinputs input {\n" +
                        "            display: none;\n" +
                        "        }\n" +
                        "    </style>\n" +
                        "    <script type=\"text/javascript\">\n" +
                        "        $(document).ready(function () {\n" +
                        "            var editorHeight = parseInt($(window).height()) - 300;\n" +
                        "            if (editorHeight > 420) editorHeight = 420;\n" +
                        "            if ($(\"#text\").length != 0) createCLeditor('text', 'kbfiles_wrap_list', 'inlineattachments', 890, editorHeight);\n" +
                        "\n" +
                        "            $('#kbfiles').MultiFile();\n" +
                        "\n" +
                        "            $('#currentfiles li').each(function () {\n" +
                        "                $('#alreadyUploaded').append($(this).find('div'));\n" +
                        "            });\n" +
                        "            $(\".infoIcon\").tooltip();\n" +
                        "\n" +
                        "            $('#dropzonetext').css('z-index', '1');\n" +
                        "        });\n" +
                        "\n" +
                        "        $(document).off('click', '#ButtonBrowseOverlap');\n" +
                        "        $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n" +
                        "            e.preventDefault();\n" +
                        "            $('#kbfiles_list').prev().trigger('click');\n" +
                        "        });\n" +
                        "        $('#kbfiles').addClass('hiddeinputs');\n" +
                        "\n" +
                        "        $(document).on('click', '.ExistingFile a', function (e) {\n" +
                        "            e.preventDefault();\n" +
                        "            $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-name'));\n" +
                        "            $(this).parent().remove();\n" +
                        "        });\n" +
                        "    </script>\n" +
                        "    ");
            
            #line 598 "Knowledgebase/KnowledgebasePageActions.aspx"
            // Controls[3] is addkbtickfrm, the last form added in __BuildControlTree.
            parameterContainer.Controls[3].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\n");
            
            #line 599 "Knowledgebase/KnowledgebasePageActions.aspx"
            return; }
            
            #line default
            #line hidden
            
            #line 602 "Knowledgebase/KnowledgebasePageActions.aspx"
            // action=kbmenuli writes the knowledgebase navigation entry instead of a form, so none
            // of the four forms renders for it.
            if (Request["action"] == "kbmenuli" && !IsPostBack) {
                
            #line default
            #line hidden
            
            #line 603 "Knowledgebase/KnowledgebasePageActions.aspx"
                 // Helpdesk settings come from the first row of the hdsetup table in Application
                 // state. That table must exist with at least one row and boolean kbenabled and
                 // kbagentonly columns, or the index or the casts throw.
                 DataRow hdsetupRow = ((DataTable)Application["hdsetup"]).Rows[0]; 
            
            #line default
            #line hidden
            
            #line 604 "Knowledgebase/KnowledgebasePageActions.aspx"
                // && binds tighter than ||, so hasPermission is false when the knowledgebase is
                // disabled, or when it is agent-only and the user is not an agent, and true
                // otherwise. Enabled, agent-only and a non-agent user gives false. Enabled and not
                // agent-only gives true for everyone.
                bool hasPermission = ((bool)hdsetupRow["kbenabled"] == false || (bool)hdsetupRow["kbagentonly"] == true && LS.User.Current().IsAgent() == false) ? false : true;
            
            #line default
            #line hidden
            @__w.Write("\n\n<script type=\"text/javascript\">\n    $(document).ready(function() {\n        ");
            
            #line 607 "Knowledgebase/KnowledgebasePageActions.aspx"
            // The menu item is shown to users with the KnowledgebaseConfiguration role even when
            // hasPermission is false, so they can still reach the options pages.
            if (!hasPermission && !LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration)) { 
            
            #line default
            #line hidden
            @__w.Write("\n            $('#kbmenuli').hide();\n        ");
            
            #line 609 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            else { 
            
            #line default
            #line hidden
            @__w.Write("\n            $('#kbmenuli').show();\n        ");
            
            #line 611 "Knowledgebase/KnowledgebasePageActions.aspx"
            } 
            
            #line default
            #line hidden
            @__w.Write("\n});\n</script>\n    ");
            
            #line 613 "Knowledgebase/KnowledgebasePageActions.aspx"
            // With permission the link targets the knowledgebase root, and without it
            // KnowledgebaseOptions/. The control object goes through HtmlTextWriter.Write(object),
            // which writes its ToString.
            __w.Write(new LS.CustomControls.NavBar.NavBarLinkControl("knowledgebase-sm.png", LS.Tr.Do("Knowledgebase"), General.PathPrefix() + "Knowledgebase/" + (hasPermission ? "" : "KnowledgebaseOptions/"), false, false));
            
            #line default
            #line hidden
            @__w.Write("\n    ");
            
            #line 614 "Knowledgebase/KnowledgebasePageActions.aspx"
             // The menu box is written when the user has permission and the session map holds at
             // least one category entry of either value, or when the user has the configuration
             // role. Count includes entries mapped to false.
             if ((hasPermission && (this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0) || LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration)) {
                
            #line default
            #line hidden
            
            #line 615 "Knowledgebase/KnowledgebasePageActions.aspx"
                // The cached category object stays locked while the menu box is built, because
                // both the category frame's row count and the flyout list enumerate
                // GetClonedCachedKbCategories.
                lock (LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.KbCategories)) {
            
            #line default
            #line hidden
            
            #line 616 "Knowledgebase/KnowledgebasePageActions.aspx"
                     // The frames go in this order: search, article links, category flyout,
                     // configuration links. Each SpecialRequirements value is a boolean computed
                     // here from permission, session categories and role.
                     __w.Write(new LS.CustomControls.NavBar.NavBarMenuBoxControl() {
                    MinimumListHeight = 270,
                    Frames = new List<LS.CustomControls.NavBar.NavBarFrameControl>() {
                        new LS.CustomControls.NavBar.NavBarFrameControl() {
                            // English users get the label exactly as LS.Tr.Do returns it. For
                            // other languages the label is lowercased and then passed through
                            // LS.Strings.UCaseFirst. The same rule applies to every frame and link
                            // label below that checks the language.
                            Text = LS.User.Current().Lang == LS.Enums.Language.English ? LS.Tr.Do("Knowledgebase Search") : LS.Strings.UCaseFirst(LS.Tr.Do("Knowledgebase Search").ToLowerInvariant()),
                            SearchId = "kbsearchinmenu",
                            SearchLabelId = "kbsearchinmenuerr",
                            SpecialRequirements = (hasPermission && (this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0)
                        },
                        new LS.CustomControls.NavBar.NavBarFrameControl() {
                            Text = LS.Tr.Do("Knowledgebase"),
                            SpecialRequirements = (hasPermission && (LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration) || ((this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0 || (LS.User.Current().IsAgent() && (this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0 && (this.Session["kbcategories"] as Dictionary<int, bool>).ContainsValue(true))))),
                            Links = new List<LS.CustomControls.NavBar.NavBarFrameLinkControl>() {
                                new LS.CustomControls.NavBar.NavBarFrameLinkControl {
                                    Text = LS.Tr.Do("Knowledgebase"),
                                    Link = LS.General.PathPrefix() + "Knowledgebase/Default.aspx",
                                    Image = "cards-stack.png",
                                    SpecialRequirements = (hasPermission && (this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0 || LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration))
                                },
                                new LS.CustomControls.NavBar.NavBarFrameLinkControl {
                                    Text = LS.User.Current().Lang == LS.Enums.Language.English ? LS.Tr.Do("New Article") : LS.Strings.UCaseFirst(LS.Tr.Do("New Article").ToLowerInvariant()),
                                    Link = LS.General.PathPrefix() + "Knowledgebase/Default.aspx?new=1",
                                    Image = "card--plus.png",
                                    SpecialRequirements = LS.User.Current().IsInRole(Permission.KnowledgebaseConfiguration) || LS.User.Current().IsAgent()&hasPermission && (this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0 && (this.Session["kbcategories"] as Dictionary<int, bool>).ContainsValue(true) && LS.User.Current().IsInRole(Permission.HelpdeskKnowledgebase)
                                }
                            }
                        },
                        new LS.CustomControls.NavBar.NavBarFrameControl() {
                            Text = LS.User.Current().Lang == LS.Enums.Language.English ? LS.Tr.Do("Article Categories") : LS.Strings.UCaseFirst(LS.Tr.Do("Article Categories").ToLowerInvariant()),
                            FlyoutId = "kbCategoriesMenu",
                            AmountOfRowsInReport = LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories().Count,
                            SpecialRequirements = (hasPermission && (this.Session["kbcategories"] as Dictionary<int, bool>).Count > 0)
                        },
                        new LS.CustomControls.NavBar.NavBarFrameControl(){
                            Text = LS.User.Current().Lang == LS.Enums.Language.English ? LS.Tr.Do("Knowledgebase Configuration") : LS.Strings.UCaseFirst(LS.Tr.Do("Knowledgebase Configuration").ToLowerInvariant()),
                            Permission = LS.Enums.Permission.KnowledgebaseConfiguration,
                            Links = new List<LS.CustomControls.NavBar.NavBarFrameLinkControl>(){
                                new LS.CustomControls.NavBar.NavBarFrameLinkControl(){
                                    // These configuration links set no SpecialRequirements. Their
                                    // frame sets Permission to KnowledgebaseConfiguration instead.
                                    Text = LS.User.Current().Lang == LS.Enums.Language.English ? LS.Tr.Do("Knowledgebase Options") : LS.Strings.UCaseFirst(LS.Tr.Do("Knowledgebase Options").ToLowerInvariant()),
                                    Link = LS.General.PathPrefix() + "Knowledgebase/KnowledgebaseOptions",
                                    Image = "cards--pencil.png"
                                },
                                new LS.CustomControls.NavBar.NavBarFrameLinkControl(){
                                    Text = LS.User.Current().Lang == LS.Enums.Language.English ? LS.Tr.Do("Import Articles") : LS.Strings.UCaseFirst(LS.Tr.Do("Import Articles").ToLowerInvariant()),
                                    Link = LS.General.PathPrefix() + "Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx",
                                    Image = "card-import.png"
                                }
                            }
                        }
                    },
                    FlyoutLists = new Dictionary<string, List<LS.CustomControls.NavBar.NavBarFrameLinkControl>>() {
                        {
                            "kbCategoriesMenu",
                            LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories().Values.Select(category => {
                                // A category without UserAccess is listed only for an agent whose
                                // session map contains its id, whether that id maps to true or to
                                // false. Otherwise the selector returns null, and that null stays
                                // in the list in the category's position.
                                if(!category.UserAccess) {
                                    if(LS.User.Current().IsAgent() == false || (this.Session["kbcategories"] as Dictionary<int, bool>).ContainsKey(category.KBCatergoryID) == false) {
                                        return null;
                                    }
                                }
                                // Each listed category links to Default.aspx with its id as catid,
                                // uses GetNameTranslation as its text, and carries its
                                // ArticleCount as the row count.
                                return new LS.CustomControls.NavBar.NavBarFrameLinkControl() {
                                    Text = category.GetNameTranslation(),
                                    Link = LS.General.PathPrefix() + "Knowledgebase/Default.aspx?catid=" + category.KBCatergoryID.ToString(),
                                    Image = "cards-bind.png",
                                    AmountOfRowsInReport = category.ArticleCount
                                };
                            }).ToList()
                        }
                    }
                }); 
            
            #line default
            #line hidden
            @__w.Write("\n        ");
            
            #line 671 "Knowledgebase/KnowledgebasePageActions.aspx"
                } 
            }
            
            #line default
            #line hidden
            
            #line 672 "Knowledgebase/KnowledgebasePageActions.aspx"
            }
            
            #line default
            #line hidden
        }
        
        #line default
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Runs base initialization and then builds the control tree, which creates the four forms
        /// and the render delegate. It then attaches the shared dependency set filled by the
        /// constructor and sets ValidateRequestMode to Disabled, so request validation does not
        /// reject posted values that contain markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(knowledgebase_knowledgebasepageactions_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        #line default
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Returns a fixed value for this page type. It does not depend on any instance state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1594152573;
        }
        
        #line default
        
        #line 1 "Knowledgebase/KnowledgebasePageActions.aspx"
        /// <summary>
        /// Passes the request straight to Page.ProcessRequest, which runs the page lifecycle:
        /// FrameworkInitialize builds the forms and the render delegate, and rendering then reaches
        /// __Render__control1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
