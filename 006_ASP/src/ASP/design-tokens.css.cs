/*
 * Serves the shared design-token stylesheet: a :root block of color custom properties followed by
 * two @font-face rules for the Inter font. It follows the same sequence as the other stylesheet
 * pages: FrameworkInitialize builds the control tree, which sets the response options and installs
 * __Render__control1, and that delegate writes the CSS during rendering. LS.General.PathPrefix()
 * is written before each of the two font file URLs. Other stylesheets read these tokens through
 * var(), for example var(--global-dark-7) inside light-dark().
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
    using System.Web.UI.WebControls.WebParts;
    using LS;
    using System.Net.Mail;
    using System.Xml.XPath;
    
    
    public class css_design_tokens_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {

        private static bool @__initialized;

        private static object @__fileDependencies;

        /// <summary>
        /// The first instance records the page's own .aspx path as its file dependency in the
        /// static fields; later instances skip this step.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public css_design_tokens_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/design-tokens.css.aspx";
            if ((ASP.css_design_tokens_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/design-tokens.css.aspx";
                ASP.css_design_tokens_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_design_tokens_css_aspx.@__initialized = true;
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

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.css_design_tokens_css_aspx @__ctrl) {
            // Sets UTF-8 output, turns off view state and event validation, applies culture
            // settings, and routes rendering to the delegate below.
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n");
            global::System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
            // Clients may cache the tokens for 10080 minutes (7 days).
            this.Response.Expires = 10080;
            // Defines the color tokens as custom properties on :root, so every element in a page
            // that loads this stylesheet can read them. The literal also opens the first
            // @font-face rule and ends partway through its src list, just after url(.
            @__w.Write("\r\n:root {\r\n    /* ***** Colors ***** */\r\n\r\n    --global-blue-10: #D6EBF6;\r\n    --" +
                    "global-blue-20: #D1F2FF;\r\n    --global-blue-30: #3e607f;\r\n    --global-blue-40: " +
                    "#183459;\r\n    --global-blue-50: #1D2125;\r\n    --global-blue-60: #003399;\r\n    --" +
                    "global-blue-70: #0084B4;\r\n    --global-blue-80: #87CEFA;\r\n\r\n    --global-cyan-10" +
                    ": #e5f6ff;\r\n    --global-cyan-20: #bae6ff;\r\n    --global-cyan-30: #97d9fc;\r\n    --" +
                    "global-cyan-40: #35B7F3;\r\n    --global-cyan-50: #1192e8;\r\n    --global-cyan-60: #0" +
                    "072c3;\r\n\r\n    --global-neutral-10: #f7f7f7;\r\n    --global-neutral-20: #efefef;\r\n" +
                    "    --global-neutral-30: #e9e9e9;\r\n    --global-neutral-40: #E4E4E4;\r\n    --globa" +
                    "l-neutral-50: #C1C1C1;\r\n    --global-neutral-60: #b0b2b5;\r\n    --global-neutral-70: #" +
                    "808080;\r\n    --global-neutral-80: #61656b;\r\n    --global-neutral-90: #393e46;\r\n  " +
                    "  --global-neutral-100: #222831;\r\n\r\n    --global-orange-10: #ffe8cc;\r\n    --global-" +
                    "orange-40: #ffa133;\r\n    --global-orange-50-base: #ff8a00;\r\n    \r\n    --global-whi" +
                    "te-100: #ffffff;\r\n    --global-white-80: #cccccc;\r\n    --global-white-60: #B6c2cf;" +
                    "\r\n\r\n    --global-dark-0: #0D1117;\r\n    --global-dark-5: #151B25;\r\n    --global-dark" +
                    "-7: #1D2125;\r\n    --global-dark-10: #202124;\r\n    --global-dark-20: #2c333a;\r\n    -" +
                    "-global-dark-30: #22272b;\r\n    --global-dark-40: #3D4750;\r\n    --global-dark-50: #4" +
                    "e4d4c;\r\n    --global-dark-60: #323130;\r\n    --global-dark-100: #000000;\r\n\r\n    --g" +
                    "lobal-red-10: #FFD5D5;\r\n    --global-red-50-base: #ff5f3d;\r\n    --global-bordeaux: #4" +
                    "c0606;\r\n    --global-red-90: #ff6666;\r\n    --global-red-100: #ff0000;\r\n\r\n    --glob" +
                    "al-green-50: #4CCD97;\r\n}\r\n\r\n/* ***** Fonts ***** */\r\n\r\n@font-face {\r\n    font-famil" +
                    "y: Inter;\r\n    src: local(Inter-Regular), url(");
            // Fills the unquoted url( with PathPrefix's value followed by fonts/Inter-Regular.ttf.
            // The local(Inter-Regular) entry comes first in src, so a locally installed copy of
            // the font is used before the file is downloaded.
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write("fonts/Inter-Regular.ttf) format(\"truetype\");\r\n    font-weight: normal;\r\n    font-" +
                    "style: normal;\r\n    font-stretch: normal;\r\n}\r\n@font-face {\r\n    font-family: Inter;" +
                    "\r\n    src: local(Inter-SemiBold), url(");
            // Inserts the prefix in the same way for the SemiBold file, which the second rule
            // registers at font-weight 600 under the same Inter family name.
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write("fonts/Inter-SemiBold.ttf) format(\"truetype\");\r\n    font-weight: 600;\r\n    font-sty" +
                    "le: normal;\r\n    font-stretch: normal;\r\n}\r\n\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_design_tokens_css_aspx.@__fileDependencies);
            // After the tree and dependencies are set up, request validation is disabled for this
            // page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1252864441;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Passes the request to Page.ProcessRequest, which runs initialization and then the
            // render delegate.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
