/*
 * Defines a page at ~/configuration/ITAssetDataPlatform/Default.aspx whose only output is a
 * redirect to the LinkWithCloudSite page, under the path returned by LS.General.PathPrefix. The
 * constructor builds the file dependency set once per application domain and keeps it in static
 * fields. FrameworkInitialize then builds the control tree, attaches those dependencies and turns
 * on request validation. At render time the delegate performs the redirect, so none of this page's
 * markup reaches the client.
 */
namespace ASP {
    
    
    /// <summary>
    ///configuration_itassetdataplatform_default_aspx 的摘要描述
    ///</summary>
    public partial class configuration_itassetdataplatform_default_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time dependency setup; because it is static, every instance of the page
        /// shares it.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency set built in the constructor and read by
        /// FrameworkInitialize, which runs only after an instance has been constructed.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        ///configuration_itassetdataplatform_default_aspx 建構函式
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        
        /// <summary>
        ///Profile 屬性。
        ///</summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///SupportAutoEvents 屬性。
        ///</summary>
        protected override bool SupportAutoEvents {
            get {
                // Returning false means handlers such as Page_Load are not wired up automatically
                // by name.
                return false;
            }
        }
        
        /// <summary>
        ///ApplicationInstance 屬性。
        ///</summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        ///__Render__control1 方法。
        ///</summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Response.Redirect with one argument also ends the response, so nothing after this
            // renders; for example, a prefix of "/" sends the client to
            // "/configuration/LinkWithCloudSite/Default.aspx".
            this.Response.Redirect(LS.General.PathPrefix() + "configuration/LinkWithCloudSite/Default.aspx");
        }
        
        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.configuration_itassetdataplatform_default_aspx.@__fileDependencies);
            // Marks the request input collections for validation, which takes place when they are
            // first read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///GetTypeHashCode 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }
    }
}
