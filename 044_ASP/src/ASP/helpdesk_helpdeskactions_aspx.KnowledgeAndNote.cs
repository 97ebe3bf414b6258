/*
 * Builds three popup forms for the helpdesk actions page and writes the inner markup of two of
 * them as raw HTML. Each build method gets an HtmlForm instance, stores it in the page field of
 * the same name, and sets its ID, post method, multipart encoding and CSS class. It then hooks a
 * render method that writes the form's whole body. The knowledge picker lists the categories the
 * user may read that hold articles, then writes one article list per listed category, and only the
 * first is visible. The note editor fills a textarea from strdata and echoes the request's id into
 * a hidden field.
 */
#pragma warning disable 1591

namespace ASP {
    using System.Linq;
    
    ///<summary>
    ///helpdesk_helpdeskactions_aspx
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCodeGenerator", "16.0.0.0")]
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, 
        System.Web.IHttpHandler {
        
        #line hidden
        
        /// <summary>
        /// Creates the knowledge picker form. When HttpRuntime.WebObjectActivator is set, the
        /// instance comes from that service provider; otherwise it is constructed directly. Either
        /// way it is assigned to the selectknowledgefrm field before it is configured and returned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCodeGenerator", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlselectknowledgefrm() {
            #line 16 ".\helpdesk\HelpdeskActions.aspx"
// Assigning to the field rather than a local lets the rest of the page reach this form through
// selectknowledgefrm as well as through the returned reference.
selectknowledgefrm = 
            
            #line default
            #line hidden
            
            #line 16 ".\helpdesk\HelpdeskActions.aspx"
                      (System.Web.HttpRuntime.WebObjectActivator != null ? ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm)))) : new System.Web.UI.HtmlControls.HtmlForm());
            
            #line default
            #line hidden
            
            #line 16 ".\helpdesk\HelpdeskActions.aspx"
            // This ID is how the page and its rendered markup identify the form, so changing it
            // renames the form for anything that looks it up by that id.
            this.selectknowledgefrm.ID = "selectknowledgefrm";
            
            #line default
            #line hidden
            
            #line 16 ".\helpdesk\HelpdeskActions.aspx"
            // Posting keeps the chosen values in the request body rather than the query string.
            this.selectknowledgefrm.Method = "post";
            
            #line default
            #line hidden
            
            #line 8 ".\helpdesk\HelpdeskActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(this.selectknowledgefrm)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line hidden
            
            #line 1 ".\helpdesk\HelpdeskActions.aspx"
            // Multipart encoding makes the form post its fields as separate parts, so it can also
            // carry file inputs without changing the form.
            this.selectknowledgefrm.Enctype = "multipart/form-data";
            
            #line default
            #line hidden
            
            #line 17 ".\helpdesk\HelpdeskActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(this.selectknowledgefrm)).SetAttribute("style", "width: 550px;");
            
            #line default
            #line hidden
            
            #line 1 ".\helpdesk\HelpdeskActions.aspx"
            // The whole body comes from __Renderselectknowledgefrm writing strings directly rather
            // than from child controls. Without this delegate the form would have no contents to
            // render.
            this.selectknowledgefrm.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderselectknowledgefrm));
            
            #line default
            #line hidden
            // Returns the same object that was stored in the field above.
            return this.selectknowledgefrm;
        }
        
        /// <summary>
        /// Writes the picker body: a category select, a kbfilter text input, a scrollable div with
        /// one ul per usable category, and a hidden kbid input starting at 0. The
        /// parameterContainer argument is not read here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCodeGenerator", "16.0.0.0")]
        private void @__Renderselectknowledgefrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 15 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n<table>\n    ");

            
            #line default
            #line hidden
            
            #line 20 ".\helpdesk\HelpdeskActions.aspx"
 // Records the ids of the categories that get an option. The article section below loops over this
 // same list, so the lists appear in the same order and cover the same set as the options.
 System.Collections.Generic.List<int>  enabledkbcats = new System.Collections.Generic.List<int>(); 
            
            #line default
            #line hidden
            
            #line 21 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n    <tr>\n        <td><label>");

            
            #line default
            #line hidden
            
            #line 22 ".\helpdesk\HelpdeskActions.aspx"
                            // The label text returned by LS.Tr.Do is written unchanged, with no
                            // further encoding in this method.
                            __w.Write(LS.Tr.Do("Category", LS.Tr.TranslationEncoding.Everything));

            
            #line default
            #line hidden
            
            #line 22 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                             __w.Write(":</label></td>\n        <td>\n            <select id=\"selectkbcat\">\n                ");

            
            #line default
            #line hidden
            
            #line 25 ".\helpdesk\HelpdeskActions.aspx"
                 // Each row's Key is used as the category id, and its Value supplies the access
                 // flag, article count, colour and name.
                 foreach (var row in LS.Controllers.Helpdesk.KBCategoryController.GetClonedCachedKbCategories())
                {
                    // A category is offered only when the current user has access and it holds at
                    // least one article. For example, UserAccess true with ArticleCount 0 is
                    // skipped, and so is ArticleCount 12 with UserAccess false.
                    if (row.Value.UserAccess && row.Value.ArticleCount > 0)
                    {
                        // The id is added before its option is written, so the list order matches
                        // the option order exactly.
                        enabledkbcats.Add(row.Key);

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n                    <option value=\"");

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
                                      // The key, colour and name are each HtmlEncoded because they
                                      // land inside an attribute value, an inline style and
                                      // element text respectively.
                                      __w.Write(System.Web.HttpUtility.HtmlEncode(row.Key));

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
                                                                         __w.Write("\" style=\"color: ");

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                       __w.Write(System.Web.HttpUtility.HtmlEncode(row.Value.Color));

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                                     __w.Write("\">");

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                                                 __w.Write(System.Web.HttpUtility.HtmlEncode(row.Value.Name));

            
            #line default
            #line hidden
            
            #line 29 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                                                              __w.Write("</option>\n                ");

            
            #line default
            #line hidden
            
            #line 30 ".\helpdesk\HelpdeskActions.aspx"
                        }
                    }
                

            
            #line default
            #line hidden
            
            #line 33 ".\helpdesk\HelpdeskActions.aspx"
