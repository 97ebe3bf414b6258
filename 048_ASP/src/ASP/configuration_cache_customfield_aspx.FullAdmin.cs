/*
 * Renders the cached custom fields, for FullAdmin users only, as an HTML fragment. The render
 * delegate checks the permission, parses the id parameter as an integer and takes a cloned copy of
 * the custom-field cache. It then either builds a table of up to 50 fields, each with a nested
 * table of its values, or prints the single field whose key matches the id. FrameworkInitialize
 * builds the control tree, registers the page's own file dependency and then enables request
 * validation, so setup is finished before rendering reads the request.
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using LS;
    using LS.Controllers.Helpdesk;
    using LS.Models.Helpdesk;
    
    
    /// <summary>
    /// Page for the custom-field cache. It has no master page, so its output is what the render
    /// delegate writes.
    /// </summary>
    public class configuration_cache_customfield_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Stays false until an instance has built the dependency list below.
        /// </summary>
        private static bool @__initialized;

        private static object @__fileDependencies;

        /// <summary>
        /// Fills the shared dependency list once; later instances reuse it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_cache_customfield_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/Cache/CustomField.aspx";
            if ((global::ASP.configuration_cache_customfield_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/configuration/Cache/CustomField.aspx";
                global::ASP.configuration_cache_customfield_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_cache_customfield_aspx.@__initialized = true;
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
        private void @__BuildControlTree(global::ASP.configuration_cache_customfield_aspx @__ctrl) {
            // Turns off view state and routes rendering to the render delegate.
            @__ctrl.EnableViewState = false;
            InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

// Checked before the id is parsed or the cache is read.
LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.FullAdmin);
// A missing id becomes "0" and selects the list, while "?id=5" gives 5 and selects lookup. A
// non-numeric value throws FormatException and an out-of-range one throws OverflowException,
// before the cache is read.
int id = int.Parse(Request["id"] ?? "0");
// Cloned copy of the cache, keyed by integer field id.
var allfields = HDCustomFieldController.GetClonedCachedCustomFields();
// Zero, whether explicit or defaulted, means list mode.
if (id == 0)
{

            // The header row has a blank cell above the icon column, the encoded property names,
            // then a Values column for the nested table.
            @__w.Write("\n    <table class=\"configtable\">\n        <thead>\n            <tr>\n                <th>&nbsp;</th>\n                ");

                foreach (var column in HDCustomField.GetToStringPropertyNames())
                {
                
            @__w.Write("\n                    <th>");

                    @__w.Write(System.Web.HttpUtility.HtmlEncode(column));
            
            @__w.Write("</th>\n                ");

                }
                
            @__w.Write("\n                <th>Values</th>\n            </tr>\n        </thead>\n        <tbody>\n     " +
                    "       ");

                // At most 50 fields, in whatever order Values enumerates them.
                foreach (HDCustomField customField in allfields.Values.Take(50))
                {
                
            @__w.Write("\n                <tr>\n                    <td><img width=\"16\" height=\"16\" alt=\"\" " +
                    "src=\"");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/customfields.png\" /></td>\n                    ");

                    // Cells follow the order of GetToStringPropertyValues and are HTML-encoded.
                    foreach (var value in customField.GetToStringPropertyValues())
                    {
                    
            @__w.Write("\n                        <td>");

                        @__w.Write(System.Web.HttpUtility.HtmlEncode(value));
                
            @__w.Write("</td>\n                    ");

                    }
                    
            @__w.Write("\n                    <td>\n                        ");

                        // A field with no values gets an empty cell instead of a nested table.
                        if (customField.Values.Any())
                        {
                        
            @__w.Write("\n                            <table>\n                                <thead>\n      " +
                        "                              <th>&nbsp;</th>\n                                    " +
                        "");

                                    // The nested header uses the CustomFieldValue property names,
                                    // so its columns match the per-value cells below.
                                    foreach (var column in CustomFieldValue.GetToStringPropertyNames())
                                    {
                                    
            @__w.Write("\n                                        <th>");

                                        @__w.Write(System.Web.HttpUtility.HtmlEncode(column));
                                
            @__w.Write("</th>\n                                    ");

                                    }
                                    
            @__w.Write("\n                                </thead>\n                                <tbody" +
                    ">\n                                    ");

                                    // One nested row per entry in the field's Values dictionary,
                                    // using its values and not its keys.
                                    foreach (CustomFieldValue customValue in customField.Values.Values)
                                    {
                                    
            @__w.Write("\n                                        <tr>\n                          " +
                    "                  <td><img width=\"16\" height=\"16\" alt=\"\" src=\"");

                                            @__w.Write(General.PathPrefix());
            
            // Every value row uses the same custom-field icon as its parent row.
            @__w.Write("images/customfields.png\" /></td>\n                                            ");

                                            foreach (var value in customValue.GetToStringPropertyValues())
                                            {
                                            
            @__w.Write("\n                                                <td>");

                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(value));
                                        
            @__w.Write("</td>\n                                            ");

                                            }
                                            
            @__w.Write("\n                                        </tr>\n                                   " +
                    " ");

                                    }
                                    
            @__w.Write("\n                            </table>\n                        ");

                        }
                        
            @__w.Write("\n                    </td>\n                </tr>\n            ");

                }
                
            @__w.Write("\n        </tbody>\n    </table>\n");

}
else
{
    // Lookup by the parsed integer key; a key that is absent prints "Item not found".
    if (allfields.ContainsKey(id))
    {
        // The field's text is encoded before newlines become breaks, so the breaks are the only
        // markup written.
        Response.Write(System.Web.HttpUtility.HtmlEncode((object)allfields[id]).Replace("\n", "</br>"));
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
            this.AddWrappedFileDependencies(global::ASP.configuration_cache_customfield_aspx.@__fileDependencies);
            // Request validation is switched on only after the tree and dependencies are in place.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1307842476;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
