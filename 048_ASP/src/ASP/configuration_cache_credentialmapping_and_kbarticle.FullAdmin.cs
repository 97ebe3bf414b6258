/*
 * Serves two pages, for FullAdmin users only, that show cached credential mappings and cached KB
 * articles as HTML fragments with no surrounding document. For each page, FrameworkInitialize
 * builds a control tree whose render delegate holds all the page logic. On every request it runs
 * the permission check, reads the id parameter and takes a cloned copy of the cache, in that
 * order. Without an id it lists up to 50 entries: the mapping page as a nested table, the article
 * page as encoded text blocks. With an id it prints the matching entry or "Item not found".
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using LS;
    using LS.Controllers;
    using LS.Controllers.Helpdesk;
    using LS.Models;
    using LS.Models.Helpdesk;
    
    
    /// <summary>
    /// Page for the credential-mapping cache. It has no master page, so its whole output is what
    /// the render delegate writes.
    /// </summary>
    public class configuration_cache_credentialmapping_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once an instance has stored the dependency list, so later constructors skip
        /// rebuilding it.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Wrapped dependency on this page's own markup file, computed in the constructor and
        /// passed to AddWrappedFileDependencies on each request.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the app-relative path first, then fills the shared dependency list only while the
        /// static flag is still false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_cache_credentialmapping_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/Cache/CredentialMapping.aspx";
            if ((global::ASP.configuration_cache_credentialmapping_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/configuration/Cache/CredentialMapping.aspx";
                global::ASP.configuration_cache_credentialmapping_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_cache_credentialmapping_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed view of the request profile; the cast throws InvalidCastException if
        /// Context.Profile is some other type.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false stops handlers such as Page_Load from being wired up automatically, so
        /// the render delegate carries the page logic.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Turns off view state, applies the culture and sends rendering to the render delegate
        /// instead of to child controls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.configuration_cache_credentialmapping_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.EnableViewState = false;
            InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

// Runs before the id is read or the cache is touched.
LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.FullAdmin);
// Request["id"] searches the query string, form, cookies and server variables. A missing id gives
// null and selects the list. Any other value is used unparsed as the string key.
string id = Request["id"];
// All cached mappings are copied into the dictionary, so an id lookup below can find any key the
// cache holds.
var allMappings = CredentialMappingsController.GetClonedCachedCredentialMappings().ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
if (id == null)
{

            // The header row has a blank cell above the icon column, one cell per property name,
            // then a Credentials column that holds the nested table.
            @__w.Write("\n    <table class=\"configtable\">\n        <thead>\n            <tr>\n                <th>&nbsp;</th>\n                ");

                foreach (var column in CredentialMapping.GetToStringPropertyNames())
                {
                
            @__w.Write("\n                    <th>");

                    @__w.Write(System.Web.HttpUtility.HtmlEncode(column));
            
            @__w.Write("</th>\n                ");

                }
                
            @__w.Write("\n                <th>Credentials</th>\n            </tr>\n        </thead>\n        <tbody>\n            ");

                // Only the first 50 mappings are listed, but a lookup by id searches every
                // cached mapping.
                foreach (CredentialMapping credentialMapping in allMappings.Values.Take(50))
                {
                
            // Each row starts with the key icon, whose path is built on General.PathPrefix().
            @__w.Write("\n                <tr>\n                    <td><img width=\"16\" height=\"16\" alt=\"\" src=\"");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/key.png\" /></td>\n                    ");

                    // Cells follow the order of GetToStringPropertyValues and are HTML-encoded,
                    // the same as the headers.
                    foreach (var value in credentialMapping.GetToStringPropertyValues())
                    {
                    
            @__w.Write("\n                        <td>");

                        @__w.Write(System.Web.HttpUtility.HtmlEncode(value));
                
            @__w.Write("</td>\n                    ");

                    }
                    
            @__w.Write("\n                    <td>\n                        ");

                        // A mapping with no credentials gets an empty cell instead of an empty
                        // nested table.
                        if (credentialMapping.Credentials.Any())
                        {
                        
            @__w.Write("\n                            <table>\n                                <thead>\n                                    <th>&nbsp;</th>\n                                    ");

                                    foreach (var column in MappingCredential.GetToStringPropertyNames())
                                    {
                                    
            @__w.Write("\n                                        <th>");

                                        @__w.Write(System.Web.HttpUtility.HtmlEncode(column));
                                
            @__w.Write("</th>\n                                    ");

                                    }
                                    
            @__w.Write("\n                                </thead>\n                                <tbody>\n                                    ");

                                    // One nested row per value in the mapping's Credentials
                                    // dictionary.
                                    foreach (MappingCredential mappingCredential in credentialMapping.Credentials.Values)
                                    {
                                    
            @__w.Write("\n                                        <tr>\n                                            <td><img width=\"16\" height=\"16\" alt=\"\" src=\"");

                                            @__w.Write(General.PathPrefix());
            
            @__w.Write("images/");

                                            // The icon file name comes from the credential and is
                                            // encoded before it is placed in the src attribute.
                                            @__w.Write(System.Web.HttpUtility.HtmlEncode(mappingCredential.Icon));
            
            @__w.Write("\" /></td>\n                                            ");

                                            foreach (var value in mappingCredential.GetToStringPropertyValues())
                                            {
                                            
            @__w.Write("\n                                                <td>");

                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(value));
                                        
            @__w.Write("</td>\n                                            ");

                                            }
                                            
            @__w.Write("\n                                        </tr>\n                                    ");

                                    }
                                    
            @__w.Write("\n                            </table>\n                        ");

                        }
                        
            @__w.Write("\n                    </td>\n                </tr>\n            ");

                }
                
            @__w.Write("\n        </tbody>\n    </table>\n");

}
else
{
    // ToDictionary was given no comparer, so the match uses default case-sensitive string
    // equality: "abc" does not find a key "ABC".
    if (allMappings.ContainsKey(id))
    {
        // HtmlEncode(object) encodes the entry's text form first, and newlines are replaced only
        // afterwards. The inserted breaks are therefore the only markup in the output.
        Response.Write(System.Web.HttpUtility.HtmlEncode((object)allMappings[id]).Replace("\n", "</br>"));
    }
    else
    {
        Response.Write("Item not found");
    }
}
        }
        
        /// <summary>
        /// The tree is built and dependencies registered before ValidateInput is called. Because of
        /// that order, Request["id"] goes through request validation when the render delegate reads
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_cache_credentialmapping_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1048835038;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// Same structure as the mapping page, but keys are integers and both the list and the single
    /// entry are printed as encoded text.
    /// </summary>
    public class configuration_cache_kbarticle_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;

        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_cache_kbarticle_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/Cache/KBArticle.aspx";
            if ((global::ASP.configuration_cache_kbarticle_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/configuration/Cache/KBArticle.aspx";
                global::ASP.configuration_cache_kbarticle_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_cache_kbarticle_aspx.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.configuration_cache_kbarticle_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.FullAdmin);
// An absent id becomes 0, which selects the list; "?id=17" parses to 17 and selects lookup. A
// non-numeric value makes int.Parse throw FormatException, and one outside the Int32 range throws
// OverflowException, both before the cache is read.
int id = int.Parse(Request["id"] ?? "0");
var allarticles = KBArticleController.GetClonedCachedArticles();

    // An explicit id=0 behaves the same as no id and lists entries.
    if (id == 0)
    {
        // At most 50 articles, in whatever order Values enumerates them.
        foreach (KBArticle article in allarticles.Values.Take(50))
        {
            // Each article's text is encoded, then its newlines are turned into breaks. A line of
            // underscores and two breaks separate one article from the next.
            Response.Write(System.Web.HttpUtility.HtmlEncode((object)article).Replace("\n", "</br>"));
            Response.Write("__________________________________");
            Response.Write("</br></br>");
        }
    }
    else
    {
        // Lookup by the parsed integer key; a missing key prints only the not-found text.
        if (allarticles.ContainsKey(id))
        {
            Response.Write(System.Web.HttpUtility.HtmlEncode((object)allarticles[id]).Replace("\n", "</br>"));
        }
        else
        {
            Response.Write("Item not found");
        }
        
    }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_cache_kbarticle_aspx.@__fileDependencies);
            // Enables request validation after setup, ahead of the render delegate's read of the
            // id.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
