/*
 * Serves the page at ~/configuration/ITAssetDataPlatform/Default.aspx only to send the browser to
 * configuration/LinkWithCloudSite/Default.aspx, prefixed by LS.General.PathPrefix(). The
 * constructor computes the page's file dependency once into static fields. FrameworkInitialize
 * then builds the control tree, attaches those dependencies and validates request input. The
 * redirect runs from a render delegate, not an event handler, because automatic event wiring is
 * turned off.
 */
#pragma warning disable 1591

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
    using ASP;
    
    
    public class configuration_itassetdataplatform_default_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance; once true, later constructions skip rebuilding the dependency
        /// list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Built by the first constructor and reused by each instance when FrameworkInitialize
        /// attaches dependencies.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_itassetdataplatform_default_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/ITAssetDataPlatform/Default.aspx";
            if ((ASP.configuration_itassetdataplatform_default_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/configuration/ITAssetDataPlatform/Default.aspx";
                ASP.configuration_itassetdataplatform_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.configuration_itassetdataplatform_default_aspx.@__initialized = true;
            }

        }

        protected global::System.Web.Profile.DefaultProfile @Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// False stops methods such as Page_Load from being bound by name, so the page's only
        /// behaviour comes from the render delegate.
        /// </summary>
        protected override bool @SupportAutoEvents {
            get {
                return false;
            }
        }

        protected global_asax @ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #line hidden
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(configuration_itassetdataplatform_default_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            // The page has no child controls; rendering goes straight to __Render__control1, which
            // is where the redirect fires.
            System.Web.UI.RenderMethod @__renderMethod1 = new System.Web.UI.RenderMethod(this.@__Render__control1);
            @__ctrl.SetRenderMethodDelegate(@__renderMethod1);

        }
        #line default
        
        #line hidden
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control @parameterContainer) {
            // Response.Redirect(string) ends the response by default, so nothing else from this
            // page is written.
            Response.Redirect(LS.General.PathPrefix() + "configuration/LinkWithCloudSite/Default.aspx");
            
            #line default
            #line hidden
        }
        
        #line hidden
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void @FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
            // Uses the static list the constructor filled, which is why construction must come
            // before framework initialization.
            this.AddWrappedFileDependencies(@__fileDependencies);
            this.@Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int @GetTypeHashCode() {
            return 5381;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void @ProcessRequest(HttpContext @context) {
            base.ProcessRequest(@context);
        }
    }
}

#pragma warning restore 1591
