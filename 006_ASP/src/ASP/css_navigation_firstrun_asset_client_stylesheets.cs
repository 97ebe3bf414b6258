/*
 * Serves four stylesheets over HTTP as pages whose rendering writes CSS text instead of markup:
 * the left navigation menu, the first-run administrator credentials dialog, the asset views and
 * the client header. Every class follows the same path. The constructor records its virtual path
 * and, once per class, stores a wrapped dependency list in static fields. FrameworkInitialize sets
 * the encoding, turns off view state and event validation, and installs a render delegate.
 * ProcessRequest then runs the page pipeline, which calls that delegate to write the response. The
 * delegates mix fixed CSS with values computed per request: widths offset from
 * GetNavigationLeftWidth(), borders and shadows picked by the current user's DarkMode, image URLs
 * prefixed by PathPrefix(), and a header height that depends on the customheader request value.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// css_navigation_css 的类
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
    public class css_navigation_css_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of this class. It stays false until the first constructor has
        /// stored the dependency list, and later instances then skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped form of the dependency list. It is built once from the page's own
        /// virtual path and handed to AddWrappedFileDependencies on each FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_navigation_css_aspx() {
            // Records the app-relative path of the page file this class renders. The same path is
            // the only entry in the dependency list below.
            this.AppRelativeVirtualPath = "~/css/Navigation.css.aspx";
            // Runs only while the static flag is still false. After that, every new instance
            // reuses the stored list as it is.
            if ((global::ASP.css_navigation_css_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[] {
                        "~/css/Navigation.css.aspx"};
                // Converts the one-element string array into the form AddWrappedFileDependencies
                // accepts, so it is not rebuilt for each request.
                global::ASP.css_navigation_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                global::ASP.css_navigation_css_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Gives typed access to the request's profile. The explicit cast throws
        /// InvalidCastException if the profile is of another type, while a null profile passes
        /// through as null.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false stops the page from hooking up handlers such as Page_Load by name, so
        /// output comes only from the render delegate installed in __BuildControlTree.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Exposes the application object as global_asax. As with Profile, the cast throws if the
        /// context holds an application of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Configures the page object itself. No child controls are added, so the render delegate
        /// set at the end is the only source of output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_navigation_css_aspx @__ctrl) {
            // The CSS text written by the render delegate is sent encoded as UTF-8.
            @__ctrl.ResponseEncoding = "utf-8";
            // No form is rendered, so this response keeps no view state or event validation data.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Replaces normal child-control rendering. When the page renders, it calls
            // __Render__control1 with its writer, and that method writes the whole stylesheet.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the navigation stylesheet. Most colours use CSS light-dark(), which the browser
        /// resolves from its colour scheme. The right border of #navigationLeft and the small
        /// button's border are instead chosen on the server from the user's DarkMode setting, so
        /// the same URL yields different text for different users.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
#line 1 "..\..\css\Navigation.css.aspx"
 


#line default
#line hidden
// Labels the body as CSS. A browser that receives a stylesheet under the page's usual HTML content
// type can refuse to apply it.
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
// Response.Expires is in minutes, so 60*24*7*1 = 10080 is one week. The stylesheet depends on the
// dark-mode setting and the menu width, so the browser is told to fetch it again before reusing it.
Response.Expires = 60*24*7*1;
Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

// Read once per request and used for the menu border below. Member access on a null result from
// Current() would throw NullReferenceException before any CSS is written.
bool DarkMode = LS.User.Current().DarkMode;

#line 11 "..\..\css\Navigation.css.aspx"
 





#line default
#line hidden
   // Opens the menu container rule. The literal ends right after "width: " because the next write
   // supplies the number.
   __w.Write("\n\n#navigationLeft {\n    display: flex;\n    flex-direction: column;\n    align-items: flex-start;\n    padding: 0px 24px 16px 24px;\n    position: fixed;\n    width: ");
#line 24 "..\..\css\Navigation.css.aspx"
            // Writes the menu width minus 40. For a GetNavigationLeftWidth() of 250 this gives
            // 210, followed by "px;". HtmlEncode renders the integer as its decimal text. A result
            // below zero gives a negative width, which browsers discard.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 40)));
#line 24 "..\..\css\Navigation.css.aspx"
                             // Continues the rule with fixed properties and stops just before
                             // border-right, so the branch below can supply it.
                             __w.Write("px;\n    height: 100%;\n    background: light-dark(var(--global-neutral-10), var(--global-dark-0));\n    flex: none;\n    order: 0;\n    flex-grow: 0;\n    margin: 0px 0px;\n    overflow-y: auto;\n    font-family: \'Inter\';\n    overflow-x: hidden;\n    font-style: normal;\n    font-size: 12px;\n    line-height: 100%;\n    font-feature-settings: \'salt\' on;\n    ");
#line 34 "..\..\css\Navigation.css.aspx"
    // Both branches write a 3px solid right border. Only the colour variable differs: the dark
    // palette when DarkMode is true, the neutral palette otherwise.
    if (DarkMode) {
    
#line default
#line hidden
   __w.Write("\n        border-right: solid 3px var(--global-dark-20);\n    ");
#line 36 "..\..\css\Navigation.css.aspx"
    } else {
    
#line default
#line hidden
   __w.Write("\n        border-right: solid 3px var(--global-neutral-30);\n    ");
#line 38 "..\..\css\Navigation.css.aspx"
    }
    
#line default
#line hidden
   // Closes #navigationLeft and opens .navigation-frame, again leaving its width to the next
   // write.
   __w.Write("\n    z-index: 11;\n    user-select: none;\n}\n\n.navigation-frame {\n    display: flex;\n    flex-direction: column;\n    align-items: flex-start;\n    padding: 0px;\n    position: static;\n    width: ");
#line 49 "..\..\css\Navigation.css.aspx"
            // The frame width is the menu width minus 94. With 250 that is 156px, narrower than
            // the 210px container.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 94)));
#line 49 "..\..\css\Navigation.css.aspx"
                             __w.Write("px;\n    flex: none;\n    flex-grow: 0;\n    margin-top: 16px;\n}\n\n.navigation-frame .navigation-link {\n    display: flex;\n    flex-direction: column;\n    align-items: flex-start;\n    position: static;\n    flex: none;\n    flex-grow: 0;\n    \n}\n\n.navigation-frame .navigation-link:not(:last-child) {\n    margin-bottom: 2px;\n}\n\n.navigation-frame > span {\n    font-weight: 600;\n    margin-bottom: 8px;\n    padding-left: 8px;\n}\n\n.navigation-frame .navigation-link > a {\n    font-weight: 400;\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n    text-decoration: none;\n    padding: 4px 8px;\n    width: ");
#line 88 "..\..\css\Navigation.css.aspx"
            // Link anchors get the menu width minus 54, which is 196 for 250. The rule also gives
            // them 8px padding on the left and the right.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 54)));
#line 88 "..\..\css\Navigation.css.aspx"
                             __w.Write("px;\n    border-radius: 4px;\n    height: 16px;\n    line-height: 100%;\n}\n\n.navigation-frame .navigation-link > a td:first-child {\n    width: 16px;\n}\n\n.navigation-frame .navigation-link > a:not(.Button-sm) td:last-child {\n    width: 16px;\n}\n\n.navigation-frame .navigation-link > a:not(.Button-sm) td:nth-child(2) {\n    width: ");
#line 102 "..\..\css\Navigation.css.aspx"
            // The middle table cell of a non-button link gets the menu width minus 90, which is
            // 160 for 250. The same value is written as max-width next, so longer text is clipped
            // with an ellipsis.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 90)));
#line 102 "..\..\css\Navigation.css.aspx"
                             __w.Write("px;\n    max-width: ");
#line 103 "..\..\css\Navigation.css.aspx"
            // Same expression as the width above, computed by a second call.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 90)));
#line 103 "..\..\css\Navigation.css.aspx"
                             // This long literal holds the hover, active, count and inactive-link
                             // rules. It ends inside the .Button-sm rule so that a dark-mode-only
                             // border can be inserted.
                             __w.Write("px;\n    word-wrap: break-word;\n    overflow: hidden;\n    text-overflow: ellipsis;\n    height: 16px;\n}\n\n.navigation-frame .navigation-link > a.Button-sm td:nth-child(2) {\n    height: 15px;\n}\n\n.navigation-frame td:first-child img {\n    margin-right: 8px;\n}\n\n.navigation-frame .navigation-link:not(.inactive-link) > a:not(.Button-sm):hover {\n    background: light-dark(var(--global-neutral-30), var(--global-dark-30)) !important;\n    color: light-dark(var(--global-neutral-100), var(--global-white-100)) !important;\n    text-decoration: none;\n}\n\n.navigation-frame .navigation-link:not(.inactive-link) .cloudInfo.is-new:not(.active) {\n    background: light-dark(var(--global-blue-10), var(--global-blue-40));\n}\n\n.navigation-frame .navigation-link > a.active {\n    background: light-dark(var(--global-neutral-30), var(--global-dark-30));\n    color: light-dark(var(--global-neutral-100), var(--global-white-100));\n    font-weight: 600;\n}\n\n.navigation-frame .navigation-link .left-menu-chevron:hover {\n    background-color: light-dark(var(--global-white-100), var(--global-dark-50));\n}\n\n.navigation-frame .navigation-link .navigation-amount {\n    color: var(--global-neutral-60);\n    margin-left: 8px;\n}\n\n.navigation-frame .inactive-link a {\n    color: var(--global-neutral-60);\n}\n\n/* button */\n\n.navigation-frame .navigation-link a.Button-sm {\n    padding: 4px 8px;\n    background: light-dark(var(--global-neutral-90), var(--global-dark-10));\n    ");
#line 132 "..\..\css\Navigation.css.aspx"
// Unlike the border of #navigationLeft, this branch has no else. In light mode this stylesheet
// gives the button no border declaration.
if (LS.User.Current().DarkMode) {
    
#line default
#line hidden
   __w.Write("\n        border: 1px solid var(--global-neutral-80);\n    ");
#line 134 "..\..\css\Navigation.css.aspx"
}
    
#line default
#line hidden
   // Closes the button rules and opens .navigation-zoom, leaving its width to the next write.
   __w.Write("\n    border-radius: 4px;\n    color: var(--global-white-100);\n    width: auto;\n    font-size: 14px;\n}\n\n.navigation-frame .navigation-link a.Button-sm:hover {\n    background: light-dark(var(--global-neutral-100), var(--global-dark-30));\n    color: var(--global-white-100);\n}\n\n/* zoom */\n\n.navigation-zoom {\n    padding: 16px;\n    background-color: light-dark(var(--global-white-100), var(--global-dark-0));\n    width: ");
#line 147 "..\..\css\Navigation.css.aspx"
            // The zoom panel width is the menu width minus 70, which is 180 for 250. The panel
            // also has 16px padding on every side.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 70)));
#line 147 "..\..\css\Navigation.css.aspx"
                             __w.Write("px;\n    font-weight: 600;\n}\n\n.navigation-zoom a {\n    font-weight: normal;\n}\n\n.navigation-zoom #restslider {\n    float: right;\n}\n\n.navigation-zoom #slider-range {\n    width: ");
#line 157 "..\..\css\Navigation.css.aspx"
            // The slider track width is the menu width minus 79, which is 171 for 250.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetNavigationLeftWidth() - 79)));
#line 157 "..\..\css\Navigation.css.aspx"
                             // The remaining rules for the slider badge, the handles and the
                             // navigation popup are fixed text with no per-request values. Popup
                             // links use a constant 150px width rather than one derived from the
                             // menu width.
                             __w.Write("px;\n    margin-top: 12px;\n    height: 2px;\n}\n\n.navigation-zoom #sliderdata {\n    background: var(--global-cyan-50);\n    border-radius: 100px;\n    width: 30px;\n    color: var(--global-white-100);\n    font-weight: normal;\n    font-weight: 500;\n    font-size: 10px;\n    line-height: 100%;\n    margin-top: 12px;\n    padding: 3px 4px;\n}\n\n.navigation-zoom .ui-slider-range {\n    background: var(--global-cyan-60);\n}\n\n.navigation-zoom .ui-slider-handle {\n    background: var(--global-cyan-60);\n    border-radius: 100px;\n    height: 12px;\n    width: 12px;\n    top: -6px;\n}\n\n/* popup */\n\n.navigation-popup {\n    display: none;\n    left: -999px;\n    position: fixed;\n    border: 1px solid var(--global-neutral-30);\n    border-color: light-dark(var(--global-neutral-30), var(--global-dark-40));\n    background-color: light-dark(var(--global-white-100), var(--global-dark-30));\n    padding: 16px;\n    z-index: 100;\n    border-radius: 6px;\n    box-shadow: 0px 4px 100px rgba(176, 178, 181, 0.25);\n    font-family: \'Inter\';\n    font-style: normal;\n    font-size: 12px;\n    line-height: 100%;\n    font-feature-settings: \'salt\' on;\n    max-height: 140px;\n    overflow-x: hidden;\n    overlow-y: auto;\n}\n\n.navigation-popup > a {\n    font-weight: 400;\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n    text-decoration: none;\n    padding: 5px 8px;\n    width: 150px;\n    border-radius: 4px;\n    display: block;\n    word-wrap: break-word;\n    overflow: hidden;\n    text-overflow: ellipsis;\n}\n\n.navigation-popup > a img {\n    margin-right: 8px;\n}\n\n.navigation-popup > a:hover {\n    background: light-dark(var(--global-neutral-30), var(--global-dark-50));\n    color: light-dark(var(--global-neutral-100), var(--global-white-100));\n    text-decoration: none;\n}\n");
#line 236 "..\..\css\Navigation.css.aspx"
      
    }
        
        /// <summary>
        /// Runs from the base page pipeline before the render step. The base call comes first.
        /// __BuildControlTree then applies the encoding and state settings and installs the render
        /// delegate, and the static dependency list from the constructor is attached to this
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.css_navigation_css_aspx.@__fileDependencies);
            // Request validation is off for this page, so request values are read without the
            // framework's check for markup-like input.
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Reports a fixed constant as this page type's hash code. Nothing in the class varies
            // it.
            return 1654595560;
        }
        
        /// <summary>
        /// Handler entry point. It hands the context to the base Page pipeline, which calls
        /// FrameworkInitialize and later renders through the delegate.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// css_firstrun_admincredentials_css 的类
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
    public class css_firstrun_admincredentials_css_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// This per-class flag is separate from the navigation page's flag and plays the same
        /// once-only role.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_firstrun_admincredentials_css_aspx() {
            // Path of the first-run credentials stylesheet, which is also the single entry of its
            // dependency list.
            this.AppRelativeVirtualPath = "~/css/firstrun-admincredentials.css.aspx";
            if ((global::ASP.css_firstrun_admincredentials_css_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[] {
                        "~/css/firstrun-admincredentials.css.aspx"};
                global::ASP.css_firstrun_admincredentials_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                global::ASP.css_firstrun_admincredentials_css_aspx.@__initialized = true;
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
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_firstrun_admincredentials_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the admin-credentials dialog stylesheet. Apart from two image URLs, the text is
        /// the same on every request: it has no DarkMode branches and no computed sizes.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
#line 1 "..\..\css\firstrun-admincredentials.css.aspx"
 


#line default
#line hidden
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
// Sets an expiry of 10080 minutes, one week. No cacheability change follows, unlike the navigation
// and asset stylesheets, whose text depends on DarkMode.
Response.Expires = 60*24*7*1;

#line 8 "..\..\css\firstrun-admincredentials.css.aspx"
 




#line default
#line hidden
   // A single literal carries every fixed rule, up to the opening quote of the url() for the
   // failed-requirement bullet image.
   __w.Write("\n\n#builtInCredentialsOverlay {\n    background: rgb(0,0,0,0.7);\n    position: fixed;\n    top: 0;\n    left: 0;\n    height: 100%;\n    width: 100%;\n    display: flex;\n    align-items: center;\n    justify-content: center;\n    z-index: 999999;\n    color: #555555;\n    font-weight: 200;\n    line-height: normal;\n    font-size: 16px;\n}\n\n#builtInCredentialsModal {\n    background: #f4f4f4;\n    border-radius: 4px;\n    width: 830px;\n    height: 715px;\n    font-family: \'Segoe UI\', Tahoma, Geneva, Verdana, sans-serif;\n    padding: 30px;\n    box-sizing: border-box;\n    position: relative;\n}\n\n    #builtInCredentialsModal input,\n    #builtInCredentialsModal textarea {\n        outline: 0;\n    }\n\n.builtInCredentialsHeader {\n    display: flex;\n    justify-content: center;\n}\n\n    .builtInCredentialsHeader span {\n        font-size: 24px;\n        font-weight: normal;\n    }\n\n#builtInCredentialsModal_screen1 fieldset {\n    border: 1px solid #d5d7d7;\n    border-radius: 4px;\n    width: 100%;\n    font-size: 0.8em;\n    padding: 15px;\n}\n\n#builtInCredentialsModal_screen2 fieldset,\n#btnAdminCredentialSubmitKey_update fieldset {\n    border: 1px solid #d5d7d7;\n    border-radius: 4px;\n    font-size: 0.8em;\n    padding: 0px;\n}\n\n#builtInCredentialsOverlay fieldset legend {\n    width: auto;\n    margin-left: auto;\n    margin-right: auto;\n}\n\n#builtInCredentialsOverlay fieldset > span,\n#footerContainer_screen1 span {\n    text-align: center;\n    display: block;\n}\n\n#builtInCredentialsOverlay fieldset input:not([type=\"checkbox\"]),\n#builtInCredentialsOverlay fieldset .orangeBtn,\n#btnAdminCredentialSubmitKey,\n#btnAdminCredentialSubmitKey_update {\n    display: block;\n    margin: 15px auto;\n    text-align: center;\n    width: 50%;\n}\n\n#btnContinue {\n    display: block;\n    margin: 15px auto;\n    height: 30px;\n    text-align: center;\n    width: 50%;\n}\n\n.stylishbuiltInCredentialsOverlay {\n    border: 1px solid rgb(175, 175, 175);\n    border-radius: 4px;\n    padding: 2px 7px;\n    box-sizing: border-box;\n}\n\n::placeholder {\n    color: #d5d7d7;\n    opacity: 1; /* Firefox */\n}\n\n::-ms-input-placeholder { /* Microsoft Edge */\n    color: #d5d7d7;\n}\n\n#submitKey_update fieldset {\n    margin-top: 50px;\n    margin-bottom: 10px;\n    background-color: #ffffff;\n}\n\n#btnAdminCredentialSubmitKey,\n#btnAdminCredentialSubmitKey_update {\n    margin-top: 15px;\n}\n\n.orangeBtn {\n    background-color: #ff8a00;\n    color: #ffffff;\n    border-color: #ff8a00;\n    cursor: pointer;\n    display: inline-block;\n    padding: 8px 20px;\n    line-height: 14px;\n    border: solid 2px #F4F4F4 !important;\n}\n\n    .orangeBtn:hover {\n        background: #ff9911;\n        transition: all .5s;\n        text-decoration: none;\n    }\n\n.disabledBtn {\n    background: #ffad4d;\n    border-color: #ffb55d;\n}\n\n.invalidInput {\n    border: 1px solid #ff937f;\n    box-shadow: 1px 1px 2px rgb(249, 161, 161);\n}\n\n.errorBlock {\n    color: #ff0000;\n    text-align: center;\n    height: 18px;\n    width: 100%;\n    font-weight: 300;\n}\n\n#adminAccountUsername, #adminAccountPassword, #winUsername {\n    border-radius: 4px;\n    width: 250px;\n    padding: 3px;\n    margin-top: 5px;\n    position: relative;\n}\n\n#showPasswordButton {\n    margin-left: -40px;\n    font-size: 10px;\n    font-weight: bold;\n    cursor: pointer;\n    position: relative;\n}\n\n#passwordError, #usernameError, #winUsernameError, #globalAdminCredsError {\n    font-weight: 400;\n    color: #ff0000;\n}\n#winUsernameError {\n    display: inline-block;\n    max-width: 390px;\n}\n\n#globalAdminCredsError {\n    max-height: 45px;\n    float: left;\n    overflow: hidden;\n    margin-top: -5px;\n}\n\n.titles {\n    font-weight: 500;\n    color: #555555 !important;\n}\n\n.inputError {\n    border-color: #ff0000;\n    color:#ff0000;\n}\n\n#reqUppercaseImg, #reqLowercaseImg, #reqNumberImg, #reqLengthImg {\n    width: 16px;\n    height: 16px;\n    margin-right: 5px;\n}\n\n.adminCredentialDiv {\n    text-align: left; \n    color: #808080;\n    width: 100%\n}\n\nli.reqError {\n    list-style-image: url(\'");
#line 190 "..\..\css\firstrun-admincredentials.css.aspx"
       // PathPrefix() is written without encoding, and the image path is appended directly after
       // it. A prefix of /app/ yields url('/app/images/cross-circle.png'). A prefix without a
       // trailing slash would run straight into the folder name.
       __w.Write(LS.General.PathPrefix());
#line 190 "..\..\css\firstrun-admincredentials.css.aspx"
                    __w.Write("images/cross-circle.png\');\n    color: #ff0000;\n}\n\nli.reqOk {\n    list-style-image: url(\'");
#line 193 "..\..\css\firstrun-admincredentials.css.aspx"
            // Second prefix for the passed-requirement bullet. The two bullet rules differ only in
            // image file and text colour.
            __w.Write(LS.General.PathPrefix());
#line 193 "..\..\css\firstrun-admincredentials.css.aspx"
                    __w.Write("images/check-circle.png\');\n    color: #008000;\n}\n\nhr {\n    color: #eeeeee;\n}\n");
#line 197 "..\..\css\firstrun-admincredentials.css.aspx"
      
    }
        
        /// <summary>
        /// Same setup order as in the navigation page, using this class's own static dependency
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the list built by this class's constructor, not the list of any other page.
            this.AddWrappedFileDependencies(global::ASP.css_firstrun_admincredentials_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1252864441;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// css_asset_master_css 的类
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
    public class css_asset_master_css_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_asset_master_css_aspx() {
            // Path of the asset stylesheet and its only dependency.
            this.AppRelativeVirtualPath = "~/css/asset.master.css.aspx";
            if ((global::ASP.css_asset_master_css_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[] {
                        "~/css/asset.master.css.aspx"};
                global::ASP.css_asset_master_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                global::ASP.css_asset_master_css_aspx.@__initialized = true;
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
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_asset_master_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the asset view stylesheet. Only the popup menu shadow depends on the server-side
        /// DarkMode value. Backgrounds and borders use light-dark() and are resolved by the
        /// browser.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
#line 1 "..\..\css\asset.master.css.aspx"
 


#line default
#line hidden
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
// 60*24*7*1 minutes = 10080, one week. The shadow depends on the current mode, so the browser is
// told to fetch the stylesheet again before reusing it.
Response.Expires = 60*24*7*1;
Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

// Read once and used by a single branch. A null result from Current() would throw here, before any
// CSS is written.
bool DarkMode = LS.User.Current().DarkMode;

#line 11 "..\..\css\asset.master.css.aspx"
 


#line default
#line hidden
   // Fixed rules for the body, the spinner and the popup menu tables. The literal ends inside the
   // popup rule that the shadow branch completes.
   __w.Write("\n\nbody {\n    background-color: light-dark(var(--global-white-100), var(--global-dark-0));\n}\n\n.ui-spinner {\n    display: inline-block;\n    overflow: hidden;\n    padding: 0;\n    position: relative;\n    vertical-align: middle;\n}\n\n.ui-spinner-input {\n    background: none repeat scroll 0 0 transparent;\n    border: medium none;\n    margin: 0.2em 22px 0.2em 0.4em;\n    padding: 0;\n    vertical-align: middle;\n}\n\n.ui-spinner-button {\n    cursor: default;\n    display: block;\n    font-size: 0.5em;\n    height: 50%;\n    margin: 0;\n    overflow: hidden;\n    padding: 0;\n    position: absolute;\n    right: 0;\n    text-align: center;\n    width: 16px;\n    z-index: 100;\n}\n\n.ui-spinner a.ui-spinner-button {\n    border-bottom: medium none;\n    border-right: medium none;\n    border-top: medium none;\n}\n\n.ui-spinner .ui-icon {\n    left: 0;\n    margin-top: -8px;\n    position: absolute;\n    top: 50%;\n}\n\n.ui-spinner-up {\n    top: 0;\n}\n\n.ui-spinner-down {\n    bottom: 0;\n}\n\n.ui-spinner .ui-icon-triangle-1-s {\n    background-position: -65px -16px;\n}\n\n.lef2 {\n    position: relative;\n}\n\n.menupopuptbl, .menupopuptbl2, .menupopuptbl3 {\n    position: absolute;\n    background: light-dark(#FDFDFC, var(--global-dark-10));\n    ");
#line 91 "..\..\css\asset.master.css.aspx"
    // Dark mode writes the shadow in a dark palette variable, light mode in a fixed #ccc grey.
    // Both use the same 2px offsets and 3px blur.
    if (DarkMode) {
    
#line default
#line hidden
   __w.Write("\n        box-shadow: 2px 2px 3px var(--global-dark-30);\n    ");
#line 93 "..\..\css\asset.master.css.aspx"
    } else {
    
#line default
#line hidden
   __w.Write("\n        box-shadow: 2px 2px 3px #ccc;\n    ");
#line 95 "..\..\css\asset.master.css.aspx"
    }
    
#line default
#line hidden
   // The rest of the sheet, from the popup border to the interface tables, is fixed text with no
   // further server-side values.
   __w.Write("\n    border: solid 1px #ccc;\n    border-color: light-dark(#ccc, var(--global-neutral-80));\n    padding: 2px 3px 3px 3px;\n}\n\n.menupopuptbl {\n    left: -1px;\n    top: 24px;\n    z-index: 100;\n}\n\n.menupopuptbl tr td {\n    border-bottom: 1px dotted #e1e1e1;\n}\n\n.menupopuptbl2 {\n    left: 25px;\n    top: -3px;\n    z-index: 101;\n}\n\n.menupopuptbl3 {\n    left: 23px;\n    top: -3px;\n    z-index: 101;\n}\n\n.menupopuptbl .popup:hover {\n    color: #ff6600 !important;\n}\n\n/* moved from asset page */\n\n#userRelationsTable p {\n    margin-top: 3px;\n    margin-bottom: 1px;\n}\n\n#hiddendiv {\n    z-index: 1100;\n    background: light-dark(var(--global-white-100), var(--global-dark-0));\n    padding: 7px;\n}\n\n.hidden {\n    display: none;\n}\n\n.last-child {\n    border-bottom: 1px solid grey;\n}\n\n#map {\n    float: left;\n    position: relative;\n    width: 100%;\n}\n\n#map > div {\n    height: auto;\n    margin: 2px;\n    padding: 3px;\n    z-index: 9;\n    background: #121212;\n    background: linear-gradient(#666666, #121212);\n    border: 1px solid #555555;\n}\n\n    #map > div span, #map > div img {\n        margin-right: 2px;\n    }\n\n#map a {\n    color: #ffffff !important;\n}\n\n.draggable {\n    box-shadow: 7px 6px 8px #777777;\n    border-radius: 5px;\n}\n\n    .draggable img {\n        cursor: pointer;\n    }\n\ndiv.assetpin:after {\n    content: \"\";\n    position: absolute;\n    bottom: -15px; /* value = - border-top-width - border-bottom-width */\n    left: 2px; /* controls horizontal position */\n    border-width: 15px 10px 0; /* vary these values to change the angle of the vertex */\n    border-style: solid;\n    border-color: #121212 transparent;\n    display: block;\n    width: 0;\n}\n\n#userRelationsTable thead td {\n    color: #333333;\n}\n\n#map > div.positionedasset:after {\n    content: \"\";\n    position: absolute;\n    bottom: -14px; /* value = - border-top-width - border-bottom-width */\n    left: 2px; /* controls horizontal position */\n    border-width: 15px 10px 0; /* vary these values to change the angle of the vertex */\n    border-style: solid;\n    border-color: #00333E transparent;\n    display: block;\n    width: 0;\n}\n\n#map > div.positionedasset {\n    height: auto;\n    margin: 2px;\n    padding: 3px;\n    z-index: 10;\n    background: #00333E;\n    background: linear-gradient(#0077ff, #00333E);\n    border: none;\n}\n\n.hiddenpin {\n    font-size: 0px;\n    line-height: 0;\n    margin: 0;\n    padding: 0;\n    height: 0;\n}\n\n.dragimg {\n    vertical-align: middle;\n}\n\n#assetMenuLeft > div {\n    overflow-x: hidden;\n    overflow-y: auto;\n}\n\n#assetDescription {\n    color: #999999;\n    overflow: hidden;\n    text-overflow: ellipsis;\n    width: 420px;\n    display: inline-block;\n    white-space: nowrap;\n    word-break: break-all;\n}\n\ntr.assetsummaryrow > td:first-child {\n    white-space: nowrap;\n    min-width: 120px;\n}\n\ntr.assetsummaryrow > td:nth-child(2) {\n    white-space: normal;\n    max-width: 450px;\n    word-break: break-all;\n}\n\ntr.assetsummaryrow td:nth-child(2) a {\n    max-width: 430px;\n    display: inline-block;\n    word-wrap: break-word;\n    white-space: pre-wrap;\n}\n\ntr.assetsummaryrow td:nth-child(2) img:first-child {\n    vertical-align: top;\n}\n\n#switchinterfaces tbody td, #linuxinterfaces tbody td {\n    vertical-align: top;\n}\n");
#line 223 "..\..\css\asset.master.css.aspx"
      
    }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches this class's own dependency list, built once by its constructor.
            this.AddWrappedFileDependencies(global::ASP.css_asset_master_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 369184611;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// css_client_master_css 的类
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
    public class css_client_master_css_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_client_master_css_aspx() {
            // Path of the client header stylesheet and its only dependency.
            this.AppRelativeVirtualPath = "~/css/Client.master.css.aspx";
            if ((global::ASP.css_client_master_css_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[] {
                        "~/css/Client.master.css.aspx"};
                global::ASP.css_client_master_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                global::ASP.css_client_master_css_aspx.@__initialized = true;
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
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_client_master_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the client header stylesheet. The text has two variants chosen by the
        /// customheader request value, and neither variant reads DarkMode.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
#line 1 "..\..\css\Client.master.css.aspx"
 


#line default
#line hidden
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
// Sets an expiry of 10080 minutes, one week. No cacheability override follows.
Response.Expires = 60*24*7*1;

#line 8 "..\..\css\Client.master.css.aspx"
 




#line default
#line hidden
   // Fixed header, menu and user-detail rules written for both variants.
   __w.Write("\n\n#Maincontent {margin-top: 71px;}\n#navLeft {top:78px;}\n#userdetailsdiv {top: 43px;}\n.navmenu .stippel {white-space: nowrap;}\n.lb-close img {display: none;}\n\n#userdetails \n{\n    margin-left: 5px; \n    margin-top: -5px; \n    float: left; \n    padding: 2px 7px; \n    background: #535353;\n    border-color: #333333;\n    text-shadow: none;         \n}\n#userdetails span \n{\n    color: #98BCDA;   \n}\n.notificationhistoryid \n{\n    display: none;   \n}\n\n#MainContent_hdmenubar {\n    z-index: 100;\n    background-color: light-dark(var(--global-white-100), var(--global-dark-40));\n}\n\n");
#line 36 "..\..\css\Client.master.css.aspx"
 // The Request indexer looks the key up across the query string, form, cookies and server
 // variables. Only the exact string "1" selects the custom header. A missing key, which gives
 // null, or any other value falls to the else branch.
 if (Request["customheader"] == "1") { 
    
#line default
#line hidden
   __w.Write("\n    .grtop {height: ");
#line 37 "..\..\css\Client.master.css.aspx"
            // The custom header height is GetMenuHeight() plus 27 pixels. A menu height of 60
            // gives .grtop {height: 87px;}.
            __w.Write(System.Web.HttpUtility.HtmlEncode((object)(LS.General.GetMenuHeight() + 27)));
#line 37 "..\..\css\Client.master.css.aspx"
                            // The logo and title rules exist only in this branch, and the logo
                            // image is capped at 70px high.
                            __w.Write("px;} \n\n    #hdlogo \n    {\n        float: left;   \n    }\n        \n    #hdlogo img \n    {\n        max-height: 70px; \n        padding-left: 3px; \n        padding-top: 3px;   \n    }\n        \n    #hdtitle \n    {\n        font-size: 24px;\n        float: left;\n        margin-left: 10px;\n        margin-top: 20px;  \n    }\n");
#line 54 "..\..\css\Client.master.css.aspx"
} else { 
    
#line default
#line hidden
   // Default variant: a fixed 40px header, plus hover and snooze-select rules that the custom
   // variant does not write.
   __w.Write("\n    .grtop {height: 40px;} \n    #userdetails:hover \n    {\n        background: #575757;\n    }\n    .snoozeselect option {\n        margin-left: 3px;\n        padding: 0px;\n    }\n");
#line 61 "..\..\css\Client.master.css.aspx"
}
    }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.css_client_master_css_aspx.@__fileDependencies);
            // As in the other pages, request validation is off. This page does read a request
            // value, customheader, during rendering.
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 369184611;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Passes the request to the base pipeline, which ends in the render delegate that
            // picks one of the two header variants.
            base.ProcessRequest(context);
        }
    }
}
