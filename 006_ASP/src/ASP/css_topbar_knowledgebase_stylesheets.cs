/*
 * Serves two stylesheets, one for the top bar and one for the knowledge base, as pages whose
 * output is CSS text instead of HTML. Both classes follow the same path. The constructor records
 * the class's own .css.aspx file as a dependency, once per class. FrameworkInitialize then sets
 * page options and hooks a render delegate, and rendering writes fixed CSS chunks to the response.
 * Between chunks the render methods insert rules chosen by the DarkMode flag read from
 * LS.User.Current(), and image URLs built from LS.General.PathPrefix(). Colors that need no server
 * choice use the CSS light-dark() function, which the browser resolves from the active color
 * scheme.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// Implements IReadOnlySessionState as well as IRequiresSessionState, so ASP.NET gives the page
    /// session access without the exclusive session lock. A stylesheet request then does not wait
    /// behind other requests of the same session.
    /// </summary>
    public class css_topbar_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Static, so it is shared by every instance of this class in the application domain. It
        /// lets the first constructor build the dependency list and later constructors skip that
        /// step.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Holds the wrapped dependency list, which is built in the constructor and added to each
        /// instance in FrameworkInitialize. It stays null until the first instance has been
        /// constructed.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_topbar_css_aspx() {
            // Ties the instance to its source file. The same path is the only dependency recorded
            // below.
            this.AppRelativeVirtualPath = "~/css/TopBar.css.aspx";
            if ((__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/css/TopBar.css.aspx";
                // The result is kept in the static field, so later instances reuse it instead of
                // rebuilding it on every request.
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the context profile to DefaultProfile. A profile of any other type makes the
        /// getter throw InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not wired up by their names. This
        /// page does all its work in the render delegate instead.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Uses the same pattern for the application object: the cast to global_asax throws if the
        /// running application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(css_topbar_css_aspx __ctrl) {
            // UTF-8 keeps any non-ASCII characters in the written CSS readable by the browser.
            this.ResponseEncoding = "utf-8";
            // View state and event validation only serve forms and postbacks. A stylesheet has
            // neither, so both are turned off.
            this.EnableViewState = false;
            this.EnableEventValidation = false;
            // Runs before the render delegate is attached, so culture settings are in place when
            // the CSS is written.
            this.InitializeCulture();
            // The delegate replaces normal child-control rendering, so __Render__control1 alone
            // produces the response body.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole top-bar stylesheet in one pass: it sets headers, reads the dark-mode
        /// flag once, then alternates fixed CSS text with values chosen per request. Order matters
        /// because each Write appends, so a branch moved elsewhere would land inside a different
        /// rule. The user-dependent parts are the #TrialMessage table border and the backgrounds of
        /// #q on focus and hover. The image URLs of #q also depend on the path prefix.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
// Browsers ignore or reject a stylesheet served with another MIME type, so the header is set
// before any text is written.
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
// Expires is in minutes, so 10080 = 7 × 24 × 60, which is one week. The output varies per user
// while the URL stays the same, so browsers are told to check back before reusing a cached copy.
Response.Expires = 10080;
Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
// Read once, so every branch below sees the same value for the whole response.
bool DarkMode = LS.User.Current().DarkMode;

            
            // Most colors in this chunk use light-dark(), so they need no server branch. The chunk
            // stops inside the #TrialMessage table rule, which the branch below completes.
            __w.Write("\n\n#TopBar {\n    display: flex;\n    flex-direction: column;\n    align-items: flex-star" +
                    "t;\n    padding: 0px;\n    position: fixed;\n    width: 100%;\n    left: 0px;\n " +
                    "   top: 0px;\n    z-index: 100;\n}\n\n#Horizontal-devider {\n    position: static" +
                    ";\n    height: 2px;\n    background: light-dark(#E9E9E9, #222831);\n    flex: non" +
                    "e;\n    order: 1;\n    flex-grow: 0;\n    margin: 0px 0px;\n    width: 100%;\n}" +
                    "\n\n#Frame463 {\n    display: flex;\n    flex-direction: column;\n    align-items:" +
                    " flex-start;\n    padding: 0px;\n    position: static;\n    height: 88px;\n  " +
                    "  left: 0px;\n    top: 0px;\n    flex: none;\n    order: 0;\n    flex-grow: 0" +
                    ";\n    margin: 0px 0px;\n    width: 100%;\n}\n\n#Header {\n    display: flex" +
                    ";\n    flex-direction: row;\n    justify-content: space-between;\n    align-" +
                    "items: center;\n    position: static;\n    height: 56px;\n    left: 0px;\n   " +
                    " top: 0px;\n    background: light-dark(#F1F1F1, #222831);\n    flex: none;\n    " +
                    "order: 0;\n    flex-grow: 0;\n    margin: 0px 0px;\n    width: 100%;\n}\n\n#Nav" +
                    "Bar {\n    display: flex;\n    flex-direction: row;\n    align-items: center;\n " +
                    "   padding: 0px;\n    position: static;\n    height: 32px;\n    background: l" +
                    "ight-dark(#ffffff, var(--global-dark-0));\n    flex: none;\n    order: 1;\n    fl" +
                    "ex-grow: 0;\n    margin: 0px;\n    width: 100%;\n}\n\n#Frame1 {\n    display: f" +
                    "lex;\n    flex-direction: row;\n    align-items: center;\n    padding: 0px;\n  " +
                    "  position: static;\n    height: 19px;\n    flex: none;\n    order: 0;\n    flex" +
                    "-grow: 0;\n    margin: 0px 16px;\n}\n\n#Frame9 {\n    display: flex;\n    flex-" +
                    "direction: row;\n    align-items: flex-start;\n    padding: 0px;\n    position:" +
                    " static;\n    height: 32px;\n    flex: none;\n    order: 1;\n    flex-grow: 0;\n" +
                    "    margin-right: 22px;\n    background: light-dark(#F1F1F1, #222831);\n}\n\n#Logo " +
                    "{\n    position: static;\n    flex: none;\n    order: 0;\n    flex-grow: 0;\n}" +
                    "\n\n#MenuVersion {\n    position: static;\n    height: 18px;\n    font-family: " +
                    "\'Inter\';\n    font-style: normal;\n    font-weight: 400;\n    font-size: 12px;\n  " +
                    "  line-height: 150%;\n    display: flex;\n    align-items: center;\n    text-al" +
                    "ign: center;\n    font-feature-settings: \'salt\' on;\n    color: light-dark(var(-g" +
                    "lobabl-dark-0), var(--global-white-100));\n    flex: none;\n    order: 1;\n    fle" +
                    "x-grow: 0;\n    margin: 3px 10px 0px 4px;\n}\n\n/* License message */\n\n#TrialMes" +
                    "sage {\n    position: static;\n    height: 12px;\n    font-family: \'Inter\';\n  " +
                    "  font-style: normal;\n    font-weight: 400;\n    font-size: 12px;\n    line-hei" +
                    "ght: 100%;\n    font-feature-settings: \'salt\' on;\n    color: light-dark(var(-glob" +
                    "abl-dark-0), #F7F7F7);\n    flex: none;\n    order: 2;\n    flex-grow: 0;\n    widt" +
                    "h: auto;\n    white-space: nowrap;\n    margin-right: 16px;\n}\n\n#TrialMessage t" +
                    "able {\n    ");
            // Worked case: with DarkMode true the rule becomes "border-left: solid 1px
            // var(--global-dark-10)". With false it uses var(--global-neutral-10). Exactly one of
            // the two lines is written.
            if (DarkMode) {
                __w.Write("\n        border-left: solid 1px var(--global-dark-10);\n    ");
            }
            else {
                __w.Write("\n        border-left: solid 1px var(--global-neutral-10);\n    ");
            }
            // Closes the open rule and writes the following ones. The chunk stops right after
            // url(' in the #q background, so the prefix written next lands inside the quoted path.
            __w.Write("\n}\n\n#TrialMessage a {\n    color: var(--global-orange-50-base);\n    font-we" +
                    "ight: 600;\n}\n\n#TrialMessage img {\n    padding: 0px 4px;\n    margin-top: 1px;" +
                    "\n}\n\n#LicensePopup {\n    position: fixed;\n    top: 41px;\n    left: 250px;" +
                    "\n    background-color: light-dark(var(--global-white-100), var(--global-dark-10))" +
                    ";\n    z-index: 10000;\n    padding: 16px;\n    border: 1px solid var(--global-ne" +
                    "utral-30);\n    border-color: light-dark(var(--global-neutral-30), var(--global" +
                    "-neutral-80));\n    box-shadow: 0px 4px 100px rgba(176, 178, 181, 0.25);\n    borde" +
                    "r-radius: 6px;\n    color: light-dark(var(--global-neutral-90), var(--global-white" +
                    "-100));\n    display: none;\n    user-select: none;\n    max-width: 256px;\n}\n\n#L" +
                    "icensePopup * {\n    float: left;\n    \n}\n\n#LicensePopup div {\n    word-wrap" +
                    ": break-word;\n    max-width: 220px;\n    white-space: break-spaces;\n    line-hei" +
                    "ght: 125%;\n}\n\n#LicensePopup a {\n    padding: 7px 8px;\n    background: light-d" +
                    "ark(var(--global-neutral-90), var(--global-white-100));\n    border-radius: 4px;\n" +
                    "    color: light-dark(var(--global-white-100), var(--global-dark-100));\n    margin" +
                    "-top: 12px;\n}\n\n#LicensePopup a:hover {\n    background: light-dark(var(--global" +
                    "-neutral-100), var(--global-white-80));\n    color: light-dark(var(--global-white-" +
                    "100), var(--global-dark-100));\n    text-decoration: none;\n}\n\n/* Search */\n\n#for" +
                    "mc {\n    display: flex;\n    flex-direction: row;\n    align-items: flex-start;" +
                    "\n    padding: 0px;\n    position: static;\n    height: 32px;\n    flex: none;\n   " +
                    " order: 2;\n    flex-grow: 0;\n    margin: 0px 8px;\n}\n\n#q {\n    display: fle" +
                    "x;\n    flex-direction: row;\n    align-items: center;\n    padding: 4px 4px 4px 30" +
                    "px;\n    position: static;\n    width: 200px;\n    height: 32px;\n    left: 0px;\n " +
                    "   top: 0px;\n    border: 1px solid #FFFFFF;\n    border-color: light-dark(#ffffff" +
                    ", var(--global-dark-50));\n    box-sizing: border-box;\n    border-radius: 6px;" +
                    "\n    flex: none;\n    order: 0;\n    flex-grow: 0;\n    margin: 0px 0px;\n    outli" +
                    "ne: none;\n    background: #ffffff url(\'");
            // Example: if PathPrefix() returned "/hd/", the rule would read
            // url('/hd/images/search12.png').
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/search12.png\') no-repeat scroll left 10px center;\n" +
                    "    background-color: light-dark(var(--global-white-100), var(--global-dark-50));\n" +
                    "}\n\n#q:focus {\n    border: 1px solid var(--global-cyan-50);\n" +
                    "    background: #ffffff url(\'");
            __w.Write(LS.General.PathPrefix());
            // The light variant is always written first for :focus, whatever the mode.
            __w.Write("images/search12-dark.png\') no-repeat scroll left 10px center;\n    ");
            // In dark mode a second background declaration follows in the same rule. The later
            // declaration wins, so the dark color with the light icon replaces the light
            // background written just above.
            if (DarkMode) {
                __w.Write("\n        background: var(--global-dark-50) url(\'");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/search12.png\') no-repeat scroll left 10px center;\n    ");
            }
            __w.Write("\n}\n\n#q:hover {\n    background: #ffffff url(\'");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/search12-dark.png\') no-repeat scroll left 10px center;\n    ");
            // Applies the same override as for :focus, so hover and focus look alike in each mode.
            if (DarkMode) {
                __w.Write("\n        background: var(--global-dark-50) url(\'");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/search12.png\') no-repeat scroll left 10px center;\n    ");
            }
            // The rest of the sheet is fixed text: the placeholder colors and the right-hand
            // layout rules depend on no server value.
            __w.Write("\n}\n\n#q::placeholder {\n    color: light-dark(var(--global-neutral-60), #ddd" +
                    "ddd);\n}\n\n#q:hover::placeholder {\n    color: light-dark(var(--global-neutral" +
                    "-90), var(--global-white-100));\n}\n\n#q:focus::placeholder {\n    color: light-" +
                    "dark(var(--global-neutral-100), #dddddd);\n}\n\n/* Right part */\n\n#CloudLinkIn" +
                    "fo {\n    display: flex;\n    flex-direction: row;\n    align-items: flex-start;" +
                    "\n    padding: 0px;\n    position: static;\n    height: 32px;\n    flex: none;\n" +
                    "    order: 0;\n    flex-grow: 0;\n    margin: 0px 24px;\n}\n\n#Frame8 {\n    disp" +
                    "lay: flex;\n    flex-direction: row;\n    align-items: center;\n    padding: 0px;" +
                    "\n    position: static;\n    height: 32px;\n    flex: none;\n    order: 1;\n    fle" +
                    "x-grow: 0;\n}\n\n#CloudLinkButton {\n    display: flex;\n    flex-direction: row" +
                    ";\n    align-items: flex-start;\n    padding: 0px;\n    position: static;\n    wi" +
                    "dth: 184px;\n    height: 32px;\n    left: 208px;\n    top: 0px;\n    flex: none;" +
                    "\n    order: 1;\n    flex-grow: 0;\n    margin: 0px 8px;\n}\n\n#BarTool {\n    displ" +
                    "ay: flex;\n    flex-direction: row;\n    align-items: flex-start;\n    padding: 0" +
                    "px;\n    position: static;\n    height: 25px;\n    flex: none;\n    order: 0;\n    f" +
                    "lex-grow: 0;\n    margin: 0px 16px;\n}\n\n#userdetails {\n    position: static;" +
                    "\n    width: 24px;\n    height: 24px;\n    flex: none;\n    order: 1;\n    flex-grow" +
                    ": 0;\n    margin-top: 1px;\n}\n\n#mainlsmenu {\n    width: 100%;\n    overflow-x:" +
                    " hidden;\n    height: 34px;\n}\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            // With Disabled, ASP.NET does not run request validation on input for this page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1654595560;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }

    /// <summary>
    /// Uses the same page pattern as the top-bar class, with its own file path and stylesheet body.
    /// Session access is likewise read-only, so these requests take no exclusive session lock.
    /// </summary>
    public class css_knowledgebase_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        /// <summary>
        /// Shared per class, as in the top-bar page. This class keeps its own pair, so the two
        /// dependency lists never mix.
        /// </summary>
        private static bool __initialized;
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_knowledgebase_css_aspx() {
            this.AppRelativeVirtualPath = "~/css/Knowledgebase.css.aspx";
            if ((__initialized == false)) {
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/css/Knowledgebase.css.aspx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// No page events are wired up by name, as in the top-bar page.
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
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(css_knowledgebase_css_aspx __ctrl) {
            // Sets the same page options as the top-bar page: UTF-8 output, no view state or event
            // validation, and culture set before the render delegate is attached.
            this.ResponseEncoding = "utf-8";
            this.EnableViewState = false;
            this.EnableEventValidation = false;
            this.InitializeCulture();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the knowledge-base stylesheet. Dark mode changes box shadows only: the
        /// #fastactionsbar shadow color, and whether .kbCategoriesItem and the hovered posts get a
        /// shadow at all. The three icon URLs for .kbPost and .kbPostB take the path prefix.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
// Set before any output so the browser treats the body as CSS.
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
// The same one-week expiry and revalidation as the top bar, as the output depends on dark mode.
Response.Expires = 10080;
Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

// Read once per request; all three branches below use this one value.
bool DarkMode = LS.User.Current().DarkMode;

            
            // The chunk stops inside the #fastactionsbar rule so the branch below can add its
            // box-shadow before the rule is closed.
            __w.Write("\n\na {\n    border:none;\n    outline:none;\n}   \nhtml, body, #minwidth\n{\n" +
                    "    height: 100%;   \n}\n            \n#hdcontent \n{\n    margin-top: 102px;\n}\n\n" +
                    "#MainContent_hdmenubar \n{\n    height: 25px;\n}\n\n#fastactionsbar \n{\n" +
                    "    height: 35px; \n    width: 100%; \n    ");
            // Worked case: DarkMode true gives "box-shadow: -1px 1px 2px 0
            // var(--global-neutral-80)". False gives the same offsets with #CCCCCC.
            if (DarkMode) {
                __w.Write("\n        box-shadow: -1px 1px 2px 0 var(--global-neutral-80);\n    ");
            }
            else {
                __w.Write("\n        box-shadow: -1px 1px 2px 0 #CCCCCC;\n    ");
            }
            __w.Write("\n    position: fixed;\n    left: 0px;\n    z-index: 90;\n    background-color: light" +
                    "-dark(var(--global-white-100), var(--global-dark-20));\n    border-bottom: 1px " +
                    "solid #CCCCCC;\n    border-color: light-dark(var(--global-white-80), var(--glo" +
                    "bal-neutral-80));\n}\n#underactionsbar \n{\n    height: 2px;\n    margin-botto" +
                    "m: 4px;\n    width: 100%;\n}\n#kbcategoriesleft tr td div \n{\n    padding: 5px;" +
                    " \n}\n.menubar {\n    position: fixed;\n    z-index: 90;\n    height: 41px;\n   " +
                    " left: 0px;\n}\n/* css for timepicker */\n.ui-timepicker-div .ui-widget-header { mar" +
                    "gin-bottom: 8px; }\n.ui-timepicker-div dl { text-align: left; }\n.ui-timepicker-div" +
                    " dl dt { height: 25px; margin-bottom: -25px; }\n.ui-timepicker-div dl dd { margin:" +
                    " 0 10px 10px 65px; }\n.ui-timepicker-div td { font-size: 90%; }\n.ui-tpicker-grid-" +
                    "label { background: none; border: none; margin: 0; padding: 0; }\n\n.ui-timepicker" +
                    "-rtl{ direction: rtl; }\n.ui-timepicker-rtl dl { text-align: right; }\n#configtable " +
                    "#kbsearchbtnleft:hover \n{\n    color: #333;\n    text-decoration: none;\n}\n.ui-t" +
                    "imepicker-rtl dl dd { margin: 0 65px 10px 10px; }\n#hdMenuLeft dt\n{\n    font-weig" +
                    "ht: bold;\n    margin-left: 10px;\n    margin-top: 3px;\n    margin-bottom: 2px;\n" +
                    "    cursor: pointer;\n}\n#hdMenuLeft dd\n{\n    margin-left: 5px;\n    margin-bottom" +
                    ": 15px;\n    user-select: none;\n}\n#hdMenuLeft dd ul \n{\n    padding: 0px;\n    l" +
                    "ist-style: none;   \n}\n#hdMenuLeft dd label {\n    display: block;\n    margin-bott" +
                    "om: 5px;\n    font-weight: bold;\n}\n#hdMenuLeft dd input {\n    width: 25px;\n    " +
                    "height: 13px;\n    padding: 0;\n    margin:0;\n    vertical-align: bottom;\n    top" +
                    ": -1px;\n    *overflow: hidden;\n}\n        \n#kbCategories {\n    float: left;\n " +
                    "   width: 100%;\n    background: none no-repeat scroll 0 center #F4F4F4;\n    -moz-b" +
                    "order-radius: 7px;\n    border-radius: 7px;\n    font-size: 12px;\n    text-align:" +
                    " left;\n    color: #333333;\n    font-family: Arial,Helvetica,sans-serif;\n    font" +
                    "-style: normal;\n    font-variant: normal;\n    margin-top: 10px;\n    padding-bott" +
                    "om: 25px;\n}\n\n#kbCategoriesWrapper {\n    background-color: light-dark(var(--gl" +
                    "obal-white-100), var(--global-dark-7));\n    margin: 5px 10px 10px 10px;\n    -moz-bo" +
                    "rder-radius: 4px;\n    border-radius: 4px;\n    float: left;\n    padding-bottom: " +
                    "15px;\n}\n    \n.kbCategoriesItem {\n    width: 370px;\n    float: left;\n    border" +
                    "-radius: 5px 5px 5px 5px;\n    ");
            // Only light mode gets this shadow. In dark mode the property is left out, so this
            // rule gives the item no box-shadow.
            if (!DarkMode) {
                __w.Write("\n        box-shadow: 5px 5px 10px #DDDDDD;\n    ");
            }
            __w.Write("\n    background: light-dark(var(--global-white-100), var(--global-dark-10));\n    m" +
                    "argin-right: 15px;\n    margin-top: 10px;\n    padding-bottom: 7px;\n}\n    \n.kbCat" +
                    "egoriesItem a {\n    text-decoration: none;\n    margin: 5px;\n}\n    \n.kbCategori" +
                    "esTitle {\n    border-bottom: 1px solid #F2F2F2;\n    border-color: light-dark(#F2F" +
                    "2F2, var(--global-dark-40));\n    color: #ffffff;\n    font-size: 14px;\n    margi" +
                    "n: 0px 0px 10px 0px;\n    min-width: 300px;\n    padding-bottom: 5px;\n    padding-t" +
                    "op: 5px;\n}\n    \n.kbCategoriesTitle a span:first-child {\n    font-weight: bold;" +
                    "\n}\n        \n.kbCategoriesItem table tr td a:hover {\n    text-decoration: underlin" +
                    "e;\n}\n        \n.kbPost, .kbPostB  \n{\n    overflow: hidden;\n    position: relat" +
                    "ive;\n    float: left;\n    padding-top: 3px;\n    width: 325px;\n    cursor: pointe" +
                    "r;\n}\n        \n.kbPost {\n    background: url(\"");
            // Double quotes wrap this URL, unlike the single quotes in the top-bar sheet. The
            // prefix goes directly before images/.
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/file.gif\") no-repeat scroll 8px 12px transparent;\n    padding-left: 25px;" +
                    "\n    margin-left: 10px;\n    padding-bottom: 10px;\n}\n\n.kbCategoriesItem .kbPo" +
                    "st {\n    background: url(\"");
            // Inside a category item the same icon sits 5px lower, at 17px instead of 12px.
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/file.gif\") no-repeat scroll 8px 17px transparent;\n}\n        \n.kbPostB" +
                    "\n{\n    background: url(\"");
            // Writes the larger icon for .kbPostB. The background-position-x and -y lines after it
            // override the 10px 15px given in the shorthand, and the later background-color
            // replaces transparent.
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/fileBigger.gif\") no-repeat scroll 10px 15px transparent;\n    background-" +
                    "position-x: 11px;\n    background-position-y: 13px;\n    padding-left: 40px;\n   " +
                    " background-color: light-dark(var(--global-white-100), var(--global-dark-10));\n}" +
                    "\n        \n.kbPostB, .kbPost \n{\n    border: solid 1px #ddd;\n    border-radius: 3" +
                    "px;\n    overflow: hidden;\n    padding-top: 10px;\n    margin-right: 15px;\n    marg" +
                    "in-bottom: 15px;\n    border-color: light-dark(#dddddd, var(--global-dark-40));\n}" +
                    "\n        \n.kbPostB p \n{\n    color: grey;\n    float: left;\n    margin-left: 25" +
                    "px;\n}\n        \n#kbtitle a:hover \n{\n    text-decoration: none;   \n}\n        " +
                    "\n.kblink \n{\n    white-space: pre-wrap;  \n    word-wrap: break-word;\n    white-spa" +
                    "ce: normal;\n    display: block;\n}\n        \n#kbcategoriesleft tr \n{\n    cursor" +
                    ": pointer;   \n}\n        \n#kbcategoriesleft tr:hover\n{\n    background-color: l" +
                    "ight-dark(#F5F5F5, var(--global-dark-50));\n    color: light-dark(var(--global-neut" +
                    "ral-90), var(--global-white-100));\n}\n        \n#kbcategoriesleft tr.active\n{\n  " +
                    "  background-color: light-dark(#777, var(--global-dark-50));   \n    color: white;" +
                    "\n    font-weight: bold;\n}\n        \n.catlink\n{\n    color: #ffffff!important;" +
                    "\n}\n.catlink:hover \n{\n    color: #eee!important;   \n}\n        \n#kbheader \n{" +
                    "\n    line-height: 25px;\n    padding:5px 15px;\n    margin: -1px -1px 0px -1px;\n  " +
                    "  border: solid 1px #ccc;\n    border-top: none;\n    border-color: light-dark(#c" +
                    "ccccc, var(--global-dark-40));\n    background-color: light-dark(#f7f7f7, var(--globa" +
                    "l-dark-40));\n}\n#kbcontainer \n{\n    background-color: light-dark(var(--global-w" +
                    "hite-100), var(--global-dark-10));\n    border: solid 1px #ccc;\n    border-radiu" +
                    "s: 2px;\n    border-color: light-dark(#cccccc, var(--global-dark-40));\n}\n.datas" +
                    "plitter \n{\n    width: 935px;\n    border: 0;\n    height: 1px;\n    background-i" +
                    "mage: -webkit-linear-gradient(left, rgba(0,60,180,0.15), rgba(0,60,180,0.15), rgba(0" +
                    ",60,180,0.05));\n    background-image: -moz-linear-gradient(left, rgba(0,60,180,0.1" +
                    "5), rgba(0,60,180,0.15), rgba(0,60,180,00.05));\n    background-image: -o-linear-g" +
                    "radient(left, rgba(0,60,180,0.15), rgba(0,60,180,0.15), rgba(0,60,180,0.05));\n    " +
                    "float: left;       \n}\n.kbPostB:hover, .kbPost:hover\n{\n    ");
            // The hover shadow is written only in light mode, so in dark mode the hover rule stays
            // empty.
            if (!DarkMode) {
                __w.Write("\n        box-shadow: 2px 2px 2px #ccc;\n    ");
            }
            // Final fixed chunk; the attachment-list rules depend on no server value.
            __w.Write("\n}\n#ticketfiles div \n{\n    background-color: #edf2f5;\n    border: 1px solid" +
                    " #b1c6f5;\n    border-radius: 3px;\n    color: #000000;\n    float: left;\n    font-f" +
                    "amily: Arial,Helvetica,sans-serif;\n    font-size: 12px;\n    height: 20px;\n    m" +
                    "argin-bottom: 4px;\n    margin-left: 6px;\n    margin-top: 4px;\n    padding: 2px 4" +
                    "px 0 3px;\n    box-shadow: 1px 1px 1px #dfdfdf;\n}\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A fixed number for this class, distinct from the top-bar page's value.
            return 1074487369;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
