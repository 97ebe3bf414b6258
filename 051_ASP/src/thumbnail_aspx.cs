/*
 * Serves ~/Thumbnail.aspx on top of the Thumbnail base class, with XML doc warnings turned off.
 * The first constructor call stores the page's file dependencies in static fields, and
 * FrameworkInitialize later builds the control tree and attaches those dependencies to each
 * instance. Rendering writes no markup and only sets a cache expiry.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    public class thumbnail_aspx : global::Thumbnail, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public thumbnail_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Thumbnail.aspx";
            // The static flag means later instances reuse the stored dependency list instead of
            // wrapping it again.
            if ((thumbnail_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/Thumbnail.aspx";
                dependencies[1] = "~/Thumbnail.aspx.cs";
                thumbnail_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                thumbnail_aspx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(thumbnail_aspx @__ctrl) {
            // With view state off, nothing is saved for this page between requests.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // The render delegate below replaces normal rendering of child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Expires counts minutes, so 10080 lets clients cache the response for seven days
            // (10080 / 60 / 24).
            this.Response.Expires = 10080;

        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(@__ctrl : this);
            // Attaches the list that the constructor stored on the first request.
            this.AddWrappedFileDependencies(@__fileDependencies);
        }
        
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


#pragma warning restore 1591
