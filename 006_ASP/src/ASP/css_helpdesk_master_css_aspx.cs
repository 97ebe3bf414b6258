/*
 * Produces a stylesheet from a page: each request writes CSS text to the response, and a few
 * values in it are computed per request. The constructor records the page's file dependencies once
 * in static fields, and FrameworkInitialize attaches them while building the control tree.
 * Building the tree also registers __Render__control1 as the page's render method. When
 * ProcessRequest runs the page lifecycle, that method sets the response headers and cache
 * settings, then writes fixed CSS chunks. Between the chunks it inserts pixel offsets derived from
 * GetMenuHeight, rules chosen by the user's DarkMode flag and by the "aa" and "agent" request
 * values, and an image URL built from PathPrefix.
 */
namespace ASP {
    using System;
    
    
    /// <summary>
    ///css_helpdesk_master_css_aspx 的类。
    ///</summary>
    public class css_helpdesk_master_css_aspx : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has computed the shared dependency list, so later
        /// constructions skip that work; it is static, so the flag lasts for the lifetime of the
        /// loaded type.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built in the constructor; FrameworkInitialize hands
        /// the same object to every instance through AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once per request instance; only the first construction fills the static dependency
        /// fields, and every instance sets its own virtual path.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_helpdesk_master_css_aspx() {
            string[] dependencies;
            // Each instance needs its own app-relative path because the Page base reads it per
            // object, so this line stays outside the one-time block below.
            this.AppRelativeVirtualPath = "~/css/helpdesk.master.css.aspx";
            // If this check is false, the cached list from an earlier instance is reused; the
            // first instance builds a one-element array naming the page's own .aspx file and wraps
            // it.
            if ((css_helpdesk_master_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/helpdesk.master.css.aspx";
                // GetWrappedFileDependencies converts the virtual path array into the form
                // AddWrappedFileDependencies expects later in FrameworkInitialize.
                css_helpdesk_master_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the dependency field is assigned, so any instance
                // that sees true also finds the list in place.
                css_helpdesk_master_css_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Typed view of the request's profile, cast to DefaultProfile; the render code never reads
        /// it.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false stops the Page base from binding methods such as Page_Load by name, so
        /// the render delegate set in __BuildControlTree is the only page-specific code that runs.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Casts the request's application object to global_asax; the cast throws if the running
        /// application instance is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Configures this page before rendering. It sets UTF-8 output, turns off view state and
        /// event validation, and applies the culture. Last, it registers __Render__control1 as the
        /// render method, so rendering writes the CSS text directly and renders no child controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.css_helpdesk_master_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is applied here, before rendering starts, so any culture-dependent
            // formatting during the render would use it.
            this.InitializeCulture();
            // Without this delegate, the page would render its empty control collection and the
            // response body would carry no CSS.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole stylesheet to the writer in one pass. The order matters: headers and
        /// cache settings come first, then the DarkMode flag is read, then fixed text alternates
        /// with computed values. Every branch below only chooses which literal text is written; no
        /// control flow leaves the method early.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 2 "..\..\css\helpdesk.master.css.aspx"
// Labels the body as CSS so a browser loading it through a link element treats it as a stylesheet.
System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
            
            #line default
            #line hidden
            
            #line 3 "..\..\css\helpdesk.master.css.aspx"
// Expires is in minutes, so 10080 is 7 days (7 × 24 × 60). The rendered values depend on the
// current user's settings, so clients are told to fetch the response again before reusing it.
Response.Expires = 10080;
Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            
            #line default
            #line hidden
            
            #line 4 "..\..\css\helpdesk.master.css.aspx"
 // The flag is read once and captured in a local, so every darkMode branch below sees the same
 // value during one render.
 bool darkMode = LS.User.Current().DarkMode; 
            
            #line default
            #line hidden
           // First fixed chunk, which ends partway through the #hdcontent margin-top declaration;
           // the next write supplies the number and the following chunk supplies the unit "px".
           __w.Write("\n\na {\n    border:none;\n    outline:none;\n}\n\n\n#hdcontent \n{\n    margin-top: ");
            
            #line 13 "..\..\css\helpdesk.master.css.aspx"
// Offset is GetMenuHeight() plus 64. For example, a return of 30 gives "94", so the rule reads
// margin-top: 94px. HtmlEncode of a number leaves its digits unchanged.
__w.Write(System.Web.HttpUtility.HtmlEncode(( LS.General.GetMenuHeight()+64 )));
            
            #line default
            #line hidden
           __w.Write("px;\n    height: 100%;\n    margin-left: 201px;\n    overflow: auto;\n}\n            \n#hdMenuLeft \n{\n    border-right: 1px solid #B6B6B6;\n    border-color: light-dark(#B6B6B6, var(--global-dark-40));\n    height: 100%;\n    left: 0;\n    position: fixed;\n    width: 200px;\n    background-color: light-dark(var(--global-white-100), var(--global-dark-7));\n    z-index: 80;\n    top: ");
            
            #line 25 "..\..\css\helpdesk.master.css.aspx"
// #hdMenuLeft top is GetMenuHeight() plus 31. With a return of 30 this writes 61, and the fixed
// chunk that follows appends px.
__w.Write(System.Web.HttpUtility.HtmlEncode(( LS.General.GetMenuHeight()+31 )));
            
            #line default
            #line hidden
           __w.Write("px;\n}\n            \n#MainContent_hdmenubar\n{\n    top: ");
            
            #line 30 "..\..\css\helpdesk.master.css.aspx"
// #MainContent_hdmenubar uses the raw GetMenuHeight() value. With 30 it is top: 30px, while the
// other three offsets in this render would be 57, 61 and 94.
__w.Write(System.Web.HttpUtility.HtmlEncode(( LS.General.GetMenuHeight() )));
            
            #line default
            #line hidden
           // Opens #fastactionsbar and stops before its box-shadow, which the darkMode branch
           // below chooses.
           __w.Write("px;\n    height: 25px;\n}\n\n#fastactionsbar \n{\n    height: 35px; \n    width: 100%;\n    ");
            
            #line 35 "..\..\css\helpdesk.master.css.aspx"
 // Exactly one of the two box-shadow declarations is written. When darkMode is true, the shadow
 // takes its colour from a CSS variable instead of a fixed grey.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: -1px 1px 2px 0 var(--global-neutral-80);\n    ");
            
            #line 37 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: -1px 1px 2px 0 #CCCCCC;\n    ");
            
            #line 39 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Continues #fastactionsbar up to its top value, which is computed next.
           __w.Write("\n    position: fixed;\n    top: ");
            
            #line 41 "..\..\css\helpdesk.master.css.aspx"
// GetMenuHeight() plus 27. With 30 this gives 57, placing the bar below the menu bar's top offset
// of 30.
__w.Write(System.Web.HttpUtility.HtmlEncode(( LS.General.GetMenuHeight()+27 )));
            
            #line default
            #line hidden
           // Fixed rules for the action bar and the dropdown lists. The light-dark() calls choose
           // between their two colours according to the browser's colour scheme, independently of
           // the server-side darkMode flag.
           __w.Write("px;\n    left: 0px;\n    z-index: 90;\n    background-color: light-dark(var(--global-white-100), var(--global-dark-20));\n    border-bottom: 1px solid #CCCCCC;\n    border-color: light-dark(var(--global-white-80), var(--global-neutral-80));\n}\n#underactionsbar \n{\n    height: 1px;\n    margin-bottom: 4px;\n    width: 100%;\n}\n#fastactionsbar a.prevbtn, #fastactionsbar a.nextbtn\n{\n    color: #080808;\n}\n            \n#kbcategoriesleft tr td div \n{\n    padding: 5px; \n}\n#ticketactions, #sortbtn, #ticketoptions\n{\n    cursor: pointer;   \n}\n#ticketactionslist, #sortlist, #ticketoptions ul, #pagealterfollowup ul\n{\n    display: none;  \n    list-style: none;\n    ");
            
            #line 57 "..\..\css\helpdesk.master.css.aspx"
 // The same darkMode test again chooses the dropdown lists' shadow colour; both outcomes use a 0
 // 4px 8px shadow.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: 0 4px 8px var(--global-dark-40);\n    ");
            
            #line 59 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: 0 4px 8px #888888;\n    ");
            
            #line 61 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Remainder of the dropdown list rule, then the start of the nested #ticketactionslist
           // submenu rule, whose shadow is chosen next.
           __w.Write("\n    background-color: light-dark(var(--global-white-100), var(--global-dark-30));\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n    position: absolute;\n    top: 13px;\n    padding: 0;\n    border: solid 1px #b6b6b6;\n    border-color: light-dark(#b6b6b6, var(--global-dark-50));\n    border-top: none;\n}\n#ticketactionslist li ul\n{  \n    list-style: none;\n    ");
            
            #line 69 "..\..\css\helpdesk.master.css.aspx"
 // Nested submenus receive the same darkMode-dependent shadow as their parent lists.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: 0 4px 8px var(--global-dark-40);\n    ");
            
            #line 71 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: 0 4px 8px #888888;\n    ");
            
            #line 73 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Fixed styling for list items, the sort list, hover and active states, ending inside
           // the .menubar rule. The rule's position is fixed before its variable part.
           __w.Write("\n    background-color: light-dark(var(--global-white-100), var(--global-dark-30));\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n    position: absolute;\n    padding: 0;\n    border: solid 1px #b6b6b6;\n    border-color: light-dark(#b6b6b6, var(--global-dark-50));\n}\n#ticketactionslist li, #ticketoptions ul li, #pagealterfollowup ul li\n{\n    padding: 8px 10px; \n    margin: 0px 2px;  \n    white-space: nowrap;\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n    text-align: left;\n    padding-right: 30px;\n}\n\n#stateMenu {\n    overflow-y: auto;\n    max-height: 500px;\n}\n\n#sortlist li \n{\n    padding: 8px 6px; \n    white-space: nowrap;\n    color: light-dark(var(--global-dark-100), var(--global-white-80));\n    text-align: left;\n}\n            \n#addfollowup ul li \n{\n    width: 160px;   \n}\n#ticketoptions ul li A:hover, #singlefollowup ul li:hover\n{\n    text-decoration: none;\n}\n#flagoptions li \n{\n    width: 80px;   \n}\n#ticketactionslist li img, #sortlist liimg, #ticketoptions ul li img, #pagealterfollowup ul li img\n{\n    margin-right: 5px;   \n}\n#ticketactionslist li img, #ticketactionslist li span, #sortlist li span, #sortlist li img, #ticketoptions ul li img, #ticketoptions ul li span, #pagealterfollowup ul li span, #pagealterfollowup ul li img\n{\n    max-width: 185px;\n    overflow: hidden;\n    text-overflow: ellipsis;\n}\n#ticketactionslist li:hover, #sortlist li:hover, #ticketoptions ul li:hover, #pagealterfollowup ul li:hover\n{\n    background-color: light-dark(whitesmoke, var(--global-dark-50));   \n}\n#ticketactionslist li:active:not(.arrowmenu), #sortlist li:active, #ticketoptions ul li:active:not(.arrowmenu)\n{\n    color: black;\n    background-color: #aaa;   \n}\n.menubar {\n    position: fixed;\n    ");
            
            #line 126 "..\..\css\helpdesk.master.css.aspx"
 // Request["aa"] is looked up across the request's collections. Only the exact string "1" selects
 // the 41px bar with a background colour; a missing value or any other text selects the 23px bar
 // without a background image.
 if (Request["aa"]=="1") { 
            
            #line default
            #line hidden
           __w.Write("\n        background-color: light-dark(var(--global-white-100), var(--global-dark-20));\n        z-index: 90;\n        height: 41px;\n    ");
            
            #line 130 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        z-index: 90;\n        background-image: none;\n        height: 23px;\n    ");
            
            #line 134 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Closes .menubar with left: 0px and opens .newmessagesdiv, whose placement depends on
           // the same "aa" value.
           __w.Write("\n\n    left: 0px;\n}\n                 \n.newmessagesdiv\n{\n    position: absolute;\n    ");
            
            #line 142 "..\..\css\helpdesk.master.css.aspx"
 // With aa equal to "1", the badge sits at right -8px and top 10px. Otherwise it sits at right
 // -5px and top 18px, so it follows the taller or shorter menu bar chosen above.
 if (Request["aa"]=="1") { 
            
            #line default
            #line hidden
           __w.Write("\n        right: -8px;\n        top: 10px;\n    ");
            
            #line 145 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        right: -5px;\n        top: 18px;  \n    ");
            
            #line 149 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Sort list rules, ending inside the background-image url(' for the active sort item.
           __w.Write("\n}\n            \n#sortlist {\n    padding-left: 5px;    \n}\n            \n#sortlist li \n{\n    padding-left: 20px;\n}\n#sortlist li.active\n{\n    background-image:url('");
            
            #line 160 "..\..\css\helpdesk.master.css.aspx"
// The prefix is written directly in front of images/hand.png, so the final URL is PathPrefix()
// followed by that path; an empty prefix would leave a path relative to the stylesheet's own URL.
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
           // Fixed rules for the left menu filters, ending inside #selectcustomfilter span, whose
           // cursor depends on the "agent" value.
           __w.Write("images/hand.png');\n    background-repeat:no-repeat;\n    background-position:left center;\n}\n#configtable #kbsearchbtnleft:hover \n{\n    color: #333;\n    text-decoration: none;\n}\n.ui-timepicker-rtl dl dd { margin: 0 65px 10px 10px; }\n            \n#hdtitle:hover \n{\n    text-decoration: none;   \n}\n\n/* default left menu filters */\n            \n.filtercategory {\n    background: light-dark(whitesmoke, var(--global-dark-20));\n    padding: 3px 7px;\n    border-radius: 3px;\n    margin: 3px 5px 5px 10px;\n    border: 1px solid rgb(213, 213, 213);\n    border-color: light-dark(rgb(213, 213, 213), var(--global-blue-50));\n}\n            \n#hdMenuLeft dt\n{\n    font-weight: bold;\n    cursor: pointer;\n}\n#hdMenuLeft dd\n{\n    margin-left: 5px;\n    margin-bottom: 15px;\n    -webkit-user-select: none; /* Chrome/Safari */        \n    -moz-user-select: none; /* Firefox */\n}\n#hdMenuLeft dd ul \n{\n    padding: 0px;\n    list-style: none;   \n}\n#ticketfilters dd ul\n{\n    margin: 0;\n}\n#ticketfilters dd ul#agentfilters, #ticketfilters dd ul#clientfilters \n{\n    margin-left: 2px;\n    margin-bottom: 5px;\n}\n#hdMenuLeft dd label {\n    display: block;\n    margin-bottom: 5px;\n    font-weight: bold;\n}\n#hdMenuLeft dd input {\n    vertical-align: bottom;\n    top: -1px;\n    overflow: hidden;\n}\n#ticketfilters input[type='text'] {\n    font-size: 11px; \n}\n\n#selectcustomfilter span\n{\n\t");
            
            #line 228 "..\..\css\helpdesk.master.css.aspx"
 // A pointer cursor is added only when Request["agent"] is exactly "1"; otherwise the span rule
 // stays empty.
 if (Request["agent"]=="1") { 
            
            #line default
            #line hidden
           __w.Write("\n\t\tcursor: pointer;\n\t");
            
            #line 230 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Opens the custom filter dropdown rule with left: 291px, which the next branch may
           // override.
           __w.Write("\n}\n\n#selectcustomfilter > div\n{\n    position: absolute; \n    top: 26px; \n    left: 291px; \n    ");
            
            #line 236 "..\..\css\helpdesk.master.css.aspx"
 // When agent is not "1" (including when it is missing), left: 164px is inserted after left:
 // 291px. Within one rule the later declaration wins, so the box moves to 164px.
 if (Request["agent"]!="1") { 
            
            #line default
            #line hidden
           __w.Write("left: 164px;");
            
            #line 236 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Continues the dropdown box up to its shadow, then darkMode chooses between the
           // variable colour and #888888.
           __w.Write("\n    background-color: light-dark(var(--global-white-100), var(--global-dark-30)); \n    padding: 5px;\n    border-radius: 0px 0px 5px 5px;\n    ");
            
            #line 239 "..\..\css\helpdesk.master.css.aspx"
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: 0 4px 8px var(--global-neutral-80);\n    ");
            
            #line 241 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        box-shadow: 0 4px 8px #888888;\n    ");
            
            #line 243 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Closes the dropdown rule; what follows depends on the "agent" value again.
           __w.Write("\n    border: solid 1px #b6b6b6; \n    border-top: none;\n}\n\n");
            
            #line 248 "..\..\css\helpdesk.master.css.aspx"
 // For any agent value other than "1", a separate rule repeats left: 164px with !important, so
 // that position also beats later non-important left values for the same selector.
 if (Request["agent"]!="1") { 
            
            #line default
            #line hidden
           __w.Write("\n\t#selectcustomfilter > div\n\t{\n\t\tleft: 164px !important;\n\t}\n");
            
            #line 253 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Fixed rules for the custom filter items, agent and client lists, status filters and
           // ticket tabs, ending inside the shared tab rule.
           __w.Write("\n            \n#selectcustomfilter > div ul li\n{\n    padding: 5px;\n    color: light-dark(var(--global-dark-100), var(--global-white-100));\n    cursor: pointer;\n    text-align: left;\n    word-wrap: normal;\n    white-space: nowrap;\n}\n            \n#selectcustomfilter > div ul li:hover\n{\n    background-color: light-dark(whitesmoke, var(--global-dark-40));\n}\n\n#agentslist, #clientslist\n{\n    list-style: none;\n    font-size: 11px;\n    border: solid 1px lightgrey;\n    border-top: none;\n    width: 110px;\n    display: none;\n    position: absolute;\n    background-color: light-dark(var(--global-white-100), var(--global-dark-20));\n    overflow-y: auto;\n    z-index: 100;\n    left: 0px;\n    overflow: hidden;  \n}\n#agentslist li, #clientslist li\n{\n    margin-left: 3px;\n    cursor: pointer;\n    word-wrap: break-word;\n    display: none;\n    margin-top: 1px;\n}\n#statusfilters > li, #priorityfilters > li {\n    margin-bottom: 6px;\n}\n#statusfilters\n{\n    margin-top:10px;\n}\n#statusfilters tr\n{\n    height:26px;\n}\n#tickettabs \n{\n    float: left;\n    width: 9999px;\n    list-style: none;\n    margin: 0px;\n    padding: 0px;\n}\n#tickettabs li \n{\n    float: left;\n}\n#tickettabs div a {\n    color: \n}\n#tickettabs div.selectedtab a:hover\n{\n    text-decoration: none;   \n}\n#tickettabs li div.notselectedtab > a > img, a.selecttab > img {\n    padding-right: 3px;\n}\n#tickettabs .selectedtab, #tickettabs .notselectedtab {\n    padding: 3px 5px 0px 5px;\n    position: relative;\n    border-radius: 5px 5px 0 0;\n    ");
            
            #line 334 "..\..\css\helpdesk.master.css.aspx"
 // Only dark mode adds a border to both tab states; in light mode the shared rule gets no border,
 // and the tab look comes from the images chosen below.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        border: solid 1px var(--global-neutral-80);\n        border-bottom: none;\n    ");
            
            #line 337 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           __w.Write("\n}\n#tickettabs .selectedtab {\n    ");
            
            #line 339 "..\..\css\helpdesk.master.css.aspx"
 // Selected tab: dark mode uses flat CSS-variable colours, while light mode uses a background
 // image and a white bottom border.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        background: var(--global-dark-7);\n        border-bottom: 1px solid var(--global-dark-40);\n    ");
            
            #line 342 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           // This image URL is root-relative and not built from PathPrefix, so it resolves against
           // the host root and not the application path.
           __w.Write("\n        background-image: url(/images/tabbackw.png);\n        border-bottom: 1px solid #FFFFFF;\n    ");
            
            #line 346 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           __w.Write("\n}\n#tickettabs .selectedtab a {\n    ");
            
            #line 348 "..\..\css\helpdesk.master.css.aspx"
 // Only dark mode overrides the selected tab's link colour; in light mode the rule is left empty.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        color: var(--global-neutral-30);\n    ");
            
            #line 350 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           __w.Write("\n}\n#tickettabs .notselectedtab {\n    ");
            
            #line 352 "..\..\css\helpdesk.master.css.aspx"
 // Unselected tabs mirror the selected-tab choice, with darker variable colours in dark mode or
 // tabback.png and a #cccccc bottom border in light mode.
 if (darkMode){ 
            
            #line default
            #line hidden
           __w.Write("\n        background: var(--global-dark-20);\n        border-bottom: 1px solid var(--global-dark-40);\n    ");
            
            #line 355 "..\..\css\helpdesk.master.css.aspx"
 } else { 
            
            #line default
            #line hidden
           __w.Write("\n        background-image: url(/images/tabback.png);\n        border-bottom: 1px solid #cccccc;\n    ");
            
            #line 359 "..\..\css\helpdesk.master.css.aspx"
 } 
            
            #line default
            #line hidden
           // Final fixed chunk with the related-articles list, buttons, tooltips, multiselect,
           // dashboard overlay and agent badges. Nothing after it depends on the request, so it
           // ends the response body.
           __w.Write("\n}\n            \n#relatedkb\n{\n    padding: 0px;\n    list-style: none;   \n    margin-top: 0px;\n    overflow-x: hidden;\n    overflow-y: auto;\n    height: 150px;\n    width: 151px;\n    margin-top: 10px;\n    margin-left: 0px;\n    margin-top: 164px;\n    position: fixed;\n    top: 0;\n    left: 0;\n}\n#relatedkb li\n{\n    border-bottom: solid 1px #ddd; \n    height: 28px;\n    padding: 5px;\n    width: 141px;\n    overflow: hidden;\n    text-overflow: ellipsis;\n    white-space: normal;\n    font-size: 11px;\n    cursor: pointer;\n    word-break: break-all;\n    word-break: break-word;\n    -webkit-hyphens: auto;\n    -moz-hyphens: auto;\n    hyphens: auto;  \n}\n#relatedkb li:hover\n{\n    background-color: #F5F5F5;\n}\n#relatedkb li a\n{\n    height: 28px;\n    width: 100px;\n    text-overflow: \"...\";\n    word-wrap: break-word;\n    white-space: pre;\n    float: left;\n}\n#relatedkb li div\n{\n    float: left;\n    width: 22px;\n}\n#relatedkb li a:hover\n{\n    color: black;\n}\n#relatedkb li span\n{\n    float: left;\n}\n            \na \n{\n    cursor: pointer;   \n}\n\n          \n#ticketoptions ul li a\n{\n    color: light-dark(var(--global-neutral-90), var(--global-white-100));\n}\npre { overflow: auto; width: 850px; white-space: pre-wrap; }\n            \n#sendmessage:hover, #savenewticket:hover \n{\n    box-shadow: 0px 0px 1px #DEDEDE inset,1px 1px 3px rgb(116, 116, 116);  \n}\n#sendmessage:active, #savenewticket:active \n{\n    box-shadow: 1px 1px 1px #333 inset;   \n}\n            \n.menuleftevent\n{\n    word-wrap: break-word;\n    white-space: nowrap !important;\n    overflow: hidden;    \n}\n            \n.filterselectall \n{\n    float: right;\n    display: none;\n    margin-right: 3px;\n    font-size: 10px;\n}\n#selectcustomfilter ul li \n{\n    position: relative;   \n}\n#selectcustomfilter ul li a \n{\n    -moz-border-bottom-colors: none;\n    -moz-border-left-colors: none;\n    -moz-border-right-colors: none;\n    -moz-border-top-colors: none;\n    background-color: #f5f5f5;\n    background-image: -moz-linear-gradient(center top , #ffffff, #e6e6e6);\n    background-repeat: repeat-x;\n    border-color: #cccccc #cccccc #bbbbbb;\n    border-image: none;\n    border-radius: 4px;\n    border-style: solid;\n    border-width: 1px;\n    box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);\n    color: #333333;\n    display: inline-block;\n    font-size: 12px;\n    margin-bottom: 0;\n    outline: medium none !important;\n    text-align: center;\n    text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);\n    vertical-align: middle;\n    position: absolute;\n    right: 0px;\n    top: 2px;\n    line-height: 10px;\n    padding: 2px 5px 1px;\n}\n#selectcustomfilter ul li a:focus {\n    outline: medium none !important;\n    outline: thin dotted #333333;\n    outline-offset: -2px;\n}\n#selectcustomfilter ul li a:hover, #selectcustomfilter ul li a:active, #selectcustomfilter ul li a.active, #selectcustomfilter ul li a.disabled, #selectcustomfilter ul li a[disabled] {\n    -moz-transition: background-position 0.1s linear 0s;\n    background-color: #E6E6E6;\n    background-position: 0 -15px;\n    color: #333333;\n    text-decoration: none;\n}\n#selectcustomfilter ul li a.active, #selectcustomfilter ul li a:active {\n    background-color: #E6E6E6;\n    background-image: none;\n    box-shadow: 0 2px 4px rgba(0, 0, 0, 0.15) inset, 0 1px 2px rgba(0, 0, 0, 0.05);\n    outline: 0 none;\n}\n            \n.errTooltip {\n    color: tomato;\n    border: none;\n    font-size: 13px;\n    font-weight: bold;\n    box-shadow: 1px 1px 3px rgb(148, 148, 148);\n    border-radius: 3px;\n}\n            \n.filtercatfilled {\n    position: absolute;\n    left: -13px;\n    top: -13px;\n}\n#filtersdiv {\n    box-shadow: inset 0 20px 20px -25px #ccc;\n}\n#tickettabs.ui-sortable li.filtertab a:first-child img {\n    cursor: move;\n}\n            \n.multiselect\n{\n    border: 1px solid #CFCFCF;\n    border-radius: 3px;\n    width: 252px;\n    border-spacing: 0px;\n    display: inline-table;\n    box-shadow: 1px 1px 2px rgb(175, 175, 175);\n}\n            \n.multiselect td\n{\n    padding: 2px 3px;\n    cursor: pointer;\n}\n            \n.multiselect .checked\n{\n    background: light-dark(#D5E4FF, var(--global-dark-40));\n    color: light-dark(inherit, var(--global-white-80));\n}\n#hddashboardtabdiv {\n    z-index: 95;\n    border: 0 none;\n    border-radius: 5px;\n    line-height: 16px;\n    outline: 0 none;\n    overflow: hidden;\n    padding: 8px;\n    position: absolute;\n    top: 0px;\n    left: 0px;\n    background-color: #181818;\n}\n#hddashboardtabdiv > div:nth-child(1) {\n    zoom: 1;\n\tposition: absolute;\n\ttop: 0px;\n\tleft: 0px;\n\tz-index: 95;\n\tfilter: alpha(opacity=50);\n    opacity: 0.6;\n}\n#hddashboardtabdiv > div:nth-child(2) {\n    float: left;\n    z-index: 96;\n    position: relative;\n    background-color: white;\n}\n#tickettabs li > div {\n    float: left;\n}\n#tickettabs .selectedtab, #tickettabs .notselectedtab {\n    height:18px;\n}\n#hdMenuLeft > table > tbody > tr {\n    height: 29px;\n}\n.agentstatusicon {\n    position: absolute;\n    top: 24px;\n    left: 23px;\n    border: solid 1px #ffffff;\n    border-radius: 50px;\n    background-color: #ffffff;\n    border-radius: 20px;\n}\n.agentassignedcount {\n    background-color: #aaa;\n    position: absolute;\n    right: 7px;\n    top: 7px;\n    border-radius: 3px;\n    padding: 2px;\n    font-size: 12px;\n    color: white;\n    height: 14px;\n}\n.customfield .dropdown-menu li a {\n    max-width: 350px;\n    overflow: hidden;\n    text-overflow: ellipsis;\n}\n");
        }
        
        /// <summary>
        /// Runs during page setup. The base initialization comes first, then the control tree and
        /// render delegate are built, then the shared dependency list is attached, and request
        /// validation is turned off for this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the list cached by the constructor; because the constructor runs first, the
            // field is already set when this line runs.
            this.AddWrappedFileDependencies(css_helpdesk_master_css_aspx.@__fileDependencies);
            // Turns off request validation for this page, so the Request["aa"] and
            // Request["agent"] reads during rendering go through no validation check.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 813972334;
        }
        
        /// <summary>
        /// Hands the request to the Page base, which runs initialization, then rendering through
        /// the delegate registered in __BuildControlTree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