// Closes the category select and opens the row that holds the free-text search box.
__w.Write("\n\n            </select>\n        </td>\n    </tr>\n    <tr>\n        <td><label>");

            
            #line default
            #line hidden
            
            #line 38 ".\helpdesk\HelpdeskActions.aspx"
                            // As with the category label, the LS.Tr.Do result is written as is.
                            __w.Write(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Everything));

            
            #line default
            #line hidden
            
            #line 38 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                             __w.Write(":</label></td>\n        <td><input id=\"kbfilter\" type=\"text\" style=\"width: 252px; margin-bottom: 7px; float: left;\" /></td>\n    </tr>\n</table>\n<br />\n<div style=\"max-height: 350px; overflow-x: hidden; overflow-y: auto;\" id=\"allcatslist\">\n    ");

            
            #line default
            #line hidden
            
            #line 43 ".\helpdesk\HelpdeskActions.aspx"
 // The article set is fetched once here and filtered again for every enabled category below. The
 // work therefore grows with categories times articles: 5 categories and 200 articles means 1,000
 // predicate checks.
 var allKBArticles = LS.Controllers.Helpdesk.KBArticleController.GetClonedCachedArticles(); 
            
            #line default
            #line hidden
            
            #line 44 ".\helpdesk\HelpdeskActions.aspx"
 // For each enabled category id, keeps only the articles whose Category.KBCatergoryID equals it
 // and gathers them into a dictionary with the same keys and values. Article order follows the
 // enumeration order of the fetched set.
 foreach (int row2 in enabledkbcats) { var articles = allKBArticles.AsEnumerable().Where(row => { return row.Value.Category.KBCatergoryID == row2; }).ToDictionary(row => row.Key, row => row.Value); 
            
            #line default
            #line hidden
            
            #line 45 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n        <ul style=\"float: left; width: 90%; max-width: 500px; ");

            
            #line default
            #line hidden
            
            #line 46 ".\helpdesk\HelpdeskActions.aspx"
                                                                   // Only the list of the first enabled category is
                                                                   // visible. For example, enabledkbcats [3, 7, 9]
                                                                   // shows list 3 and writes display: none on lists 7
                                                                   // and 9. If no category qualified, the outer loop
                                                                   // never runs, so enabledkbcats[0] is never read.
                                                                   if (row2 != enabledkbcats[0]) { 
            
            #line default
            #line hidden
            
            #line 46 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("display: none;"); 
            
            #line default
            #line hidden
            
            #line 46 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                 } 
            
            #line default
            #line hidden
            
            #line 46 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\" data-catlistid=\"");

            
            #line default
            #line hidden
            
            #line 46 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                 // The raw int id written here is the same value
                                                                                                                                                 // given to the matching option above, so each list
                                                                                                                                                 // can be paired with its option by that number.
                                                                                                                                                 __w.Write(row2);

            
            #line default
            #line hidden
            
            #line 46 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                                                                                  __w.Write("\">\n            ");

            
            #line default
            #line hidden
            
            #line 47 ".\helpdesk\HelpdeskActions.aspx"
         // If no fetched article carries this category id, the ul is written with no items, even
         // though the category passed the ArticleCount check.
         foreach (var article in articles)
            { 
            
            #line default
            #line hidden
            
            #line 47 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n                <li data-kbid=\"");

            
            #line default
            #line hidden
            
            #line 48 ".\helpdesk\HelpdeskActions.aspx"
                          // The article key goes into data-kbid and the name into the item text,
                          // both HtmlEncoded.
                          __w.Write(System.Web.HttpUtility.HtmlEncode(article.Key));

            
            #line default
            #line hidden
            
            #line 48 ".\helpdesk\HelpdeskActions.aspx"
                                                  __w.Write("\">");

            
            #line default
            #line hidden
            
            #line 48 ".\helpdesk\HelpdeskActions.aspx"
                                                                                 __w.Write(System.Web.HttpUtility.HtmlEncode(article.Value.Name));

            
            #line default
            #line hidden
            
            #line 48 ".\helpdesk\HelpdeskActions.aspx"
                                                                                                            __w.Write("</li>\n            ");

            
            #line default
            #line hidden
            
            #line 49 ".\helpdesk\HelpdeskActions.aspx"
            }
            
            #line default
            #line hidden
            
            #line 49 ".\helpdesk\HelpdeskActions.aspx"
// Closes the list for this category before the loop moves to the next id.
__w.Write("\n        </ul>\n    ");

            
            #line default
            #line hidden
            
            #line 51 ".\helpdesk\HelpdeskActions.aspx"
    }
            
            #line default
            #line hidden
            
            #line 51 ".\helpdesk\HelpdeskActions.aspx"
// The hidden kbid input posted with the form starts at 0, and nothing in this method sets another
// value.
__w.Write("\n</div>\n\n<input type=\"hidden\" name=\"kbid\" id=\"kbid\" value=\"0\" />\n");

            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the note editor form using the same activator-or-new pattern and the same post,
        /// multipart and frmConfigPopup settings as the picker. Unlike the picker, it sets no
        /// inline width style.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCodeGenerator", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControleditnotefrm() {
            #line 13 ".\helpdesk\HelpdeskActions.aspx"
// Stored in the editnotefrm field so the page can reach it after building.
editnotefrm = 
            
            #line default
            #line hidden
            
            #line 13 ".\helpdesk\HelpdeskActions.aspx"
               (System.Web.HttpRuntime.WebObjectActivator != null ? ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm)))) : new System.Web.UI.HtmlControls.HtmlForm());
            
            #line default
            #line hidden
            
            #line 13 ".\helpdesk\HelpdeskActions.aspx"
            this.editnotefrm.ID = "editnotefrm";
            
            #line default
            #line hidden
            
            #line 13 ".\helpdesk\HelpdeskActions.aspx"
            this.editnotefrm.Method = "post";
            
            #line default
            #line hidden
            
            #line 9 ".\helpdesk\HelpdeskActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(this.editnotefrm)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line hidden
            
            #line 1 ".\helpdesk\HelpdeskActions.aspx"
            this.editnotefrm.Enctype = "multipart/form-data";
            
            #line default
            #line hidden
            
            #line 1 ".\helpdesk\HelpdeskActions.aspx"
            // The body comes entirely from __Rendereditnotefrm; this form has no child controls of
            // its own.
            this.editnotefrm.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendereditnotefrm));
            
            #line default
            #line hidden
            // Returns the instance already held in editnotefrm.
            return this.editnotefrm;
        }
        
        /// <summary>
        /// Writes a labelled textarea prefilled with strdata, an empty hidden textEncoded input,
        /// and a hidden id input that echoes the request's id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCodeGenerator", "16.0.0.0")]
        private void @__Rendereditnotefrm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 12 ".\helpdesk\HelpdeskActions.aspx"
