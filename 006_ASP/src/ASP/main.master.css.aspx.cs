/*
 * Serves a stylesheet through the ASP.NET page pipeline. A request enters at ProcessRequest, the
 * framework calls FrameworkInitialize, and that configures the page and installs a render delegate
 * that writes CSS text straight to the response. Most of the output is fixed text. The header
 * height and the content offset come from LS.General.GetMenuHeight(), and one image URL is
 * prefixed with LS.General.PathPrefix(), so the stylesheet follows server-side layout settings.
 * The response is labelled text/css and given a one-week browser expiry. The first instance
 * constructed fills a static dependency list, and every later instance shares it.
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
    /// A page used as an HTTP handler that emits CSS instead of HTML. Through IReadOnlySessionState
    /// it gets session state with read-only access, so the request can read session values but is
    /// not meant to change them.
    /// </summary>
    public class css_main_master_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances; false until the first constructor run has built the dependency
        /// list, then true for the rest of the process.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built once in the constructor and attached to every
        /// instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on each instance. Only the first instance builds the one-entry
        /// dependency list, which names this stylesheet's own .aspx file.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_main_master_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/main.master.css.aspx";
            // The check makes later instances skip the rebuild and reuse the static value. Without
            // it, every request would recompute the same list.
            if ((global::ASP.css_main_master_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/main.master.css.aspx";
                global::ASP.css_main_master_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.css_main_master_css_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed access to the profile of the current context. The rendering code below never reads
        /// it.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of Page_Load-style handlers. This page has no
        /// handlers, and all output comes from the render delegate.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Casts the running application object to the global_asax type so page code can reach its
        /// members with their own type.
        /// </summary>
        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Prepares the page for raw CSS output: UTF-8 response encoding, no view state and no
        /// event validation. Without these, the framework could add hidden form fields or
        /// validation data, which have no place in a stylesheet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_main_master_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is set up before rendering, so any culture-sensitive formatting in the
            // written values follows the configured culture.
            this.InitializeCulture();
            // The delegate replaces normal child-control rendering, so whatever __Render__control1
            // writes is the entire response body.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole stylesheet in one pass. Header calls come first, then fixed CSS text
        /// interleaved with values computed at request time.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("ï»¿\n");

            // The header marks the body as CSS. Without it the response would go out with the
            // page's usual HTML content type, and browsers may refuse to apply it as a stylesheet.
            System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");

            // Expires is in minutes: 10080 = 7 × 24 × 60, so browsers may keep the stylesheet for
            // one week. Changes to the menu height therefore may not show until a cached copy
            // expires.
            Response.Expires = 10080;
            
            // The .grtop rules and #Maincontent all take the value from LS.General.GetMenuHeight()
            // with a px unit appended. For example, a value of 60 yields "height: 60px" and
            // "margin-top: 60px".
            @__w.Write("\n\n\n.grtop {height: ");
            
            // HtmlEncode escapes characters such as < and & in the text it is given before they
            // reach the CSS. A plain number passes through unchanged.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));
            
            @__w.Write("px;}\n.grtop {height: ");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));
            
            @__w.Write("px;}\n#Maincontent {margin-top: ");
            
            // The top margin of the main content equals the header height, so the content starts
            // just below the header. Each value comes from a separate GetMenuHeight() call, so the
            // two match only if that call returns the same value each time.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));
            
            @__w.Write("px;}\n" +
                    "#navLeft {top:78px;}\n" +
                    "#userdetailsdiv {top: 43px;}\n" +
                    ".navmenu .stippel {white-space: nowrap;}\n" +
                    ".lb-close img {display: none;}\n" +
                    ".notificationhistoryid \n" +
                    "{\n" +
                    "    display: none;   \n" +
                    "}\n" +
                    "#mainlsmenu li\n" +
                    "{\n" +
                    "    float: left;\n" +
                    "}\n" +
                    ".snoozeselect option {\n" +
                    "    margin-left: 3px;\n" +
                    "    padding: 0px;\n" +
                    "}\n" +
                    "        \n" +
                    ".kbmenudot {\n" +
                    "    float: left;\n" +
                    "    position: absolute;\n" +
                    "    top: -5px;\n" +
                    "    font-size: 6px;\n" +
                    "    width: 7px;\n" +
                    "    height: 7px;\n" +
                    "    border-radius: 5px;\n" +
                    "}\n" +
                    "        \n" +
                    "#serverlogstbl, #serveroptionstbl, #scanningtargetstbl, #assetradartbl, #assetradarlogtbl, #Emailalertstbl {\n" +
                    "    display: none;\n" +
                    "    left: -999px;\n" +
                    "    position: fixed;\n" +
                    "    background: url(\"");
            
            // The prefix is written without encoding, inside a quoted url(...). For example, a
            // prefix of "../" yields url("../images/transparantgr.png"). Most other image URLs in
            // this stylesheet are fixed, such as /images/bar2.png, which is root-relative and
            // ignores the prefix.
            @__w.Write(LS.General.PathPrefix());
            
            // The rest of the stylesheet is fixed text. Colors given through light-dark() and
            // var(--global-...) are resolved by the browser from its color scheme and the custom
            // properties defined elsewhere, not chosen by the server.
            @__w.Write("images/transparantgr.png\") repeat scroll left top;\n" +
                    "    border: 0 none;\n" +
                    "    padding-left: 3px;\n" +
                    "}\n" +
                    ".serverlogstblright, .Emailalertstblright\n" +
                    "{\n" +
                    "    padding: 5px 5px 5px 0px;\n" +
                    "    border-top-right-radius: 5px;\n" +
                    "    border-bottom-right-radius: 5px;\n" +
                    "}\n" +
                    ".serverlogstblleft, .Emailalertstblleft {\n" +
                    "    padding: 5px 0px 5px 5px;\n" +
                    "    border-top-left-radius: 5px;\n" +
                    "    border-bottom-left-radius: 5px;\n" +
                    "}\n" +
                    ".serveroptionsmenuitem, .serverlogmenuitem, .scanningtargetsmenuitem, .assetradarmenuitem, .assetradarlogmenuitem, .Emailalertsmenuitem {\n" +
                    "    position: relative;\n" +
                    "}\n" +
                    "#assetradartbl > table, #assetradarlogtbl > table, #scanningtargetstbl > table {\n" +
                    "    float: left;\n" +
                    "}\n" +
                    "\n" +
                    "\n" +
                    "#menuwebversion {\n" +
                    "    position: absolute;\n" +
                    "    right: 5px;\n" +
                    "    top: 40px;\n" +
                    "    color: #CCC;\n" +
                    "    font-size:10px;\n" +
                    "    background-image: url(/images/bar2.png);\n" +
                    "    background-repeat: repeat-x;\n" +
                    "    width: 100px;\n" +
                    "    padding: 9px;\n" +
                    "    z-index: 1001;\n" +
                    "}\n" +
                    "@-moz-document url-prefix() {\n" +
                    "    #menuwebversion {\n" +
                    "        top: 38px;\n" +
                    "    }\n" +
                    "}\n" +
                    "\n" +
                    "\n" +
                    "\n" +
                    ".menu__linktocloud {\n" +
                    "    display: flex;\n" +
                    "    flex-direction: row;\n" +
                    "    align-items: center;\n" +
                    "    padding: 7px 16px;\n" +
                    "    position: static;\n" +
                    "    width: 184px;\n" +
                    "    height: 32px;\n" +
                    "    left: 0px;\n" +
                    "    top: 0px;\n" +
                    "    background: var(--global-neutral-90);\n" +
                    "    border: 1px solid var(--global-neutral-30);\n" +
                    "    border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));\n" +
                    "    box-sizing: border-box;\n" +
                    "    border-radius: 6px;\n" +
                    "    flex: none;\n" +
                    "    order: 0;\n" +
                    "    flex-grow: 0;\n" +
                    "    margin: 0px 0px;\n" +
                    "    text-decoration: none !important;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linktocloud span {\n" +
                    "    position: static;\n" +
                    "    width: 128px;\n" +
                    "    height: 14px;\n" +
                    "    left: 40px;\n" +
                    "    top: 9px;\n" +
                    "    font-family: 'Inter';\n" +
                    "    font-style: normal;\n" +
                    "    font-weight: 400;\n" +
                    "    font-size: 13px;\n" +
                    "    line-height: 100%;\n" +
                    "    font-feature-settings: 'salt' on;\n" +
                    "    color: #FFFFFF;\n" +
                    "    flex: none;\n" +
                    "    order: 1;\n" +
                    "    flex-grow: 0;\n" +
                    "    margin: 0px 8px;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linktocloud.readyToSync {\n" +
                    "    background: light-dark(var(--global-white-100), var(--global-dark-100));\n" +
                    "    border: 1px solid var(--global-white-100);\n" +
                    "    border-color: light-dark(var(--global-white-80), var(--global-dark-50));\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linktocloud.readyToSync span {\n" +
                    "    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n" +
                    "}\n" +
                    "\n" +
                    ".readyToSyncHover {\n" +
                    "    display: none;\n" +
                    "    position: relative;\n" +
                    "    z-index: 1001;\n" +
                    "}\n" +
                    "\n" +
                    ".readyToSyncHover > div {\n" +
                    "    position: absolute;\n" +
                    "    top: 42px;\n" +
                    "    left: -290px;\n" +
                    "    background: light-dark(var(--global-white-100), var(--global-dark-100));\n" +
                    "    border: 1px solid --global-neutral-30;\n" +
                    "    box-shadow: 0px 4px 16px rgba(0, 0, 0, 0.2);\n" +
                    "    border-radius: 4px;\n" +
                    "    width: 365px;\n" +
                    "    height: 30px;\n" +
                    "    padding: 12px 16px;\n" +
                    "}\n" +
                    "\n" +
                    ".readyToSyncHover > span {\n" +
                    "    position: absolute;\n" +
                    "    top: 41px;\n" +
                    "    left: -100px;\n" +
                    "    transform: rotate(-135deg);\n" +
                    "    -webkit-transform: rotate(-135deg);\n" +
                    "    background: light-dark(var(--global-white-100), var(--global-dark-100));\n" +
                    "    border-width: 0 3px 3px 0;\n" +
                    "    display: inline-block;\n" +
                    "    padding: 3px;\n" +
                    "    width: 20px;\n" +
                    "    height: 12px;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linktocloud.readyToSync:hover {\n" +
                    "    background: light-dark(var(--global-neutral-10), var(--global-dark-7));\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linktocloud.readyToSync:hover + .readyToSyncHover {\n" +
                    "    display: flex;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__infoicon {\n" +
                    "    position: static;\n" +
                    "    width: 16px;\n" +
                    "    height: 16px;\n" +
                    "    flex: none;\n" +
                    "    order: 1;\n" +
                    "    flex-grow: 0;\n" +
                    "    margin: 12px 8px;\n" +
                    "}\n" +
                    ".menu__infoicon img {\n" +
                    "    margin-top: -4px;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linked-overview {\n" +
                    "    width: 100%;\n" +
                    "    margin-bottom: 16px;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linked-overview td {\n" +
                    "    line-height: 20px;\n" +
                    "}\n" +
                    "\n" +
                    ".menu__linked-overview-iconcell {\n" +
                    "    display: flex;\n" +
                    "    align-items: center;\n" +
                    "}\n");
        }
        
        /// <summary>
        /// Runs after construction during request processing, so the constructor has already filled
        /// the static dependency list that is used here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs first. Only then is the control tree built and the render
            // delegate installed.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the shared dependency list built by the first constructor call. Every
            // instance registers the same object.
            this.AddWrappedFileDependencies(global::ASP.css_main_master_css_aspx.@__fileDependencies);
            // Request validation is switched off for this page, so the framework does not apply
            // its usual check for markup in incoming values.
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a fixed per-class constant that the framework uses as this page type's hash
        /// code. The report stylesheet page returns a different constant.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -957128423;
        }
        
        /// <summary>
        /// The handler entry point for each request. It defers to the base page, which runs the
        /// page lifecycle, including FrameworkInitialize and the render delegate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
