/*
 * Shows the cached email templates to FullAdmin users as encoded text. With no id, or id 0, it
 * prints up to 50 templates separated by lines of underscores. Otherwise it prints the one
 * template with that integer key, or "Item not found".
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
    /// Page for the email-template cache, with no master page; the render delegate writes the whole
    /// response.
    /// </summary>
    public class configuration_cache_emailtemplate_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;

        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_cache_emailtemplate_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/Cache/EmailTemplate.aspx";
            if ((global::ASP.configuration_cache_emailtemplate_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/configuration/Cache/EmailTemplate.aspx";
                global::ASP.configuration_cache_emailtemplate_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_cache_emailtemplate_aspx.@__initialized = true;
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
        private void @__BuildControlTree(global::ASP.configuration_cache_emailtemplate_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.EnableViewState = false;
            InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

// Runs before the id is parsed or the cache is read.
LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.FullAdmin);
// A missing id becomes 0 and selects the list, while "?id=3" gives 3 and selects lookup.
// Non-numeric or out-of-range values make int.Parse throw before the cache call.
int id = int.Parse(Request["id"] ?? "0");
var allTemplates = EmailTemplateController.GetClonedCachedEmailTemplates();

    if (id == 0)
    {
        // At most 50 templates, in whatever order Values enumerates them.
        foreach (EmailTemplate template in allTemplates.Values.Take(50))
        {
            
            // Each template's text is encoded before newlines become breaks, so the breaks and the
            // separator that follows are the only markup written.
            Response.Write(System.Web.HttpUtility.HtmlEncode((object)template).Replace("\n", "</br>"));
            Response.Write("__________________________________");
            Response.Write("</br></br>");
        }
    }
    else
    {
        // Lookup by the parsed integer key; a missing key prints only the not-found text.
        if (allTemplates.ContainsKey(id))
        {
            Response.Write(System.Web.HttpUtility.HtmlEncode((object)allTemplates[id]).Replace("\n", "</br>"));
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
            this.AddWrappedFileDependencies(global::ASP.configuration_cache_emailtemplate_aspx.@__fileDependencies);
            // Request validation is switched on after setup, so it applies when rendering reads
            // the id.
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