__w.Write("\n<table>\n    <tr>\n        <td valign=\"top\">\n            <label for=\"text\">\n                ");

            
            #line default
            #line hidden
            
            #line 17 ".\helpdesk\HelpdeskActions.aspx"
            // The LS.Tr.Do result for the label is written without further encoding.
            __w.Write(LS.Tr.Do("Text", LS.Tr.TranslationEncoding.Everything));

            
            #line default
            #line hidden
            
            #line 17 ".\helpdesk\HelpdeskActions.aspx"
                                                                                           // The data-encode attribute and the empty
                                                                                           // textEncoded input are only written out as markup;
                                                                                           // nothing in this method reads them back.
                                                                                           __w.Write(":</label>\n        </td>\n        <td>\n            <textarea id=\"text\" data-testid=\"input-text\" name=\"text\" cols=\"110\" rows=\"10\" data-encode=\"1\">");

            
            #line default
            #line hidden
            
            #line 20 ".\helpdesk\HelpdeskActions.aspx"
                                         // strdata is HtmlEncoded, so any markup in the note shows
                                         // as literal text inside the textarea. A null strdata
                                         // encodes to null, and writing null produces nothing,
                                         // leaving the textarea empty.
                                         __w.Write(System.Web.HttpUtility.HtmlEncode(strdata));

            
            #line default
            #line hidden
            
            #line 20 ".\helpdesk\HelpdeskActions.aspx"
                                                              __w.Write("</textarea>\n        </td>\n    </tr>\n</table>\n<input type=\"hidden\" id=\"textEncoded\" name=\"textEncoded\" />\n<input type=\"hidden\" id=\"id\" name=\"id\" value=\"");

            
            #line default
            #line hidden
            
            #line 25 ".\helpdesk\HelpdeskActions.aspx"
                                        // Request["id"] looks the name up across the query string,
                                        // form, cookies and server variables, in that order. The
                                        // value is HtmlEncoded because it sits inside an
                                        // attribute; when it is absent the value attribute is left
                                        // empty.
                                        __w.Write(System.Web.HttpUtility.HtmlEncode(Request["id"]));

            
            #line default
            #line hidden
            
            #line 25 ".\helpdesk\HelpdeskActions.aspx"
                                                               __w.Write("\" />\n");

            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the client edit form using the same activator-or-new pattern, post method,
        /// multipart encoding and frmConfigPopup class as the other two forms.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("AspNetCodeGenerator", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmedittickclient() {
            #line 9 ".\helpdesk\HelpdeskActions.aspx"
