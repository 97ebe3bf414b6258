/*
 * Serves CredentialCheck.aspx as a page with no markup, whose rendering step only calls
 * LS.General.CheckWebsiteAccess. The first constructed instance stores the page's file dependency
 * list in static fields behind a flag. FrameworkInitialize then builds the control tree, attaches
 * that shared list and sets request validation to disabled. ProcessRequest passes the request to
 * the base page pipeline.
 */
namespace ASP
{
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Routing;
    using LS;
    
    
    public class credentialcheck_aspx : global::CredentialCheck, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Set once the dependency list has been built, so later instances reuse the stored object
        /// instead of rebuilding it.
        /// </summary>
        private static bool __initialized;

        private static object __fileDependencies;

        #pragma warning disable 1591

        [System.Diagnostics.DebuggerNonUserCode()]
        public credentialcheck_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/CredentialCheck.aspx";
            if ((global::ASP.credentialcheck_aspx.__initialized == false))
            {
                dependencies = new string[2];
                dependencies[0] = "~/CredentialCheck.aspx";
                dependencies[1] = "~/CredentialCheck.aspx.cs";
                global::ASP.credentialcheck_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.credentialcheck_aspx.__initialized = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(credentialcheck_aspx __ctrl)
        {
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Rendering is replaced by this delegate, so the page writes no markup of its own.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// The writer and container arguments are ignored; CheckWebsiteAccess gets no page context
        /// from them.
        /// </summary>
        private void __Render__control1(HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {LS.General.CheckWebsiteAccess();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.credentialcheck_aspx.__fileDependencies);
            // Set after the control tree is built, so ASP.NET request validation is off for this
            // page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 5381;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }
        #pragma warning restore 1591
    }
}
