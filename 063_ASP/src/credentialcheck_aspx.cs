/*
 * Serves the CredentialCheck page as an HTTP handler whose only output step calls
 * LS.General.CheckWebsiteAccess and writes no markup. The constructor records the page's two
 * source files once in static fields. FrameworkInitialize then builds the control tree and
 * attaches those recorded dependencies.
 */
namespace ASP {
    
    
    /// <summary>
    /// credentialcheck_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class credentialcheck_aspx : global::CredentialCheck, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag, so only the first instance built runs the dependency setup and later
        /// instances skip it.
        /// </summary>
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        /// <summary>
        /// Initialize - Load the file dependencies dictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public credentialcheck_aspx() {
            base.AppRelativeVirtualPath = "~/CredentialCheck.aspx";
            // FrameworkInitialize reads __fileDependencies, so this block must have filled it
            // before that call.
            if ((global::ASP.credentialcheck_aspx.__initialized == false)) {
                string[] dependencies = new string[2];
                dependencies[0] = "~/CredentialCheck.aspx";
                dependencies[1] = "~/CredentialCheck.aspx.cs";
                global::ASP.credentialcheck_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.credentialcheck_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Control tree builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.credentialcheck_aspx __ctrl) {
            __ctrl.ResponseEncoding = "utf-8";
            // View state and event validation are both off, so postbacks carry no saved page state
            // and aren't checked against rendered controls.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // All page output then comes from __Render__control1 instead of child controls.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Render method.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The writer __w is never used; whatever this call does is the page's whole render
            // step.
            LS.General.CheckWebsiteAccess();

        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Runs after the tree is built and reuses the dependency list the constructor stored.
            this.AddWrappedFileDependencies(global::ASP.credentialcheck_aspx.__fileDependencies);
        }
        
        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Hands the request to the base page processing unchanged.
            base.ProcessRequest(context);
        }
    }
}