// Stored in the frmedittickclient field, just as the other forms are stored in theirs.
frmedittickclient = 
            
            #line default
            #line hidden
            
            #line 9 ".\helpdesk\HelpdeskActions.aspx"
                    (System.Web.HttpRuntime.WebObjectActivator != null ? ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm)))) : new System.Web.UI.HtmlControls.HtmlForm());
            
            #line default
            #line hidden
            
            #line 9 ".\helpdesk\HelpdeskActions.aspx"
            this.frmedittickclient.ID = "frmedittickclient";
            
            #line default
            #line hidden
            
            #line 9 ".\helpdesk\HelpdeskActions.aspx"
            this.frmedittickclient.Method = "post";
            
            #line default
            #line hidden
            
            #line 1 ".\helpdesk\HelpdeskActions.aspx"
            this.frmedittickclient.Enctype = "multipart/form-data";
            
            #line default
            #line hidden
            
            #line 10 ".\helpdesk\HelpdeskActions.aspx"
            ((System.Web.UI.IAttributeAccessor)(this.frmedittickclient)).SetAttribute("class", "frmConfigPopup");
            
            #line default
            #line hidden
            
            #line 1 ".\helpdesk\HelpdeskActions.aspx"
            // The body of this form comes from __Renderfrmedittickclient rather than from child
            // controls.
            this.frmedittickclient.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmedittickclient));
            
            #line default
            #line hidden
            // Returns the same instance held in frmedittickclient.
            return this.frmedittickclient;
        }
    }
}

#pragma warning restore 1591
