/*
 * Serves a page that sends the browser to the LinkWithCloudSite configuration page instead of
 * rendering content. The first instance stores its own .aspx file as a dependency in static
 * fields, and every instance later attaches that stored list in FrameworkInitialize.
 * FrameworkInitialize then builds the control tree, which turns off view state, applies the
 * culture and installs the render delegate. Request input is validated last. The redirect happens
 * only when that delegate runs at render time.
 */
namespace ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public class configuration_itassetdataplatform_default_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; set only after __fileDependencies is filled, so later
        /// constructors skip rebuilding the list.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_itassetdataplatform_default_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/ITAssetDataPlatform/Default.aspx";
            if ((configuration_itassetdataplatform_default_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/configuration/ITAssetDataPlatform/Default.aspx";
                // Stored once and reused by every instance's FrameworkInitialize.
                configuration_itassetdataplatform_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                configuration_itassetdataplatform_default_aspx.@__initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// With auto events off, no Page_Load-style handlers are wired, so the render delegate is
        /// the only place the redirect runs.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(configuration_itassetdataplatform_default_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            // This delegate replaces normal child rendering, so nothing is written before the
            // redirect.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
// The target is the prefix followed by the relative path; for a prefix of "/app/" it is
// "/app/configuration/LinkWithCloudSite/Default.aspx". The one-argument Redirect also ends the
// response.
Response.Redirect(LS.General.PathPrefix() + "configuration/LinkWithCloudSite/Default.aspx");
            
        }
        
        #pragma warning disable 1591
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // This relies on the constructor, which runs before FrameworkInitialize, having filled
            // the static list.
            this.AddWrappedFileDependencies(configuration_itassetdataplatform_default_aspx.@__fileDependencies);
            // Form, query string and cookie values are then validated when they are read.
            this.Request.ValidateInput();
        }
        
        #pragma warning restore 1591
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
