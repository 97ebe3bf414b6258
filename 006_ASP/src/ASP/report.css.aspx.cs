/*
 * Serves the report stylesheet through the same page pipeline: ProcessRequest runs the lifecycle,
 * FrameworkInitialize installs the render delegate, and the delegate writes the CSS. Unlike the
 * master stylesheet, the output depends on the current user. LS.User.Current().DarkMode is read
 * once and picks between two background styles in two rules. Caching is set to make browsers
 * revalidate. One margin is derived from LS.General.GetNavigationLeftWidth(), and image URLs get
 * the LS.General.PathPrefix() prefix. The first instance builds a static file-dependency list, and
 * all later instances share it.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// A page acting as an HTTP handler that outputs per-user CSS. IReadOnlySessionState gives it
    /// read-only access to session state during the request.
    /// </summary>
    public class css_report_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Flips to true once the first instance has stored the dependency list, so later
        /// constructors skip rebuilding it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the dependency list built once and attached to every instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path. On the first construction only, it also wraps a one-entry
        /// dependency list naming this .aspx file.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_report_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/report.css.aspx";
            if ((global::ASP.css_report_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/report.css.aspx";
                global::ASP.css_report_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.css_report_css_aspx.@__initialized = true;
            }
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Automatic Page_Load-style event wiring is off. No handlers exist, and all output comes
        /// from the render delegate.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Exposes the current application object cast to global_asax. Nothing in the rendering
        /// below uses it.
        /// </summary>
        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Sets UTF-8 encoding and disables view state and event validation, so no hidden form data
        /// is mixed into the CSS. It then initializes culture and installs the render delegate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_report_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Once set, the delegate is the only source of the response body.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the report stylesheet top to bottom. Fixed CSS is interleaved with
        /// server-computed values and two dark-mode branches.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

            // The header labels the output as CSS, so browsers apply it as a stylesheet rather
            // than treating it as HTML.
            System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");

            // One week (10080 minutes). The response varies per user, so browsers are told to
            // check back with the server before reusing a cached copy.
            Response.Expires = 10080;
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            
            // Read once per request, and both dark-mode branches below use this value. The
            // stylesheet therefore reflects the setting of whichever user LS.User.Current()
            // returns for this request.
            Boolean dm = LS.User.Current().DarkMode;
            
            // Most colors here use light-dark(), so the browser chooses between them from its
            // color scheme. Only the two rules gated on dm are switched by the server.
            @__w.Write("\n" +
                    "\n" +
                    "#prevp, #nextp\n" +
                    "{\n" +
                    "    margin-top: 1px;\n" +
                    "}\n" +
                    "\n" +
                    ".menuleft\n" +
                    "{\n" +
                    "    width: 170px;\n" +
                    "    position: fixed;\n" +
                    "    height: 100%;\n" +
                    "    border-right: 1px solid #B6B6B6;\n" +
                    "    background-color: white;\n" +
                    "}\n" +
                    "\n" +
                    "a.active {\n" +
                    "    color: #FF6600;\n" +
                    "}\n" +
                    "\n" +
                    "#reptitle\n" +
                    "{\n" +
                    "    width: 100%;\n" +
                    "    position: fixed;\n" +
                    "    font-size: 12px;\n" +
                    "    font-weight: bold;\n" +
                    "    height: 16px;\n" +
                    "    padding: 6px 5px;\n" +
                    "    text-align: left;\n" +
                    "    margin: 0px;\n" +
                    "    margin-left: ");
            
            // The #reptitle left margin is the navigation width plus 10 pixels. For example, a
            // width of 170 gives "margin-left: 180px". The sum passes through HtmlEncode before it
            // is written.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() + 10));
            
            @__w.Write("px;\n" +
                    "    float: left;\n" +
                    "}\n" +
                    "\n" +
                    "#reptablewrapper\n" +
                    "{\n" +
                    "    float: left;\n" +
                    "    margin-top: 28px;\n" +
                    "    width: 100%;\n" +
                    "}\n" +
                    "\n" +
                    "#reptablefixedhead {\n" +
                    "    ");
            
                // The fixed table header gets a CSS gradient built from dark-theme variables when
                // dm is true. Otherwise it gets a gradient image.
                if (dm)
                {
            @__w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);\n    ");
                }
                else
                {
            // Light mode uses an image whose path starts with PathPrefix(). For example, a prefix
            // of "../" gives url("../images/table_header_gradient_1.png").
            @__w.Write("\n        background: url(\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/table_header_gradient_1.png\");\n    ");
                }
            
            // Closes the #reptablefixedhead rule opened before the branch, so both branches end up
            // in the same rule body.
            @__w.Write("\n" +
                    "}\n" +
                    "\n" +
                    "#reptablefixedhead th\n" +
                    "{\n" +
                    "    text-align: left;\n" +
                    "    white-space: nowrap;\n" +
                    "}\n" +
                    "\n" +
                    "#reptablefixedhead th:first-letter\n" +
                    "{\n" +
                    "    text-transform: uppercase;\n" +
                    "}\n" +
                    "\n" +
                    "#reptable th:first-letter\n" +
                    "{\n" +
                    "    text-transform: uppercase;\n" +
                    "}   \n" +
                    "\n" +
                    "#reptable th, #reptablefixedhead th\n" +
                    "{\n" +
                    "    font-size: 11px;\n" +
                    "    padding-right: 2px;\n" +
                    "    text-align: left;\n" +
                    "    cursor: pointer;\n" +
                    "    height: 18px;\n" +
                    "    padding-right: 3px;\n" +
                    "    padding-left: 3px;\n" +
                    "    padding-top: 2px;\n" +
                    "    padding-bottom: 2px;\n" +
                    "}\n" +
                    "\n" +
                    "#reptable\n" +
                    "{\n" +
                    "    white-space: nowrap;\n" +
                    "    empty-cells: show;\n" +
                    "    float: left;\n" +
                    "    border-left: 1px solid #B6B6B6;\n" +
                    "    border-color: light-dark(#B6B6B6, var(--global-dark-50));\n" +
                    "}\n" +
                    "\n" +
                    "#reptable td\n" +
                    "{\n" +
                    "    padding-right: 5px;\n" +
                    "    padding-left: 5px;\n" +
                    "    padding-top: 2px;\n" +
                    "    padding-bottom: 2px;\n" +
                    "    border-bottom: 1px dotted #E1E1E1;\n" +
                    "    border-color: light-dark(#E1E1E1, var(--global-dark-40));\n" +
                    "}\n" +
                    "\n" +
                    "#reptable tr:nth-child(odd)\n" +
                    "{\n" +
                    "    background-color: light-dark(#f0f0f0, var(--global-dark-30));\n" +
                    "}\n" +
                    "\n" +
                    ".sorting_asc\n" +
                    "{\n" +
                    "    background: url(\"");
            
            // The sort indicator images are also prefixed with PathPrefix(), written without
            // encoding inside a quoted url(...).
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/sort_desc.png\") no-repeat scroll right center transparent;\n" +
                    "}\n" +
                    "\n" +
                    ".sorting_desc\n" +
                    "{\n" +
                    "    background: url(\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/sort_asc.png\") no-repeat scroll right center transparent;\n" +
                    "}\n" +
                    "   \n" +
                    "tr.lgr a\n" +
                    "{\n" +
                    "    color: light-dark(#5E5E5E, var(--global-neutral-50));\n" +
                    "}\n" +
                    "\n" +
                    "tr.lgr\n" +
                    "{\n" +
                    "    color: light-dark(#5E5E5E, var(--global-neutral-50));\n" +
                    "}\n" +
                    "\n" +
                    "tr.rred a\n" +
                    "{\n" +
                    "    color: light-dark(var(--global-red-100), var(--global-red-90));\n" +
                    "}\n" +
                    "\n" +
                    "#titletext\n" +
                    "{\n" +
                    "    overflow: hidden;\n" +
                    "    text-overflow: ellipsis;\n" +
                    "}\n" +
                    "\n" +
                    ".uneven\n" +
                    "{\n" +
                    "    background-color: light-dark(#f0f0f0, var(--global-dark-30));\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner {\n" +
                    "    display: inline-block;\n" +
                    "    overflow: hidden;\n" +
                    "    padding: 0;\n" +
                    "    position: relative;\n" +
                    "    vertical-align: middle;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner-input {\n" +
                    "    background: none repeat scroll 0 0 transparent;\n" +
                    "    border: medium none;\n" +
                    "    margin: 0.2em 22px 0.2em 0.4em;\n" +
                    "    padding: 0;\n" +
                    "    vertical-align: middle;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner-button {\n" +
                    "    cursor: default;\n" +
                    "    display: block;\n" +
                    "    font-size: 0.5em;\n" +
                    "    height: 50%;\n" +
                    "    margin: 0;\n" +
                    "    overflow: hidden;\n" +
                    "    padding: 0;\n" +
                    "    position: absolute;\n" +
                    "    right: 0;\n" +
                    "    text-align: center;\n" +
                    "    width: 16px;\n" +
                    "    z-index: 100;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner a.ui-spinner-button {\n" +
                    "    border-bottom: medium none;\n" +
                    "    border-right: medium none;\n" +
                    "    border-top: medium none;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner .ui-icon {\n" +
                    "    left: 0;\n" +
                    "    margin-top: -8px;\n" +
                    "    position: absolute;\n" +
                    "    top: 50%;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner-up {\n" +
                    "    top: 0;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner-down {\n" +
                    "    bottom: 0;\n" +
                    "}\n" +
                    "\n" +
                    ".ui-spinner .ui-icon-triangle-1-s {\n" +
                    "    background-position: -65px -16px;\n" +
                    "}\n" +
                    "\n" +
                    "#contentSite {\n" +
                    "    padding-left: 0px!important;\n" +
                    "}\n" +
                    "\n" +
                    "#pagingButtonsDiv {\n" +
                    "    position: fixed;\n" +
                    "    left: 50%;\n" +
                    "    height: 20px;\n" +
                    "    padding-top: 2px;\n" +
                    "    top: 0px;\n" +
                    "    ");
            
                // The second dark-mode switch. In dark mode the paging bar has a transparent
                // background; in light mode it uses the prefixed topbar.png image.
                if (dm)
                {
            @__w.Write("\n        background: transparent;\n    ");
                }
                else
                {
            @__w.Write("\n        background-image: url('");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/topbar.png');\n    ");
                }
            
            // Closes #pagingButtonsDiv for either branch and ends the stylesheet with a fixed
            // border-color rule.
            @__w.Write("\n" +
                    "}\n" +
                    "\n" +
                    "#newheadwrap {\n" +
                    "    border-color: light-dark(#B6B6B6, var(--global-dark-50)) !important;\n" +
                    "}\n");
        }
        
        /// <summary>
        /// Called after the constructor, so the static dependency list is already set when it is
        /// attached here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Registers the shared dependency list from the first constructor call on this
            // instance.
            this.AddWrappedFileDependencies(global::ASP.css_report_css_aspx.@__fileDependencies);
            // The framework's request validation is disabled for this page.
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Supplies this page class's fixed hash code constant, which differs from the master
        /// stylesheet page's value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 152256275;
        }
        
        /// <summary>
        /// Entry point for each request. The base page runs the lifecycle, which in turn calls
        /// FrameworkInitialize and the render delegate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
