/*
 * Serves ~/css/style.aspx as a stylesheet instead of an HTML page, themed per request by a
 * dark-mode flag. On first construction, the constructor builds a dependency object on the page's
 * own file and keeps it in static fields. FrameworkInitialize then sets the response options,
 * registers __Render__control1 as the render delegate and attaches that dependency object. At
 * render time the method sets a text/css content type and a one-week expiry, reads the dark-mode
 * flag once, and writes the CSS as a run of literal chunks. Wherever the two themes differ, an
 * if/else on the flag chooses the declarations that go into the rule the previous chunk left open.
 */
namespace ASP {
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Specialized;
    using global::System.Configuration;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Text;
    using global::System.Text.RegularExpressions;
    using global::System.Web;
    using global::System.Web.Caching;
    using global::System.Web.DynamicData;
    using global::System.Web.HtmlControls;
    using global::System.Web.Profile;
    using global::System.Web.Security;
    using global::System.Web.SessionState;
    using global::System.Web.UI;
    using global::System.Web.UI.HtmlControls;
    using global::System.Web.UI.WebControls;
    using global::System.Web.UI.WebControls.WebParts;
    using global::Ralvorix;
    
    
    /// <summary>
    /// A page handler whose whole response body is CSS. It derives from Page and restates
    /// IHttpHandler, so ASP.NET can dispatch the request straight to it. It implements both
    /// IRequiresSessionState and IReadOnlySessionState, which asks for session state with read-only
    /// access. Read-only access means the request does not take the exclusive session lock that
    /// writers hold, so this stylesheet can load while another request from the same session is
    /// running. Nothing in the render method itself reads the session.
    /// </summary>
    public class css_style_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true once the constructor has stored the dependency object. While it is false,
        /// each new instance builds the dependency list again. It is static, so every instance in
        /// the application domain shares it. It is checked and set without a lock, so two instances
        /// created at the same moment before it flips can both build the list; the later store
        /// replaces the earlier one.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Dependency object returned by GetWrappedFileDependencies for the single path
        /// ~/css/style.aspx. It is held as a plain object and is only passed back to
        /// AddWrappedFileDependencies in FrameworkInitialize; this class never looks inside it. The
        /// constructor of any instance runs before that instance's FrameworkInitialize, so the
        /// field has been filled by the time it is read.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every instance that serves a request. AppRelativeVirtualPath is assigned each
        /// time because it is per-instance state. The dependency list is built only while the
        /// static flag is still false. Inside the guarded block the object is stored before the
        /// flag is set to true, so once the flag reads true the field has already been filled.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public css_style_aspx() {
            this.AppRelativeVirtualPath = "~/css/style.aspx";
            if ((global::ASP.css_style_aspx.@__initialized == false)) {
                // A one-element list: the page depends only on its own markup file, the same
                // ~/css/style.aspx path assigned just above. Any extra path added to this array
                // would also be passed to GetWrappedFileDependencies and become a dependency of
                // the page.
                string[] dependencies = new string[1];
                dependencies[0] = "~/css/style.aspx";
                global::ASP.css_style_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.css_style_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts Context.Profile to DefaultProfile with a direct cast. A null profile gives null. A
        /// profile object of another type throws InvalidCastException when this property is read,
        /// not when the page is built. The render method never touches this property.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Returning false switches off automatic wiring of handler methods matched by name, such
        /// as Page_Load. A method with such a name added to this class would not run on its own.
        /// Output is produced only through the render delegate registered in __BuildControlTree.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Casts Context.ApplicationInstance to global_asax with the same direct-cast rule: an
        /// application object of any other type throws InvalidCastException when this property is
        /// read. Nothing in this class reads it during rendering.
        /// </summary>
        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Called from FrameworkInitialize with the page itself as __ctrl. It applies
        /// response-level settings and then hands rendering to __Render__control1.
        /// SetRenderMethodDelegate makes the control call that method in place of rendering its
        /// child controls. No child controls are added here, so the delegate produces the entire
        /// body. The registration comes last, after encoding, view-state and culture settings, so
        /// all of those are in place before any CSS is written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.css_style_aspx @__ctrl) {
            // Sets the encoding that turns the text written to the HtmlTextWriter into response
            // bytes.
            @__ctrl.ResponseEncoding = "utf-8";
            // View state and event validation are both off. The response is a stylesheet with no
            // form, no postback fields and no server controls, so neither feature has anything to
            // store or check.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // InitializeCulture runs before the render delegate is attached and long before
            // rendering, so any culture it sets is already current for the whole render.
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole stylesheet through __w, in document order. The body alternates between
        /// three kinds of step: literal chunks passed to __w.Write, if/else blocks on darkmode, and
        /// insertions of LS.General.PathPrefix(). A chunk just before a branch usually stops inside
        /// a rule, after its opening brace and some declarations. Each branch then writes only
        /// declarations, and the chunk after it continues that same rule and closes it. This
        /// pairing must stay intact: moving a brace into or out of just one branch leaves the other
        /// theme with unbalanced braces and breaks every rule after it.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            
            #line 1 "~/css/style.aspx"
 // Both settings are made before the first Write, so they take effect before any body text. The
 // text/css content type lets browsers accept the response as a stylesheet. Response.Expires is
 // counted in minutes: 10080 = 7 × 24 × 60, so a browser may reuse its cached copy for one week.
 // The header goes through HttpContext.Current.Response and the expiry through the page's Response
 // property; in a normal request both refer to the same response.
 HttpContext.Current.Response.AddHeader("Content-Type","text/css"); Response.Expires = 10080;
            
            #line default
            #line hidden
            
            #line 2 "~/css/style.aspx"
 // The flag is read once into a local, and every later branch tests this same value. A single
 // response therefore never mixes dark and light declarations. Because the choice is written into
 // the CSS text itself, the same URL returns different stylesheets for users whose DarkMode values
 // differ.
 bool darkmode = LS.User.Current().DarkMode;
            
            #line default
            #line hidden
            
            #line 3 "~/css/style.aspx"
 // This first branch sets color-scheme on :root, and its effect reaches well past this rule. Every
 // static light-dark(a, b) in the later chunks resolves to a under a light scheme and to b under a
 // dark one, so this one choice switches all of them. Example: #reptitle's color
 // light-dark(#333333, var(--global-white-100)) becomes var(--global-white-100) when darkmode is
 // true and #333333 when it is false.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n    :root {\n        color-scheme: dark;\n    }\n");
            
            #line 7 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            // The value normal leaves the page on the browser's default light scheme, so each
            // light-dark() in the static chunks takes its first argument.
            __w.Write("\n    :root {\n        color-scheme: normal;\n    }\n");
            
            #line 11 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes nothing, since the :root block was complete. It defines #reptable in full: no
            // margin or padding, collapsed borders. It then opens #reptitle with a light-dark text
            // colour and stops inside that rule, so the branch that follows supplies the borders
            // and background.
            __w.Write("\n\n#reptable {\n    margin: 0px;\n    padding: 0px;\n    border-collapse: collapse;\n    border-spacing: 0;\n}\n\n#reptitle {\n    color: light-dark(#333333, var(--global-white-100));\n    ");
            
            #line 22 "~/css/style.aspx"
 // #reptitle borders and background. Dark mode draws bottom, right and left borders in dark-30 and
 // a horizontal gradient running from dark-30 on the right to dark-20 on the left. Light mode
 // tiles topbar.png along the x axis and uses #B6B6B6 for the same three borders. Neither branch
 // writes a top border.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border-bottom: 1px solid var(--global-dark-30);\n        border-right: 1px solid var(--global-dark-30);\n        border-left: 1px solid var(--global-dark-30);\n        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);\n    ");
            
            #line 27 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            // The light branch is split across three writes so that the prefix lands inside the
            // quoted url. This chunk ends with url(" and the chunk after the prefix resumes with
            // images/topbar.png"). For example, if PathPrefix() returned x/ the result would be
            // url("x/images/topbar.png").
            __w.Write("\n        background-image: url(\"");
            
            #line 28 "~/css/style.aspx"
// PathPrefix()'s result is written raw, without escaping, between double quotes, so a double quote
// inside it would end the CSS string early. The static chunks use "../images/..." paths, which the
// browser resolves against the stylesheet's own URL under ~/css/. This url instead begins with
// whatever the method returns.
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Finishes the url and adds the light-mode tiling and borders. repeat-x repeats the
            // image horizontally only, so its height sets how far the texture extends down the
            // title bar.
            __w.Write("images/topbar.png\");\n        background-repeat: repeat-x;\n        border-bottom: 1px solid #B6B6B6;\n        border-right: 1px solid #B6B6B6;\n        border-left: 1px solid #B6B6B6;\n    ");
            
            #line 32 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes #reptitle for both branches. It then opens #reportPageSelect, a
            // fixed-position box whose left edge sits at 50% of the viewport width and 90px from
            // the top. The rule is left open so the optional background can be added next.
            __w.Write("\n}\n\n#reportPageSelect {\n    position: fixed;\n    left: 50%;\n    top: 90px;\n    ");
            
            #line 40 "~/css/style.aspx"
 // Only light mode adds a background to #reportPageSelect; in dark mode this rule gets no
 // background declaration at all. This path is root-absolute (/images/topbar.png), unlike the
 // prefixed and stylesheet-relative urls elsewhere, so it resolves from the root of the host
 // rather than from the application folder or ~/css/.
 if (!darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(\"/images/topbar.png\");\n    ");
            
            #line 42 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes #reportPageSelect with a height and padding shared by both modes. It then
            // opens .filtercol (full width, 10px text, 3px rounded corners) for the theme-specific
            // border and fill.
            __w.Write("\n    height: 20px;\n    padding-top: 2px;\n}\n\n.filtercol {\n    width: 100%;           \n    font-size: 10px;\n    border-radius: 3px;\n    ");
            
            #line 48 "~/css/style.aspx"
 // .filtercol frame. Dark mode uses a dark-0 border around a dark-50 fill; light mode uses a #CCC
 // border around white. The fill chosen here is the colour the search-icon rule below must repeat,
 // or the icon background would differ from the field.
 if (darkmode) {
            
            #line default
            #line hidden
            __w.Write("\n        border: var(--global-dark-0) solid 1px;\n        background: var(--global-dark-50);\n    ");
            
            #line 51 "~/css/style.aspx"
} else {
            
            #line default
            #line hidden
            __w.Write("\n        border:#CCC solid 1px;\n        background: #FFF;\n    ");
            
            #line 54 "~/css/style.aspx"
}
            
            #line default
            #line hidden
            // Closes .filtercol and opens .filtercol:not(select). That rule matches every
            // .filtercol element except select boxes. Its specificity (one class plus one type)
            // beats plain .filtercol, so its background shorthand replaces the fill written above
            // for those elements.
            __w.Write("\n}\n\n.filtercol:not(select) {\n    ");
            
            #line 58 "~/css/style.aspx"
 // Both branches draw the same search.png icon, pinned to the right edge without repeating. They
 // differ only in the colour under it, dark-50 or #FFF, which matches the .filtercol fill for the
 // same mode. The prefix is again spliced inside the quoted url, as in #reptitle.
 if (darkmode) {
            
            #line default
            #line hidden
            __w.Write("\n        background: var(--global-dark-50) url(\"");
            
            #line 59 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/search.png\") no-repeat right;\n    ");
            
            #line 60 "~/css/style.aspx"
} else {
            
            #line default
            #line hidden
            __w.Write("\n        background: #FFF url(\"");
            
            #line 61 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/search.png\") no-repeat right;\n    ");
            
            #line 62 "~/css/style.aspx"
}
            
            #line default
            #line hidden
            // Closes .filtercol:not(select) and then writes a long run of rules shared by both
            // themes. These cover focus borders for filter and config inputs, body and html, the
            // utility classes for margins, floats and text colours, the .stylish form controls,
            // validation borders, message boxes and the jQuery UI spinner. Inside this chunk,
            // theme differences come only from light-dark(). Example: body background
            // light-dark(var(--global-white-100), var(--global-dark-7)) resolves to dark-7 in dark
            // mode. The chunk ends with no rule open, so the next branch writes whole rules.
            __w.Write("\n}\n\ninput.filtercol:focus, input.filtercol:focus-visible, .configtable input[type=\"text\"]:focus, .configtable input[type=\"text\"]:focus-visible {\n    outline: none;\n    border: 1px solid var(--global-cyan-50) !important;\n}\n\nbody\n{\n    background: light-dark(var(--global-white-100), var(--global-dark-7));\n    font-family: Arial, sans-serif;\n    font-size: 12px;\n    padding: 0px;\n    margin: 0px;\n    color: light-dark(var(--global-neutral-90), var(--global-neutral-40));\n}\n\nhtml\n{\n    padding: 0;\n    margin: 0;\n}\n\ndiv\n{\n    margin: 0;\n    padding: 0;\n}\n\n.rimage\n{\n    border: 1px solid #C8C8C8;\n    border-radius: 3px 3px 3px 3px;\n    display: inline;\n}\n\n.selected\n{\n    color: #006699;\n}\n\n.DeleteWidget\n{\n    padding: 6px 2px 0px 2px;\n    float: right;\n    cursor: pointer;\n}\n\n.mnu\n{\n    color: #006699;\n    margin-left: 3px;\n    margin-left: 3px;\n}\n\n.arrow-4\n{\n    padding: 6px 2px 0px 4px;\n    float: right;\n    cursor: move;\n}\n\n/* Utility classes\n------------------------------------*/\n\na:focus {\n    outline: none;\n}\n\n.lijntje\n{\n    border-bottom: #CCCCCC 1px solid;\n    border-color: light-dark(var(--global-white-80), var(--global-dark-50));\n}\n\n.info\n{\n    font-size: 10px;\n    font-style: italic;\n}\n\n.left\n{\n    float: left;\n}\n\n.right\n{\n    float: right;\n}\n\n.position-relative{\n    position: relative;\n}\n\n.verySmallLeftMargin\n{\n    margin-left: 5px;\n}\n\n.verySmallTopMargin\n{\n    margin-top: 5px;\n}\n.verySmallRightMargin\n{\n    margin-right: 5px;\n}\n.verySerySmallBottomMargin\n{\n    margin-bottom: 5px;\n}\n\n.verySmallVerticalMargin\n{\n    margin-top: 5px;\n    margin-bottom: 5px;\n}\n\n.verySmallHorizontalMargin\n{\n    margin-left: 5px;\n    margin-right: 5px;\n}\n\n.verySmallGeneralMargin\n{\n    margin: 5px;\n}\n\n.smallLeftMargin\n{\n    margin-left: 15px;\n}\n\n.smallTopMargin\n{\n    margin-top: 15px;\n}\n.smallRightMargin\n{\n    margin-top: 15px;\n}\n.smallBottomMargin\n{\n    margin-bottom: 15px;\n}\n\n.smallVerticalMargin\n{\n    margin-top: 15px;\n    margin-bottom: 15px;\n}\n\n.smallHorizontalMargin\n{\n    margin-left: 15px;\n    margin-right: 15px;\n}\n\n.smallGeneralMargin\n{\n    margin: 15px;\n}\n\n.mediumLeftMargin {\n    margin-left: 40px;\n}\n\n.mediumGeneralMargin\n{\n    margin: 40px;\n}\n\n.italic\n{\n    font-style: italic;\n}\n\n.bold\n{\n    font-weight: bold;\n}\n\n.underline {\n    text-decoration: underline;\n}\n\n.noBorderSpacing {\n    border-spacing: 0px;\n}\n\n.greenText\n{\n    color: light-dark(#008000, var(--global-green-50));\n}\n\n.redText\n{\n    light-dark(var(--global-red-100), var(--global-red-90));\n}\n\n.blueText {\n    color: light-dark(rgb(0, 143, 255), var(--global-cyan-30));\n}\n\n.darkBlueText {\n    color: light-dark(#003399, var(--global-cyan-50));\n}\n\n.nowrap{\n    white-space: nowrap;\n}\n\n.noHover:hover {\n    text-decoration: none;\n}\n.centeredText {\n    text-align: center;\n}\n\n.fullWidth \n{\n    width: 100%;\n}\n\n.readOnly {\n    color: gray;\n    outline: none;\n}\n\n.disabledRow td{\n    color: rgb(167, 167, 167);\n}\n\n.leftBlock {\n    float: left;\n}\n\n.rightBlock {\n    overflow: hidden;\n}\n    \n.shortendText {\n    overflow: hidden;\n    text-overflow: ellipsis;  \n}\n\n.inline-block {\n    display: inline-block;\n}\n\n.align-right {\n    margin-left: auto;\n}\n\n.display-flex{\n    display: flex;\n}\n\n.display-none {\n    display: none;\n}\n\n.vertical-align-top {\n    vertical-align: top;\n}\n\n.vertical-align-middle {\n    vertical-align: middle;\n}\n\n.vertical-align-bottom {\n    vertical-align: bottom;\n}\n\ninput.stylish, .configtable input[type='text'] {\n    border: 1px solid rgb(175, 175, 175);\n    border-color: light-dark(rgb(175, 175, 175), var(--global-dark-40)) !important;\n    border-radius: 4px;\n    padding: 2px 7px;\n    box-sizing: border-box;\n}\n\ninput.stylish:focus, input.stylish:focus-visible {\n    outline: none;\n    border: 1px solid var(--global-cyan-50) !important;\n}\n\ntextarea.stylish {\n    border: 1px solid rgb(175, 175, 175);\n    border-color: light-dark(rgb(175, 175, 175), var(--global-dark-40)) !important;\n    border-radius: 3px;\n    padding: 5px 10px;\n}\n\nselect.stylish {\n    border: 1px solid rgb(175, 175, 175);\n    border-color: light-dark(rgb(175, 175, 175), var(--global-dark-40)) !important;\n    border-radius: 3px;\n    padding: 2px 3px;\n}\n\nselect.verror  {\n    border: solid 1px #ff0000 !important;\n    border-color: light-dark(var(--global-red-100), var(--global-red-90));\n    box-shadow: 0 0 1px 1px red !important;\n}\n\n.settingsseparator {\n    width: calc(100% - 230px);\n    box-shadow: 1px 1px 1px rgb(233, 233, 233);\n    margin: 15px 0px 15px 0px;\n    border-bottom: #E1E1E1 1px solid;\n    border-color: light-dark(#E1E1E1, var(--global-dark-20));\n}\n\n.yellowmessage {\n    background: light-dark(#ffffd5, #cccc88);\n    color:light-dark(#262626, var(--global-dark-100));\n    padding:7px;\n    line-height:20px;\n    border-radius: 3px;\n}\n\n#yellowlabel {\n    background: light-dark(#ffffd5, #cccc88);\n    color: light-dark(#262626, var(--global-dark-100));\n}\n\nspan.ui-spinner {\n    background: none repeat scroll 0 0 transparent;\n    background: light-dark(var(--global-white-100), var(--global-dark-30));\n    border-color: light-dark(#CECECE, #4e4d4c);\n}\n\n");
            
            #line 372 "~/css/style.aspx"
 // Unlike the earlier branches, this one writes complete top-level rules rather than declarations.
 // In dark mode, filter: invert(1) turns each colour channel c into 1 − c, so black icon pixels
 // become white. The filter applies to the listed icons, to .dark-invert and to .DeleteWidget,
 // whose earlier rule gains this filter. Scan images get invert(0.8), a partial inversion. The
 // .dark-tab classes also exist only in this output. Light mode writes just the .white-invert
 // class with a full inversion.
 if (darkmode) { 
            
            #line default
            #line hidden
            // In these dark-only tab rules, .dark-tab draws a 2px dark-40 border on all four
            // sides. .active-dark-tab comes later with the same one-class specificity, so its
            // border-bottom: none removes the bottom edge. Its !important background wins over
            // .dark-tab's dark-50 whatever the order.
            __w.Write("\n    .scanningIndicator, .infoImageBalloon:not(.customicon):not(.agentWarning), .infoImageBalloon2:not(.customicon), .treeviewPart,\n    .paperclip, img.popup, .ss-arrow, img.info, #addcustomfilter img, #ButtonBrowseOverlap img, .closefiltertab img, .closingtab img,\n    .dark-invert, .menu__linktocloud.readyToSync img, .loadingGif, .DeleteWidget {\n        filter: invert(1);\n    }\n\n    #scanstatus img, #scanimage, .scanimage {\n        filter: invert(0.8);\n    }\n\n    .dark-tabs > div {\n        float: left;\n        margin-bottom: 2px;\n    }\n\n    .dark-tab {\n        vertical-align: top;\n        float: left;\n        height: 18px;\n        padding: 3px 5px 0px 5px;\n        background: var(--global-dark-50);\n        border-top-left-radius: 5px;\n        border-top-right-radius: 5px;\n        border: solid 2px var(--global-dark-40);\n        line-height: 12px;\n    }\n\n    .dark-tab a {\n        color: var(--global-white-100) !important;\n        font-weight: bold;\n    }\n\n    .dark-tab a:first-child {\n        cursor: pointer;\n        margin-left: 2px;\n        margin-right: 2px;\n    }\n\n    .active-dark-tab {\n        background: var(--global-dark-7) !important;\n        border-bottom: none;\n    }\n");
            
            #line 415 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n    .white-invert {\n        filter: invert(1);\n    }\n");
            
            #line 419 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // A verbatim string (@"..."): line breaks are written exactly as typed, and each
            // doubled quote "" emits one ". For example, content: "".""; produces content: "."; in
            // the CSS. The ordinary strings around it use \n and \" instead, so any edit must
            // follow the form of the string it lands in. This chunk covers the search field,
            // .clearfix, headings and widget boxes, and stops inside .box_main after overflow:
            // hidden.
            __w.Write(@"

/* search form 
-------------------------------------- */
.searchfield
{
	border: 0px;
	width:180px;
    font-size: 13px;
    margin: 0;
    padding: 4px;	
}
.searchfield:focus
{
	border: 0px;
	box-shadow:none;
}
.searchend{
	-moz-border-bottom-colors: none;
	-moz-border-left-colors: none;
	-moz-border-right-colors: none;
	-moz-border-top-colors: none;
	
	border-bottom-right-radius: 4px;
	border-top-right-radius: 4px;
	border-bottom-left-radius: 4px;
	border-top-left-radius: 4px;
	
	border-color: #1A2229 -moz-use-text-color #1A2229 -moz-use-text-color;
	border-image: none;
	border-style: solid none solid none;
	border-width: 1px medium 1px medium;
	display: block;
	width:216px;
	padding-left: 4px;
	background-attachment: scroll;
	background-color: #FFFFFF;
	background-image: none;
	background-repeat: repeat;

}


.editb
{
    padding: 6px 0px 0px 0px;
    float: right;
    cursor: pointer;
}

h1, h2, h3, h4, h5, h6
{
    font-size: 100%;
    font-weight: normal;
}

.clearfix:after
{
    content: ""."";
    display: block;
    height: 0;
    clear: both;
    visibility: hidden;
    overflow: hidden;
}
.clearfix
{
    display: inline-block;
    clear: both;
    width: 0px;
    height: 0px;
    overflow: hidden;
}
/* Hide from IE Mac */
.clearfix
{
    display: block;
    overflow: hidden;
    clear: both;
    width: 0px;
    height: 0px;
}
/* End hide from IE Mac */

.boxie
{
    width: 300px;
    margin: 0px 0px 10px 0px;
}

.widgeth
{
    background: #E6E6E6;
    width: 100%;
    border-bottom: 1px solid #D4D2D2;
}

.gridcss
{
    border: 0px solid;
    background: #ffffff;
}

.box_main
{
    overflow: hidden;
    ");
            
            #line 526 "~/css/style.aspx"
 // Side borders of .box_main. Dark mode uses neutral-80 on the left, right and bottom and rounds
 // the two bottom corners by 3px. Light mode uses #D4D2D2 on the same three sides with square
 // corners. The .box_top dark branch further down rounds its top corners by the same 3px.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border-left: 1px solid var(--global-neutral-80);\n        border-right: 1px solid var(--global-neutral-80);\n        border-bottom: 1px solid var(--global-neutral-80);\n        border-bottom-left-radius: 3px;\n        border-bottom-right-radius: 3px;\n    ");
            
            #line 531 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        border-left: 1px solid #D4D2D2;\n        border-right: 1px solid #D4D2D2;\n        border-bottom: 1px solid #D4D2D2;\n    ");
            
            #line 535 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .box_main with a background shared by both modes. It then writes .box_bottom,
            // .topl and .backl, whose images are stylesheet-relative, and opens the combined
            // selector .configbartop, .configbartab, .configbar for their common bar styling.
            __w.Write("\n    background: light-dark(#ffffff, var(--global-dark-7));\n}\n\n.box_bottom\n{\n    height: 2px;\n    overflow: hidden;\n    background: url(../images/wpbr.png) right 0px no-repeat;\n}\n\n.box_bottom .box_bottom_right\n{\n    height: 2px;\n    overflow: hidden;\n    margin-right: 3px;\n    border-bottom: 1px solid #c2d1df;\n    background: url(../images/wpbl.png) left 0px no-repeat;\n}\n\n\n\n.topl\n{\n    height: 1px;\n    width: 100%;\n    background-color: #4C5898;\n}\n\n.backl\n{\n    background: url(../images/back.png) repeat-x;\n    padding: 10px;\n}\n\n.configbartop, .configbartab, .configbar {\n    ");
            
            #line 570 "~/css/style.aspx"
 // One background and border pair for all three config-bar classes at once. Dark mode draws a
 // horizontal gradient with dark-40 top and bottom borders; light mode tiles the prefixed
 // topbar.png with #b6b6b6 borders. The single-class rules that follow set only size, spacing and
 // text, so these backgrounds and borders stay in force.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border-top:1px solid var(--global-dark-40);\n        border-bottom:1px solid var(--global-dark-40);\n        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);\n    ");
            
            #line 573 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            // Here url( is not quoted, so the prefix goes straight into an unquoted url. In
            // unquoted CSS urls, spaces, quotes and parentheses end or break the value unless
            // escaped, so PathPrefix() output containing them would not load the image.
            __w.Write("\n        background-image:url(");
            
            #line 574 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/topbar.png);\n        background-repeat:repeat-x;\n        border-bottom:1px solid #b6b6b6;\n        border-top:1px solid #b6b6b6;\n    ");
            
            #line 577 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the shared bar rule and gives each bar its own metrics: the same 20px height,
            // -10px left shift and bold 12px text, with different top margins. Worked:
            // .configbartop has no top margin, .configbartab 12px and .configbar 20px. All three
            // keep a 12px bottom margin. The chunk stops inside .cbar.
            __w.Write(@"
}

.configbartop
{
	height:20px;
	margin-left: -10px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color: light-dark(var(--global-neutral-90), var(--global-white-100));
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:12px;	
}
.configbartab
{
	height:20px;
	margin-left: -10px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color: light-dark(var(--global-neutral-90), var(--global-white-100));
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:12px;
	margin-top:12px;
}

.configbar
{
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
	height:20px;
	margin-left: -10px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:12px;
    margin-top:20px;
}

.cbar
{
     ");
            
            #line 622 "~/css/style.aspx"
 // Background and borders for .cbar. Dark mode uses a vertical gradient from dark-20 to dark-0
 // with dark-40 borders. Light mode tiles ../images/topbar.png with white-80 borders; from
 // /css/style.aspx, ../images/ resolves to the images folder beside the css folder.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n         background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);\n         border-bottom: solid 1px var(--global-dark-40);\n         border-top: solid 1px var(--global-dark-40);\n     ");
            
            #line 626 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image:url(../images/topbar.png);\n        background-repeat:repeat-x;\n        border-bottom: solid 1px var(--global-white-80);\n        border-top: solid 1px var(--global-white-80);\n     ");
            
            #line 630 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .cbar with spacing and bold 12px text shared by both modes. It then opens
            // .eventheader with no declarations yet, leaving its background to the branch.
            __w.Write(@"
	height:18x;
	margin-left: -6px;
	text-align:left;
	font-size:12px;
	font-weight:bold;
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:2px;
	margin-top:2px;
}

.eventheader
{
    ");
            
            #line 646 "~/css/style.aspx"
 // .eventheader background: a dark-10 to dark-20 gradient in dark mode, or the tiled topbar image
 // in light mode. The text colour #333333 and the #b6b6b6 borders written after this branch are
 // fixed and not themed. A second .eventheader rule in a later chunk adds nowrap, ellipsis and
 // float; the cascade applies both rules.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);\n    ");
            
            #line 648 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image:url(../images/topbar.png);\n        background-repeat:repeat-x;\n    ");
            
            #line 651 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .eventheader and opens .menubar: full width, 28px high, relatively positioned
            // so absolutely placed children can be laid out against it.
            __w.Write(@"
	
	height:20px;
	font-size:12px;
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	text-align:left;
	color:#333333;
	
	border-bottom:1px solid #b6b6b6;
	border-top:1px solid #b6b6b6;

}
.menubar
{
    width: 100%;
    height: 28px;
    position: relative;
    ");
            
            #line 672 "~/css/style.aspx"
 // .menubar fill: flat dark-0 in dark mode, the tiled menubar.png in light mode. The
 // background-repeat written just after this branch must stay after it. The dark branch uses the
 // background shorthand, which resets background-repeat to its initial value, so only a later
 // longhand can change it.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: var(--global-dark-0);\n    ");
            
            #line 674 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(../images/menubar.png);\n    ");
            
            #line 676 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .menubar and writes a long stretch of fixed layout and colour rules: scroll
            // boxes, header and container sizes, font sizes, error boxes, disabled links and
            // bordered cells. It stops inside .tblcell after its four paddings.
            __w.Write(@"
    background-repeat: repeat-x;
    padding-top: 6px;
}


.scroll
{
    overflow: auto;
    height: 152px;
}

.scroll2
{
    overflow: auto;
    height: 101px;
}



.Header
{
    background: #1b212b url(../images/grayBottom.gif) no-repeat left bottom;
    width: 954px;
    position: relative;
    clear: left;
    height: 40px;
    margin-top: 0px;
    margin-right: 0px;
    margin-bottom: 4px;
    margin-left: 0px;
    padding-top: 10px;
    padding-right: 10px;
    padding-bottom: 10px;
    padding-left: 20px;
}


.HR
{
    background: #3c414a no-repeat left bottom;
    width: 784px;
    position: relative;
    float: right;
    padding: 2px;
    height: 52px;
}


.Container
{
    background: #fff;
    width: 976px;
    float: left;
    padding: 4px;
    position: relative;
    height: auto;
}
.ContainerTop
{
    background: url(../images/HeadTop.gif) no-repeat left top;
    width: 984px;
    height: 5px;
    top: 0px;
    left: 0px;
    position: absolute;
}


.hw
{
    font-size: 11px;
}
.ev
{
    font-size: 10px;
    line-height: 12px;
}

.diskspace
{
    background-color: #F4F4F4;
    border-left: #CCCCCC 1px solid;
    border-right: #CCCCCC 1px solid;
    border-top: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
}

.drp
{
    font-size: 10px;
    border: solid #999999 1px;
}


.sml
{
    font-size: 11px;
}

.smlt
{
    font-size: 9px;
    border-top: #C5C5C5 1px solid;
    border-color: light-dark(#C5C5C5, var(--global-dark-50));
}


.disa
{
    color: #999999;
    font-style: italic;
}

.error
{
    border-left: #FF5B5B 1px solid;
    border-right: #FF5B5B 1px solid;
    background-color: #FFD7D7;
}
.errorbox
{
    border-left: #FF0000 1px solid;
    border-right: #FF0000 1px solid;
    border-top: #FF0000 1px solid;
    border-bottom: #FF0000 1px solid;
    background-color: #FF3E3E;
}
.rred
{
    color: light-dark(var(--global-red-100), var(--global-red-90)) !important;
}

a.disabled {
    color: light-dark(var(--global-neutral-70), var(--global-neutral-60)) !important;             
}
a.disabled:hover {
    color: light-dark(var(--global-neutral-70), var(--global-neutral-60)) !important; 
    text-decoration: none;
    cursor: default;
}

.license
{
    color: #CCCCCC;
}

.toplijntje
{
    border-top: #CCCCCC 1px solid;
    border-color: light-dark(#cccccc, var(--global-neutral-80));
}


.updown
{
    border-top: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
}

.m1
{
    background-color: #FFFFFF;
    border-right-width: 1px;
    border-right-style: solid;
    border-right-color: #9A9A9A;
    border-left-width: 1px;
    border-left-style: solid;
    border-left-color: #9A9A9A;
    border-bottom-width: 1px;
    border-bottom-style: solid;
    border-bottom-color: #9A9A9A;
}


.toprow
{
    border-top: #CCCCCC 1px solid;
}

.tblcell
{
    padding-right: 4px;
    padding-left: 2px;
    padding-bottom: 3px;
    padding-top: 3px;
    ");
            
            #line 1003 "~/css/style.aspx"
 // .tblcell header background: a dark-10 to dark-30 gradient in dark mode, or the prefixed
 // bgtop.png in an unquoted url in light mode. The same pair follows for .dataTables_scrollHead
 // and .tblcellleft, so the three header styles only look alike if all three branches are changed
 // together.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-30) 100%);\n    ");
            
            #line 1005 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(");
            
            #line 1006 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/bgtop.png);\n    ");
            
            #line 1007 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Finishes .tblcell: bold 11px text, a dotted left border and a solid bottom border,
            // first coloured white-80. The border-color: light-dark(...) written after them sets
            // the colour of all four borders. In dark mode both visible lines therefore end up
            // dark-50 rather than white-80.
            __w.Write(@"
    text-decoration: none;
    font-weight: bold;
    border-top: 0px;
    border-left: var(--global-white-80) 1px dotted;
    border-bottom: var(--global-white-80) 1px solid;
    border-color: light-dark(var(--global-white-80), var(--global-dark-50)); 
    font-size:11px;
}

.dataTables_scrollHead
{
    ");
            
            #line 1018 "~/css/style.aspx"
 // .dataTables_scrollHead uses the same gradient and image pair as .tblcell, so table headers
 // match .tblcell cells in each mode.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-30) 100%);\n    ");
            
            #line 1020 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(");
            
            #line 1021 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/bgtop.png);\n    ");
            
            #line 1022 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .dataTables_scrollHead with a #CCCCCC bottom border that is not themed. It
            // then opens .tblcellleft with its paddings.
            __w.Write(@"
    border-top: 0px;
    border-left: 0px;
    border-bottom: #CCCCCC 1px solid;
}
.tblcellleft
{
    padding-right: 2px;
    padding-left: 3px;
    padding-bottom: 3px;
    padding-top: 3px;
    ");
            
            #line 1032 "~/css/style.aspx"
 // .tblcellleft background, identical to .tblcell's pair.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-30) 100%);\n    ");
            
            #line 1034 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(");
            
            #line 1035 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/bgtop.png);\n    ");
            
            #line 1036 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Finishes .tblcellleft with 10px text and a solid bottom border recoloured by
            // light-dark. It then writes cell, border and colour helper classes and status boxes,
            // and stops inside .boxg.
            __w.Write(@"
    text-decoration: none;
    font-weight: bold;
    border-top: 0px;
    border-left: 0px;
    border-bottom: var(--global-white-80) 1px solid;
    border-color: light-dark(var(--global-white-80), var(--global-dark-50)); 
    font-size:10px;
}

.pic
{
    border-left: #343469 1px solid;
    border-right: #343469 1px solid;
    border-top: #343469 1px solid;
    border-bottom: #343469 1px solid;
}

.lef
{
    border-left: var(--global-neutral-40) 1px dotted;
    border-bottom: var(--global-neutral-40) 1px dotted;
    border-color: light-dark(var(--global-neutral-40), var(--global-dark-50)); 
	padding-left:2px;
	padding-right:4px;
}

.leftop
{
    border-left: #E1E1E1 1px dotted;
    border-top: #E1E1E1 1px dotted;
    border-bottom: #E1E1E1 1px dotted;
    padding-left:2px;
    padding-right:4px;
}

.cll
{
    border-bottom: #E1E1E1 1px dotted;
    border-color: light-dark(var(--global-neutral-40), var(--global-dark-50));
	padding-left:2px;
	padding-right:4px;
}

.lgr
{
    color: #CCCCCC;
}
.lred
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
.lef2
{
    border-left: #C0C0C0 1px solid;
    border-color: light-dark(#C0C0C0, var(--global-dark-50));
}
.right2
{
    border-right: #C0C0C0 1px solid;
}
.lg
{
    color: #999999;
}
.ne
{
    background: light-dark(#F6F6F6, var(--global-dark-30));
}

.warning
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
.som
{
    border-top: #999999 2px solid;
}
.no
{
    cursor: pointer;
}

.box
{
    padding-right: 2px;
    padding-left: 2px;
    padding-bottom: 2px;
    vertical-align: top;
    padding-top: 2px;
    background-color: #E8E8E8;
    border-left: #999999 1px solid;
    border-right: #999999 1px solid;
    border-top: #999999 1px solid;
    border-bottom: #999999 1px solid;
}
.borderbox
{
    border-left: #999999 1px solid;
    border-right: #999999 1px solid;
    border-top: #999999 1px solid;
    border-bottom: #999999 1px solid;
}
.statbox
{
    vertical-align: top;
    background-color: #F7F7F7;
    border: 1px solid #E1E1E1;
    padding: 1px;
    margin-bottom: 4px;
}
.evbox
{
    vertical-align: top;
    border-bottom: 1px solid #CCCCCC;
    padding: 1px;
    margin-bottom: 2px;
}

.boxg
{
    ");
            
            #line 1429 "~/css/style.aspx"
 // Only light mode gives .boxg its #EDEDED fill and #E1E1E1 border. In dark mode the rule has
 // neither, so the box shows whatever background lies behind it and has no border from this rule.
 if (!darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background-color: #EDEDED;\n        border: 1px solid #E1E1E1;\n    ");
            
            #line 1432 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .boxg with vertical-align and padding shared by both modes. It then writes
            // .boxg2, .actionbox, .compbox and .stipleft and ends with no rule open, ready for the
            // top-level branch below.
            __w.Write(@"
    vertical-align: top;
    padding: 1px;
}

.boxg2
{
    vertical-align: top;
    background-color: #EDEDED;
    border: 1px solid #E1E1E1;
    padding: 0px;
}

.actionbox
{
    vertical-align: top;
    background-color: #EDEDED;
    border-bottom: 0px;
    padding-left: 0px;
    padding-bottom: 0px;
    padding-top: 0px;
    padding-right: 0px;
}

.compbox
{
    vertical-align: top;
    background-color: #EDEDED;
    border-bottom: 1px solid #E1E1E1;
    padding-left: 0px;
    padding-right: 0px;
    padding-top: 0px;
    padding-bottom: 0px;
}
.stipleft
{
    border-left: 1px dotted #E1E1E1;
    border-color: light-dark(#E1E1E1, var(--global-dark-50));
}

");
            
            #line 1472 "~/css/style.aspx"
 // The dotted separator classes .stippel, .stiptop and .evstippel are written only in light mode.
 // In dark mode none of these class names matches any rule in the response, so elements carrying
 // them draw no dotted line.
 if (!darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n    .stippel\n    {\n        border-bottom: 1px dotted #E1E1E1;\n    }\n    .stiptop\n    {\n        border-top: 1px dotted #E1E1E1;\n    }\n    .evstippel\n    {\n        border-bottom: 1px dotted #E1E1E1;\n        padding: 2px;\n    }\n");
            
            #line 1486 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // .boxg2 is defined a second time here. Both rules have the same specificity and this
            // one comes later, so its padding wins. Worked: the first rule sets padding: 0px, this
            // one padding: 2px, and the element gets 2px. The chunk goes on through priority rows,
            // link colours, autocomplete, sortable tables, form fields and buttons, and stops
            // inside .mhead.
            __w.Write(@"

.boxg2
{
    vertical-align: top;
    background-color: #EDEDED;
    border: 1px solid #E1E1E1;
    padding: 2px;
}
.boxl
{
    vertical-align: top;
    border: 1px solid #E1E1E1;
}
.bluel
{
    border-bottom-width: 1px;
    border-bottom-style: dotted;
    border-bottom-color: #C6C6C6;
}
.priob
{
    padding-bottom: 2px;
    padding-top: 2px;
    border-bottom: #7ba9c9 1px solid;
}
.prio
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #edf2f5;
    border-bottom: #7ba9c9 1px solid;
}

.stip
{
    border-left-width: 1px;
    border-left-style: dotted;
    border-left-color: #CCCCCC;
}

.prio1
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #FAD0C0;
    border-bottom: #7ba9c9 1px solid;
}
.prio2
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #FBDB9B;
    border-bottom: #7ba9c9 1px solid;
}
.prio3
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #edf2f5;
    border-bottom: #7ba9c9 1px solid;
}


.big
{
    font-size: 14px;
}

.picbox
{
    padding-right: 2px;
    padding-left: 2px;
    padding-bottom: 2px;
    vertical-align: top;
    padding-top: 2px;
    background-color: #EEEEEE;
    border-left: #999999 1px solid;
    border-right: #999999 1px solid;
    border-top: #999999 1px solid;
    border-bottom: #999999 1px solid;
    border-radius: 2px;
}

.normaltext
{
    text-decoration: none;
}

.boxc
{
    padding-right: 2px;
    padding-left: 2px;
    padding-bottom: 3px;
    padding-top: 3px;
    background-color: #edf2f5;
    border-bottom: #7ba9c9 1px solid;
    border-top: #7ba9c9 1px solid;
    color: #0066CC;
    text-decoration: underline;
}


.bigt
{
    font-size: 12px;
    color: light-dark(#333333, var(--global-neutral-40));
    font-weight: bold;
    font-family: Geneva, Arial, Helvetica, sans-serif;
}
.grr
{
    font-size: 12px;
    color: light-dark(#333333, var(--global-white-80));
    font-weight: bold;
    font-style: italic;
    font-family: Geneva, Arial, Helvetica, sans-serif;
    padding-left: 4px;
}



/* Links */

A:link
{
    color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}

A:active
{
    color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}
A:visited
{
    color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}
A:hover
{
    color: light-dark(#FF6600, #FF6600;);
    text-decoration: underline;
}

A.seltext
{
    color: #FF6600;
}

A.piclink
{
    border-style: none;
}
A.piclink:hover
{
    border-style: none;
}
A.piclink:active
{
    border-style: none;
}
A.piclink:visited
{
    border-style: none;
}

A.clicklink
{
    color: light-dark(#333333, var(--global-white-60));
    text-decoration: none;
}
A.clicklink:hover
{
    text-decoration: underline;
	color: #FF6600;
}


A.comphover
{
    color: #003399;
    text-decoration: none;
}
A.comphover:hover
{
    text-decoration: underline;
}


A.redlink, A.redlink:hover, A.redlink:active, A.redlink:visited
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}

A.normaltextor
{
    color: #CCCCCC;
}
A.normaltextor:hover
{
    color: #FF3300;
    text-decoration: underline;
}
A.normaltextor:visited
{
    color: #CCCCCC;
}


/*AutoComplete flyout */

.autocomplete_completionListElement
{
    visibility: hidden;
    margin: 0px;
    background-color: #FFFFFF;
    color: #333333;
    border: #000000;
    border-width: 1px;
    border-style: solid;
    cursor: default;
    overflow: auto;
    padding: 0px;
    height: auto;
    text-align: left;
    list-style-type: none;
}
/* AutoComplete highlighted item */

.autocomplete_highlightedListItem
{
    background-color: #5EAEFF;
    font-size: 12px;
    font-family: Arial, sans-serif;
    color: #FFFFFF;
    padding: 2px;
    border-bottom: #CCCCCC 1px solid;
    height: 34px;
}
/* AutoComplete item */

.autocomplete_listItem
{
    font-size: 12px;
    font-family: Arial, sans-serif;
    background-color: #FFFFFF;
    color: #000000;
    padding: 2px;
    border-bottom: #CCCCCC 1px solid;
    height: 34px;
}

/* Sortable tables */
table.sortable thead
{
    cursor: pointer;
}
.sortable
{
    font-size: 12px;
}

.sorttable_sorted
{
    color: #0000FF;
}
.sorttable_sorted_reverse
{
    color: #0000FF;
}

.sorttable_nosort
{
   border-left:0px  !important; 
}

/* Forms */

FORM
{
    padding-right: 0px;
    padding-left: 0px;
    padding-bottom: 0px;
    margin: 0px;
    padding-top: 0px;
}


.ing
{
    background-color: #FFFFFF;
    border-right: #CCCCCC 1px solid;
    border-top: #CCCCCC 1px solid;
    border-left: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
    color: #333333;
    width: 360px;
    height: 190px;
}

.ing2
{
    background-color: #FFFFFF;
    border-right: #CCCCCC 1px solid;
    border-top: #CCCCCC 1px solid;
    border-left: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
    color: #333333;
    width: 360px;
    height: 190px;
}


.searchback
{
    border-right: 0px hidden;
    border-top: 0px hidden;
    border-left: 0px hidden;
    border-bottom: 0px hidden;
    width: 300px;
    height: 18px;
    padding-left: 4px;
    color: #333333;
    font-family: arial, sans-serif;
}


.mybutton
{
    color: #000033;
    font-family: tahoma, verdana, Helvetica, sans-serif;
    text-align: center;
    font-size: 10px;
    font-weight: normal;
    border: 1px double #cccccc;
    width: auto;
    background: url(../images/button_bg.png) repeat-x;
    padding: 0px 5px;
    line-height: 18px;
    line-height: 16px;
    height: 22px;
    margin: 1px;
}

.scanbutton
{
    color: #000033;
    font-family: arial,tahoma verdana, Helvetica, sans-serif;
    text-align: center;
    font-size: 10px;
    font-weight: normal;
    border: 1px double #cccccc;
    width: auto;
    background: url(../images/button_bg.png) repeat-x;
    height: 16px;
    margin: 0px;
}

.mybuttondel
{
    color: #000033;
    font-family: tahoma, verdana, Helvetica, sans-serif;
    text-align: center;
    font-size: 10px;
    font-weight: normal;
    color: light-dark(var(--global-red-100), var(--global-red-90));
    border: 1px double #FF0000;
    border-color: light-dark(var(--global-red-100), var(--global-red-90));
    width: auto;
    background: url(../images/button_bg.png) repeat-x;
    padding: 0px 5px;
    line-height: 18px;
    line-height: 16px;
    height: 22px;
    margin: 1px;
}

.mhead
{
    ");
            
            #line 2363 "~/css/style.aspx"
 // .mhead background and borders. Dark mode uses a dark-20 to dark-0 gradient with neutral-80
 // lines. Light mode uses ../images/header.png with white-80 lines. Text colour and size come from
 // the shared chunk that follows.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);\n        border-bottom: solid 1px var(--global-neutral-80);\n        border-top: solid 1px var(--global-neutral-80);\n    ");
            
            #line 2366 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(../images/header.png);\n        border-bottom: solid 1px var(--global-white-80);\n        border-top: solid 1px var(--global-white-80);\n    ");
            
            #line 2369 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .mhead with a light-dark text colour, bold Geneva font and a 23px height,
            // then opens .compback.
            __w.Write(@"
    color: light-dark(var(--global-neutral-90), var(--global-neutral-40));
    font-weight: bold;
    font-family: Geneva, Arial, Helvetica, sans-serif;
    padding-left: 6px;
    height: 23px;
}
.compback
{
    ");
            
            #line 2377 "~/css/style.aspx"
 // .compback fill: flat dark-5 in dark mode, or grb.jpg repeated horizontally in light mode.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: var(--global-dark-5);\n    ");
            
            #line 2379 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(../images/grb.jpg);\n        background-repeat: repeat-x;\n    ");
            
            #line 2382 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .compback, writes the .mcontent variants, whose backgrounds are themed
            // through light-dark, and .Footer A, then opens .compmenu.
            __w.Write(@"
}
.mcontent0
{
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    padding: 0px;
}

.mcontent
{
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    padding: 1px;
}
.mcontentpc
{
    background: light-dark(var(--global-white-100), var(--global-dark-5));
    padding: 2px;
}
.Footer A
{
    color: #e5ebf0;
}

.compmenu
{
    padding-left: 2px;
    height: 23px;
    ");
            
            #line 2408 "~/css/style.aspx"
 // .compmenu bar: a dark-20 to dark-0 gradient with dark-40 borders in dark mode, or bgtop.png
 // with white-80 borders in light mode. .compmenu2 and .softmenu, written next, use bgtop.png in
 // both modes because no branch covers them.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);\n        border-bottom: solid 1px var(--global-dark-40);\n        border-top: solid 1px var(--global-dark-40);\n    ");
            
            #line 2411 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(../images/bgtop.png);\n        border-bottom: solid 1px var(--global-white-80);\n        border-top: solid 1px var(--global-white-80);\n    ");
            
            #line 2414 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .compmenu and ends with no rule open, because the next branch writes whole
            // rules.
            __w.Write(@"
}

");
            
            #line 2417 "~/css/style.aspx"
 // Dark-only rules for #main-asset-menu. Its links stay white even on hover, nested cells and rows
 // turn dark-30 under the pointer, and third-level rows show a pointer cursor. The ID selector
 // outranks the general A:link and A:hover rules from the earlier chunk. In light mode these rules
 // are absent, so the menu takes those general link colours.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write(@"
    #main-asset-menu a {
        color: var(--global-white-100);
    }
    #main-asset-menu a:hover {
        color: var(--global-white-100);
        text-decoration: none;
    }
    #main-asset-menu tr tr td:hover, #main-asset-menu tr tr tr:hover {
        background-color: var(--global-dark-30);
    }
    #main-asset-menu tr tr tr {
        cursor: pointer;
    }
");
            
            #line 2432 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Writes .compmenu2, .softmenu, the calendar popup (div#tcal and its shade and iframe
            // layers, stacked by z-index 98, 99 and 100) and the autosuggest list. It stops inside
            // div.ajlist ul before its shadow.
            __w.Write(@"

.compmenu2
{
    vertical-align: top;
    padding-left: 2px;
    height: 23px;
    background-image: url(../images/bgtop.png);
    background-position: bottom;
}

.softmenu
{
    padding-left: 2px;
    height: 23px;
    background-image: url(../images/bgtop.png);
}


/* calendar icon */
img.tcalIcon
{
    cursor: pointer;
    margin-left: 1px;
    vertical-align: middle;
}
/* calendar container element */
div#tcal
{
    position: absolute;
    visibility: hidden;
    z-index: 100;
    width: 158px;
    padding: 2px 0 0 0;
}
/* all tables in calendar */
div#tcal table
{
    width: 100%;
    border: 1px solid silver;
    border-collapse: collapse;
    background-color: white;
}
/* navigation table */
div#tcal table.ctrl
{
    border-bottom: 0;
}
/* navigation buttons */
div#tcal table.ctrl td
{
    width: 15px;
    height: 20px;
}
/* month year header */
div#tcal table.ctrl th
{
    background-color: white;
    color: black;
    border: 0;
}
/* week days header */
div#tcal th
{
    border: 1px solid silver;
    border-collapse: collapse;
    text-align: center;
    padding: 3px 0;
    font-family: tahoma, verdana, arial;
    background-color: gray;
    color: white;
}
/* date cells */
div#tcal td
{
    border: 0;
    border-collapse: collapse;
    text-align: center;
    padding: 2px 0;
    font-family: tahoma, verdana, arial;
    width: 22px;
    cursor: pointer;
}
/* date highlight
   in case of conflicting settings order here determines the priority from least to most important */
div#tcal td.othermonth
{
    color: silver;
}
div#tcal td.weekend
{
    background-color: #ACD6F5;
}
div#tcal td.today
{
    border: 1px solid red;
}
div#tcal td.selected
{
    background-color: #FFB3BE;
}
/* iframe element used to suppress windowed controls in IE5/6 */
iframe#tcalIF
{
    position: absolute;
    visibility: hidden;
    z-index: 98;
    border: 0;
}
/* transparent shadow */
div#tcalShade
{
    position: absolute;
    visibility: hidden;
    z-index: 99;
}
div#tcalShade table
{
    border: 0;
    border-collapse: collapse;
    width: 100%;
}
div#tcalShade table td
{
    border: 0;
    border-collapse: collapse;
    padding: 0;
}

/*
the parent element of an autosuggest input should have a relative position
*/
.asholder
{
    position: relative;
}

div.ajlist
{
    z-index: 9999;
    position: fixed;
    padding: 0 0 0 0;
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    width: 340px;
    border-radius: 6px;
}


div.ajlist ul
{
    list-style: none;
    margin: 0 0 0px 0;
    padding: 0;
    overflow: hidden;
    background: light-dark(var(--global-white-100), var(--global-dark-30));
    border: solid 1px #ccc;
    width: 340px;
    border: 1px solid var(--global-neutral-30);
    border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));
    ");
            
            #line 2575 "~/css/style.aspx"
 // The suggestion list's drop shadow: 4px down with a 100px blur, dark-40 in dark mode or a
 // half-transparent grey in light mode.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        box-shadow: 0px 4px 100px var(--global-dark-40);\n    ");
            
            #line 2577 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        box-shadow: 0px 4px 100px rgba(176, 178, 181, 0.5);\n    ");
            
            #line 2579 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the list rule and writes the rest of the autosuggest styles and then the
            // arrow classes. Each arrow is two zero-size pseudo-elements whose borders are
            // transparent except on one side, which draws a triangle. :after is 7px in the box
            // fill colour and :before is 8px in the border colour, offset by -7px and -8px. The
            // larger triangle therefore shows 1px around the smaller one as an outline. The chunk
            // ends inside .pageHeader.
            __w.Write(@"
    border-radius: 6px;
}

div.ajlist ul li
{
    color: light-dark(var(--global-dark-100), var(--global-light-80));
    padding: 0;
    text-align: left;
    border-bottom: 1px solid var(--global-neutral-30);
    border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));
}

div.ajlist ul li a
{
    color: light-dark(var(--global-neutral-100), var(--global-light-80));
    display: block;
    text-decoration: none;
    background-color: transparent;
    position: relative;
    padding: 6px 24px;
}

/* This is for inactive item kept under cursor and moving the selection
using arrow keys 
div.ajlist ul li a:hover
{
	color: light-dark(var(--global-white-100), var(--global-white-60));
	background-color: light-dark(#999999, var(--global-dark-50));
}*/
/* specify the font and default color of list item */
div.ajlist table
{
    font-family: Arial, sans-serif;
    font-family: 'Inter';
    font-style: normal;
    font-weight: 400;
    color: light-dark(var(--global-neutral-100), var(--global-light-80));
}

/* This is the class to highlight the selected item */

div.ajlist ul li.as_highlight
{
    background-color: light-dark(var(--global-neutral-20), var(--global-dark-50));
}
div.ajlist ul li div
{
    text-overflow: ellipsis;
    overflow: hidden;
    max-width: 270px;
}

/* This is the class to specify the highlight of selection */
div.ajlist table tr td em
{
    font-weight: bold;
    text-decoration: underline;
    color: light-dark(var(--global-dark-100), var(--global-light-100));
    font-style: normal;
}

div.ajlist table tr td small
{
    font-size: 11px;
}

a.darkBlueText {
    color: light-dark(#003399, var(--global-cyan-50));
}

A.popup
{
    color: light-dark(#0084B4, var(--global-cyan-40)) !important;
    text-decoration: none;
}

A.popup:hover
{
    text-decoration: underline;
}

#load
{
    border:1px solid #ccc;
    border-color: light-dark(#ccc, var(--global-dark-40));
	overflow:visible;
	width:420px;
	position:fixed;
	display:none;
	z-index: 99999;
	padding:0px;
    position: fixed;
    background: light-dark(var(--global-white-100), var(--global-dark-5));
    box-shadow: 0px 4px 16px rgba(0, 0, 0, 0.2);
    border-radius: 4px;
}


#ac
{
    padding: 0px;
}

.topLeftArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}

.topLeftArrow:after, .topLeftArrow:before {
	bottom: 100%;
	left: 35px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topLeftArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-bottom-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}

.topLeftArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-bottom-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.rightTopArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.rightTopArrow:after, .rightTopArrow:before {
	left: 100%;
	top: 29px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.rightTopArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-left-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.rightTopArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-left-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}

.bottomLeftArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD
}
.bottomLeftArrow:after, .botttomLeftArrow:before {
	top: 100%;
	left: 35px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.bottomLeftArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-top-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}
.bottomLeftArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-top-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.leftTopArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.leftTopArrow:after, .leftTopArrow:before {
	right: 100%;
	top: 29px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.leftTopArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-right-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.leftTopArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-right-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}




.topRightArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}

.topRightArrow:after, .topRightArrow:before {
	bottom: 100%;
	left: 350px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topRightArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-bottom-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}

.topRightArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-bottom-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.topRightArrow:after, .topRightArrow:before {
	bottom: 100%;
	left: 350px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topMiddleArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}

.topMiddleArrow:after, .topMiddleArrow:before {
	bottom: 100%;
	left: 219px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topMiddleArrow:after {
	border-color:  light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-bottom-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}

.topMiddleArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-bottom-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.rightBottomArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.rightBottomArrow:after, .rightBottomArrow:before {
	left: 100%;
	top: 142px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.rightBottomArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-left-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.rightBottomArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-left-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}

.botttomRightArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD
}
.botttomRightArrow:after, .botttomRightArrow:before {
	top: 100%;
	left: 350px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.botttomRightArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-top-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}
.botttomRightArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-top-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.leftBottomArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.leftBottomArrow:after, .leftBottomArrow:before {
	right: 100%;
	top: 94%;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.leftBottomArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-right-color: light-dark(#ffffff, var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.leftBottomArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-right-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}

.rbblue
{
    left: 420px;
    bottom: 15px;
    background: url(../images/rarrowblue.png);
}

.pageHeader
{
    margin-left: auto;
    margin-right: auto;
    width: 100%;
    ");
            
            #line 3054 "~/css/style.aspx"
 // Only dark mode gives .pageHeader a background, dark-7, the same value the body uses in dark
 // mode. In light mode no background is set, so the header shows what lies behind it.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: var(--global-dark-7);\n    ");
            
            #line 3056 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .pageHeader and writes the drag-and-drop widget columns, portlet headers,
            // #button menus, .bluebtn, asset group and attachment tags. It then opens .btn with
            // the vendor border-colour resets and a light-dark background colour.
            __w.Write(@"
}

.editpanel
{
    padding-bottom: 4px;
    margin-bottom: 2px;
    border-width: 1px;
    border-bottom-color: #C0C0C0;
    border-bottom-style: dotted;
}


.column
{
    margin: 0px;
    padding: 0px;
    border: 0px;
    min-height: 200px;
}

.shad
{
    background: url(""../images/shadow2.png"") no-repeat scroll left bottom transparent;
    border: 0 none;
    width: 100%;
    height: 7px;
    overflow: hidden;
}
.shad2
{
    background: url(""../images/shadow2.png"") no-repeat scroll right bottom transparent;
    border: 0 none;
    width: 100%;
    height: 7px;
    overflow: hidden;
}

.column .dragbox
{
    padding: 6px 4px 0px 4px;
    margin: 0px;
}

.dragbox-content
{
    background: light-dark(var(--global-white-100), var(--global-dark-7));
    min-height: 20px;
    margin: 0px;
    padding: 4px;
    font-size: 12px;
    line-height: 1.5em;
}
.column div.placeholder
{
    background: light-dark(#f0f0f0, var(--global-dark-40));
    border: 3px dashed #2175bc;
    min-height: 100px;
    list-style-type: none;
}

.portlet-header
{
    margin: 0.2em;
    padding-bottom: 4px;
    padding-left: 0.2em;
}
.portlet-header .ui-icon
{
    float: right;
}
.ui-sortable-placeholder
{
    border: 1px dotted black;
    visibility: visible !important;
    height: 50px !important;
}
.ui-sortable-placeholder *
{
    visibility: hidden;
}

.hide
{
    display: none;
}
#button
{
    width: 10em;
    border-right: 1px solid #000;
    padding: 0 0 1em 0;
    margin-bottom: 1em;
    font-family: 'Trebuchet MS' , 'Lucida Grande' , Verdana, Arial, sans-serif;
    background-color: #90bade;
    color: #333;
}

#button ul
{
    list-style: none;
    margin: 0;
    padding: 0;
    border: none;
}

#button li
{
    border-bottom: 1px solid #90bade;
    margin: 0;
    list-style: none;
    list-style-image: none;
}

#button li a
{
    display: block;
    padding: 5px 5px 5px 0.5em;
    border-left: 10px solid #1958b7;
    border-right: 10px solid #508fc4;
    background-color: #2175bc;
    color: #fff;
    text-decoration: none;
    width: 100%;
    cursor: move;
}

html > body #button li a
{
    width: auto;
}
#button li a:hover
{
    border-left: 10px solid #1c64d1;
    border-right: 10px solid #5ba3e0;
    background-color: #2586d7;
    color: #fff;
}
#button li a.selected
{
    border-left: 10px solid #1c64d1;
    border-right: 10px solid #5ba3e0;
    background-color: #2586d7;
    color: #fff;
}
.ui-icon-arrow-4
{
    cursor: move;
}
.ui-icon-minusthick, .ui-icon-close, .ui-icon-pencil
{
    cursor: pointer;
}

.button
{
    margin: 0;
    list-style: none;
    list-style-image: none;
    min-height: 10px;
}

.button a
{
    display: block;
    padding: 5px 5px 5px 0.5em;
    border-left: 10px solid #1958b7;
    border-right: 10px solid #508fc4;
    background-color: #2175bc;
    color: #fff;
    text-decoration: none;
    width: 100px;
    cursor: move;
    min-height: 10px;
}
.column .placeholder .button
{
    height: 100px;
}
.clear
{
    clear: both;
}

.bluebtn {
  background: -moz-linear-gradient(center top , #73AEC9 0pt, #73AEC9 1px, #338AB0 1px, #0571A6 100%) repeat scroll 0 0 transparent;
  border-color: #045A8B;
  color: #FFFFFF !important;
  border-radius: 3px 3px 3px 3px;
  border-style: solid;
  border-width: 1px;
  cursor: pointer;
  font-size: 12px;
  line-height: 1.35;
  margin: 0;
  overflow: visible;
  padding: 3px 10px 2px;
  vertical-align: top;
  width: auto;
}

a.bluebtn:hover {
  text-decoration:none;
}

.bluebtn:hover {
    background: -moz-linear-gradient(center top , #69A0B6 0pt, #69A0B6 1px, #277696 1px, #04608E 100%) repeat scroll 0 0 transparent;
    border-color: #004A73;
}

.assetgroup
{   background-color: light-dark(#EDF2F5, var(--global-dark-30));
    border: 1px solid #7BA9C9;
    font-size: 12px;
    padding: 2px 6px 2px 4px;
	border-radius: 3px 3px 3px 3px;
	margin-left:6px;
	margin-top:4px;
	margin-bottom:4px;
}

.attach
{
    background-color: light-dark(#edf2f5, var(--global-dark-50));
    border: 1px solid #b1c6f5;
    border-color: light-dark(#b1c6f5, var(--global-blue-40));
    border-radius: 3px;
    font-size: 12px;
    padding: 2px 4px 0px 3px;
	margin-left:6px;
	margin-top:4px;
	margin-bottom:4px;
	height: 20px; 
	float: left;
	color: light-dark(var(--global-dark-100), var(--global-white-80));
	font-family:Arial, Helvetica, sans-serif;
}
.attach a
{
    color: light-dark(var(--global-dark-100), var(--global-white-80));
}

.adgroup 
        {
            background-color: #EAEAEA;
            border: 1px solid #CCCCCC;
            border-radius: 3px 3px 3px 3px;
            font-size: 12px;
            margin-bottom: 4px;
            margin-left: 6px;
            margin-top: 4px;
            padding: 2px 6px 2px 4px;   
        }

.btn:focus {
    outline: medium none !important;
}

.btn {
    -moz-border-bottom-colors: none;
    -moz-border-image: none;
    -moz-border-left-colors: none;
    -moz-border-right-colors: none;
    -moz-border-top-colors: none;
    background-color: light-dark(var(--global-neutral-10), #444444);
    ");
            
            #line 3905 "~/css/style.aspx"
 // .btn edge styling. Dark mode uses dark-10 borders with a 6px radius. Light mode adds a white to
 // #E6E6E6 vertical gradient, a three-value border colour (#CCCCCC top, #CCCCCC left and right,
 // #BBBBBB bottom), a 4px radius and a white text shadow. The background colour written before
 // this branch stays under the light gradient.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border-color: var(--global-dark-10);\n        border-radius: 6px;\n    ");
            
            #line 3908 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: -moz-linear-gradient(center top , #FFFFFF, #E6E6E6);\n        background-repeat: repeat-x;\n        border-color: #CCCCCC #CCCCCC #BBBBBB;\n        border-radius: 4px;\n        text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);\n    ");
            
            #line 3912 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .btn with what both modes share: a 1px solid border, an inset highlight
            // shadow, inline-block layout, padding and centred text. It then writes .scanbtn and
            // .btnsave and opens .showdetails.
            __w.Write(@"
    border-style: solid;
    border-width: 1px;
    box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    color: light-dark(#333333, var(--global-white-100)) !important;
    cursor: pointer;
    display: inline-block;
    font-size: 12px;
    line-height: 14px;
    margin-bottom: 0;
    outline: medium none !important;
    padding: 4px 8px;
    position: relative;
    text-align: center;
    vertical-align: middle;
    user-select: none;    
}

.scanbtn
{
	float: left;
    font-size: 11px;
    height: 10px;
    line-height: 11px;
    white-space: nowrap;
}

.btnsave
{
	background: url(""../images/plus.png"") no-repeat scroll left center transparent;
    padding-left: 16px;
}

.showdetails:focus {
    outline: medium none !important;
}

.showdetails
{
    ");
            
            #line 3958 "~/css/style.aspx"
 // .showdetails fill. Dark mode uses the background shorthand with #444444; light mode sets a
 // #F5F5F5 colour, a gradient, border colours and a shadow. The chunk after this branch sets
 // border-color again later in the same block, and in CSS the later declaration wins. So in light
 // mode the neutral-20 from light-dark replaces the #CCCCCC/#BBBBBB written here.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: #444444;\n    ");
            
            #line 3960 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-color: #F5F5F5;\n        background-image: -moz-linear-gradient(center top , #FFFFFF, #E6E6E6);\n        background-repeat: repeat-x;\n        border-color: #CCCCCC #CCCCCC #BBBBBB;\n        box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);\n    ");
            
            #line 3964 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .showdetails and writes its hover state, .smaller, and the .btn hover, active
            // and disabled states. Disabled buttons fade to 0.65 opacity with a default cursor.
            // The chunk stops inside .even.
            __w.Write(@"
    border-radius: 2px 2px 2px 2px;
    border-style: solid;
    border-width: 1px;
    color: light-dark(#333333, var(--global-white-80)) !important;
    border-color: light-dark(var(--global-neutral-20), var(--global-dark-10));
    cursor: pointer;
    display: inline-block;
    font-size: 11px;
    line-height: 13px;
    margin-bottom: 0;
    outline: medium none !important;
    padding: 2px 4px;
    position: relative;
    text-align: center;
    vertical-align: middle;
	text-decoration:none;
}

.showdetails:hover
{
	text-decoration: none !important;
    background-color: light-dark(#E6E6E6, var(--global-dark-30));
}

.smaller{
	font-size: 12px;
	border-radius: 2px 2px 2px 2px;
    line-height: 12px;
	padding: 3px 4px;
}

.btn:hover, .btn:active, .btn.active, .btn.disabled, .btn[disabled] {
    background-color: light-dark(#E6E6E6, var(--global-dark-40));
    color: light-dark(var(--global-nutral-10), var(--global-white-60));
}
.btn:active, .btn.active {
}
.btn:first-child {
}
.btn:hover {
    -moz-transition: background-position 0.1s linear 0s;
    background-color: light-dark(#E6E6E6, var(--global-dark-30));
    background-position: 0 -15px;
    color: #333333;
    text-decoration: none;
}
.btn:focus {
    outline: thin dotted #333333;
    outline-offset: -2px;
}
.btn.active, .btn:active {
    background-color: light-dark(#E6E6E6, var(--global-dark-30));
    background-image: none;
    box-shadow: 0 2px 4px rgba(0, 0, 0, 0.15) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    outline: 0 none;
}
.btn.disabled, .btn[disabled] {
    color: light-dark(var(--global-nutral-10), var(--global-white-60));
    background-color: light-dark(#E6E6E6, var(--global-dark-40));
    background-image: none;
    box-shadow: none;
    cursor: default;
    opacity: 0.65;
}

.even {
    ");
            
            #line 4040 "~/css/style.aspx"
 // Background for the .even row class. The shorthand none repeat scroll 0 0 <colour> also clears
 // any background image, leaving a flat dark-30 or #F0F0F0.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: none repeat scroll 0 0 var(--global-dark-30);\n    ");
            
            #line 4042 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background: none repeat scroll 0 0 #F0F0F0;\n    ");
            
            #line 4044 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .even and opens .onlinehelp.
            __w.Write(@"
}

.onlinehelp
{
    ");
            
            #line 4049 "~/css/style.aspx"
 // .onlinehelp badge. Dark mode uses a blue-50 fill, a dark-30 border and a white to blue-50
 // gradient. Light mode uses #EDF2F5 with a #0084B4 border and a white to #e6e6e6 gradient. Where
 // the gradient is drawn it covers the fill colour.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background-color: var(--global-blue-50);\n        border: 1px solid var(--global-dark-30);\n        background-image: -moz-linear-gradient(center top , var(--global-white-100), var(--global-blue-50));\n    ");
            
            #line 4052 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-color: #EDF2F5;\n        border: 1px solid #0084B4;\n        background-image: -moz-linear-gradient(center top , #ffffff, #e6e6e6);\n    ");
            
            #line 4055 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .onlinehelp with its small font and margins, starts the #configtable rules
            // and opens td.configcategory.
            __w.Write(@"
    font-size: 9px;
    font-weight:normal;
    padding: 2px 3px 1px 3px;
	border-radius: 4px;
	margin-left:4px;
	margin-top:3px;
	margin-bottom:2px;
}

/*BEGIN MIRA*/

/*Configuration window index table*/
#configtable{ /*Main table*/
	font-family:inherit;
	width:inherit;
	border-collapse:collapse;
}

#configtable td{ /*All cells within table*/
	font-size:12px;
	text-align:left;
}

#configtable td.configcategory{ /*Only cells containing category items*/
    ");
            
            #line 4077 "~/css/style.aspx"
 // Category cells in #configtable: a horizontal dark gradient in dark mode, or the tiled topbar
 // image in light mode. The top-category cell just below uses the same pair.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);\n    ");
            
            #line 4079 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image:url(../images/topbar.png);\n        background-repeat:repeat-x;\n    ");
            
            #line 4082 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes td.configcategory (6px padding, bold) and opens td.configtopcategory.
            __w.Write(@"
	padding:6px;
	font-weight:bold;
}

#configtable td.configtopcategory{ /*Only the cell containing the top category*/
	");
            
            #line 4087 "~/css/style.aspx"
 // Same background pair as the category cells. The #b6b6b6 bottom border written after it is the
 // same in both modes.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);\n    ");
            
            #line 4089 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image:url(../images/topbar.png);\n        background-repeat:repeat-x;\n    ");
            
            #line 4092 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // A long block of rules shared by both modes: config links, the content panes, the
            // scanning credential tables, explanation boxes, global form focus styles, dialogs,
            // validation, the standard config table, schedules and credential icons. Several
            // selectors appear twice and merge by cascade. Worked: .configexpl keeps width 797px
            // and margin 10px from its first rule, and gains float: left and padding: 2px from the
            // second. .credentialType's text-indent of -16000px moves any text far off to the
            // left, leaving only its background icon. The chunk ends with url(" open.
            __w.Write(@"
	border-bottom:1px solid #b6b6b6;
	border-top:0px solid #DFDFDF;
	padding:6px;
	font-weight:bold;
}

#configtable a:link{ /*Change behavior of config links*/
	color: light-dark(#0084B4, var(--global-cyan-40));
    text-decoration: none;
}

#configtable a:visited{
	color: light-dark(#0084B4, var(--global-cyan-40));
    text-decoration: none;
}

#configtable a:hover:not(.btn) {
	color: #FF6600;
    text-decoration: underline;
}

#configtable a:active{
	color: light-dark(#0084B4, var(--global-cyan-40));
    text-decoration: none;
}

/*Configuration window content window*/

td#configcontenttable{ /*Configuration window content cell*/
	font-family:inherit;
	border-collapse:collapse;
	font-size:12px;
	text-align:left;
	border-width:0px 0px 0px 0px;
	border-style:solid;
	border-color:#b6b6b6;
	border-top-color:#DFDFDF;
	margin-left:5px;
	padding:0px;
}

#withscroll div { /*Add scrollbar to configuration window content cell*/
	height:547px;
	overflow-y:scroll;
}

td.configheader{ /*Header at top of configuration content*/
	background-image:url(../images/topbar.png);
    background-repeat:repeat-x;
	height:25px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color:#333333;
	padding-left:5px;
	border-bottom:1px solid #b6b6b6;
}

p.configsmallheader{ /*Smaller headers for subcategories within configuration content*/
	background-color:#33a7d3;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color:#FFFFFF;
	padding:5px;
	margin-bottom:0px;
}



/*Scanning Credentials page within configuration*/
.scanningcredentialstable{ /*Credentials table*/
	font-family:inherit;
	border-collapse:collapse;
	border:1px solid #d6d6d4;
	margin-left:35px;
	margin-top:10px;
}

.scanningcredentialstable td{ /*All cells within table*/
	font-size:12px;
	text-align:left;
	border:0px;
	padding:2px 10px;
	height:35px;
	color:#000000;
}

.scanningcredentialstable tr.problemrow td{ /*Rows with warnings/error messages*/
	background-color:#FFD5D5;
}

.scanningcredentialstable th{ /*Only headers within table*/
	background-color:#e1e2dc;
	font-size:11px;
	text-align:left;
	text-transform:uppercase;
	border:1px solid #d6d6d4;
	padding:2px 10px;
	height:30px;
	color:#000000;
	font-weight:bold;
}

.scanningcredentialstable a:link{ /*Change behavior of ""CHANGE"" links in scanning credentials table*/
	color: #0084B4;
    text-decoration: none;
}

.scanningcredentialstable a:visited{
	color: #0084B4;
    text-decoration: none;
}

.scanningcredentialstable a:hover{
	color: #FF6600;
    text-decoration: underline;
}

.scanningcredentialstable a:active{
	color: #0084B4;
    text-decoration: none;
}

.addnewcred{ /*Add new credential*/
	font-family:inherit;
	border-collapse:collapse;
	border-top:0px;
	border-bottom:1px solid #c2c2c2;
	border-left:1px solid #c2c2c2;
	border-right:1px solid #c2c2c2;
	margin-left:599px;
	margin-top:0px;
}

.addnewcred td{ /*All cells within add new credential table*/
	background-color:#e1e2dc;
	font-size:12px;
	text-align:center;
	padding:2px 10px;
	border:0px;
	width:65px;
	height:35px;
}

/*Configuration content explanation snippets*/
.configexpl{ /*Table housing icon + text*/
	font-family:inherit;
	width:797px;
	border-spacing:0px;
	margin:10px;
	margin-top:12px;
}

.configexpl td.explicon{ /*The icon accompanying the explanation*/
	width:50px;
	background-color:#E4E4E4;
	padding:10px 0px 10px 12px;
	border-radius:10px 0px 0px 10px;
}

.configexpl td.expltext{ /*The explanation text*/
	background-color:#E4E4E4;
	font-size:12px;
	text-align:left;
	color:#444444;
	padding:10px 10px 10px 0px;
	border-radius:0px 10px 10px 0px;
	line-height:20px;
}

.configexpl1{ /*Explanation text without icon*/
	font-family:inherit;
	width:797px;
	margin:10px;
	margin-top:12px;
	background-color:#E4E4E4;
	font-size:12px;
	text-align:left;
	color:#444444;
	padding:10px;
	border-radius:10px;
	line-height:20px;
}

/*EINDE MIRA*/

  /*/////////////////////////////////////
 ///            Global Form          ///
/////////////////////////////////////*/

input:focus {
    box-shadow: 0 0 1px 1px #2390FC;
    -webkit-box-shadow: none;  No glow effect on chrome*/
}
select:focus {
    box-shadow: 0 0 1px 1px #2390FC;
    -webkit-box-shadow: none; /* No glow effect on chrome*/
}

.ui-dialog-content  {
    max-height: 500px; /* Firstrun wizard fix */
}
.dummy {
    display: none;
    visibility: hidden;
}
table input {
    padding: 0;
}


  /*/////////////////////////////////////
 ///       Start CONFIGURATION       ///
/////////////////////////////////////*/


  /* Standard Form Popup  */
.loading {
    background: url(../images/loading.gif) center no-repeat;
    position:fixed;
    top: 500px;
    left: 500px;
    width: 300px;
    height: 300px;
    z-index: 999999;
}

form.frmConfigPopup input[type=""text""] {
    float: left;
    margin-bottom: 5px;
     width: 160px;
}
form.frmConfigPopup input[type=""password""] {
    float: left;
    margin-bottom: 5px;
     width: 160px;
}
form.frmConfigPopup select {
    float: left;
    margin-bottom: 1px;
    width: 160px;
}
form.frmConfigPopup input[type=""checkbox""] {
    float: left;
    text-align: left;
    }
form.frmConfigPopup label {
    float: left;
}

.scanblockcontent {
    float: left;
}

/* Validation Form */
span.error {
    display: block;
    width: auto;
    margin-top: 10px;
    border: none;
    background: none;
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
label.verror {
    background: none;
    color: light-dark(var(--global-red-100), var(--global-red-90));
    border: none;
}
input.verror, textarea.verror {
    color: light-dark(var(--global-red-100), var(--global-red-90)) !important;
    box-shadow: 0 0 1px 1px red !important;
}

.ui-dialog-buttonpane .verror {
    max-width: 480px;
    word-wrap: break-word;
}

#dialog2text {
    max-width: 800px;
    display: inline-block;
    white-space: pre-wrap !important;
    word-wrap: break-word;
}


/* Standard config table */
.configtable .lock {
    cursor: default;
}
.configtable select {
    width: 150px;
}
.configtable { 
	font-family:inherit;
	border-collapse:collapse;    	
    float: left;
    text-overflow: ellipsis;
    white-space: nowrap;
	box-shadow: 0 1px 2px #888888;
}

.configtable td{ /*All cells within table*/
	font-size:12px;
	text-align:left;
	border:0px;
    padding: 2px;
	height:18px;
	border: 1px solid #b6b6b6;

}
.configtable tr td form input[type='text'] {
   
    border: none;	  


}
.dataTable tr td form input{ 
    border: none;
}

.configtable .odd{ /*All uneven rows within table*/
	
	
}

.configtable .even{ /*All even rows within table*/
	
}

.configtable tr.problemrow td{ /*Rows with warnings/error messages*/
	background-color:light-dark(var(--global-red-10), var(--global-bordeaux)) !important;
}

.configtable tr.globalrow td {
    background-color: light-dark(var(--global-blue-20), var(--global-blue-30)) !important;
}

.configtable th{ /*Only headers within table*/
background-image:url(../images/topbar.png);
    background-size:600px 23px; /* FIX UPDATE FF */
    height: 18px;
	
	background-position:0 0;
	border-bottom:1px solid #b6b6b6;
	font-size:12px;
	text-align:left;
	color: light-dark(--global-dark-100), var(--global-white-80);
    padding: 2px;
    border: 1px solid #b6b6b6;
}

.configtable a:link { /*Change behavior of ""CHANGE"" links in scanning credentials table*/
	color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}

.configtable a:visited:not(.popup) {
	color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}

.configtable a:not(.btn):hover{
	color: #FF6600;
    text-decoration: underline;
}

.configtable a:active{
	color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}
.configtable tr td input{
    display:block; margin: 0 auto;
}
.configtable tr td img{
   display:block; 
}


/* Schedule part */
.ShowSchedule fieldset{
    width: 150px;
    float: left;
    border: none;
}
.ShowSchedule input{
    float: left; 
    margin: 5px; 
}
.ShowSchedule label{
    float: left;  
    margin: 2px;
}

.ShowSchedule select
{
    float: right;
    width: 60px;
    margin: 2px;
}










/*Forms content explanation snippets*/

        form#formAddNewRow input[type=""text""] {
            float: left;
            margin-bottom: 5px;
            width: 70%;
        }
        form#formAddNewRow select {
            float: left;
            margin-bottom: 5px;
            width: 70%;
        }
        form#formAddNewRow input[type=""checkbox""] {
            float: left;
            text-align: left;
            
        }
        form#formAddNewRow label {
            float: left;
            width: 25%;
        }
        .add_row {
            float: right;
            height: 30px;
        }

.addInput input {
    background-color: transparent;
    border: none;
    margin: 0;
    padding: 0;
}
.addInput  select{
    background-color: transparent;
    border: none;
    margin: 0;
    padding: 0;
}


/*Configuration Master */

.configexpl{ /*Table housing icon + text*/
	margin-top:12px;
    float: left;
    background-color:#E4E4E4;
	padding:2px 2px 2px 2px;
	border-radius:10px 10px 10px 10px;
}
.configexplLink {
    float: left;
    width: 36px;
    height: 100%;
    margin: 20px;
    margin-left: 2px;
}
.configexpl p{ /*The explanation text*/
	font-size:12px;
	text-align:left;
	color:#4F4F4F;
	line-height:20px;
}
.configexpl img {
    float: left;
   
}









/* ScanningCredentials.aspx */

.addnewcred{ /*Add new credential*/
	border-bottom:1px solid #c2c2c2;
	border-left:1px solid #c2c2c2;
	border-right:1px solid #c2c2c2;
	margin-top:0px;
    margin-right: 14px;
    float: left;
    display: block;
    width:65px;
	height:25px;
    background-color: #e1e2dc;
    text-align: center;
    padding: 10px 10px 0px 10px;

}

.credentialType {text-indent: -16000px;}
.credentialType[title=""Windows""]{background: url(""");
            
            #line 7003 "~/css/style.aspx"
// Five attribute rules follow, one per exact title value: Windows, SNMP, SSH, VMware and
// SSHCertificate. Each gets the prefix plus its own 16px image, centred without repeat. A
// .credentialType element whose title is any other value matches none of them and shows no icon.
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Each chunk between prefix writes finishes the previous image name with "), no-repeat
            // center;} and then opens the next selector up to url(". The prefix always sits inside
            // the double quotes.
            __w.Write("images/Windows16.png\") no-repeat center;}\n.credentialType[title=\"SNMP\"]{background: url(\"");
            
            #line 7004 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/SNMP16.png\") no-repeat center;}\n.credentialType[title=\"SSH\"]{background: url(\"");
            
            #line 7005 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/SSH16.png\") no-repeat center;}\n.credentialType[title=\"VMware\"]{background: url(\"");
            
            #line 7006 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/VMware16.png\") no-repeat center;}\n.credentialType[title=\"SSHCertificate\"]{background: url(\"");
            
            #line 7007 "~/css/style.aspx"
// The last image name, SSHCertificate16.png, is completed by the verbatim chunk that follows,
// where the closing quote is written as "".
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Writes the credential list and sortable styles, the select-table popup, the
            // ScanServer tab and table rules, and dialog adjustments. It stops inside
            // #SelectServerTab after its bottom border.
            __w.Write(@"images/SSHCertificate16.png"") no-repeat center;}

.configTableWrap {
    float: left;
    width: 100%;
    padding-top: 20px;
}
#CredentialsTable_info {
    visibility: hidden;
}



/* CREDENTIALS SORTABLE*/

.CredentialBlock {
    width: 160px;
    display: inline-block;
    vertical-align: top;   
    border-collapse: collapse;
    margin: 0px;
   

}
/*credentials widget*/ 
.litypeimg {
    float: left;
    margin-top: 2px;
}
.CredentialBlock .liText
{
    float: left;
    padding: 0px;
    margin: 0px;
    width:200px;  
    overflow: hidden;
    white-space: nowrap;
    text-overflow: ellipsis;
    font-size: 11px;
    padding-left: 5px;
    padding-top: 2px; 
    font-size: 11px;
    height: 12px;
    padding: 1px;
    display: inline;
    
    
}

li.ui-state-disabled {
    width: 96%;
}
.addCredential {
    float: right;
}
.SortCredentialList li {
    opacity: 1;
    border: none;
}
.SortCredentialList { list-style-type: none; margin: 0; padding: 0; }
.SortCredentialList li {  height: 10px; }
.SortCredentialList li span { position: absolute; margin-left: -12px; }
.SortCredentialList li:not(.ui-state-disabled):hover 
{
   background-color: light-dark(#FBEC88, var(--global-dark-40)); 
    
}
.SortCredentialList li:not(.ui-state-disabled) {
    cursor: move;
}
.liDelete {
    float: right;
    margin-left: 10px;
}
.CredentialBlock img
{
    float: left;
    display:block;
}
.liDelete {
    float: right;
    margin-left: 10px;
}
.CredentialBlock ul li
{
    height: 10px;    
    padding: 3px;
  
   
}
.CredentialBlock h5 {
    text-align: center;
    text-transform: uppercase;
    padding-top: 2px;
    padding-right: 10px;
    padding-bottom: 2px;
    padding-left: 10px;
    margin: 0px;        
    background-image: url(""../images/bgtop.png"");
    border-bottom: 1px solid #CCCCCC;   
    border-top: 0 none;
    font-size: 10px;
    font-weight: bold;
}
.removeIpRange {
    float: right;
}.removeDomain {
     float: right;
 }
.moveDown {
    float: right;
}
.moveUp {
    float: right;
}
















/* SELECT Table popup */
.selecttable {
    cellspacing: 0;
    cellpadding: 0;
    border: none;
    padding: 0;   
	border-spacing: 0;
    width: 100%;
}
.selecttable tr {
    cursor: pointer;
    height: 12px;   
}

.selecttable tr.selected {
    background: Highlight;
    color: HighlightText;
}






  /*/////////////////////////////////////
 ///      Config/ScanServer.aspx     ///
/////////////////////////////////////*/



.selectedServertab {
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
.selectedServertab a
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}



#configtable td.active{
	background-color:#e1f3f8;
}
#configtable td.active a{
	color: #FF6600;
    text-decoration: underline;
}



        .dataTables_info {
            visibility: hidden;
            display: none;
        }
        .scanningcredentialstable {
            min-width: 200px;
        }

        #frmServerOptions fieldset {           
            float: left;
        }
         .scanningblock {
             float: left;
             padding-right: 25px;
            
         }
    
.ui-dialog {
    border-top: none;
    padding: 0px;
}
#SelectServerTab {
    margin-top: 5px;
    float: left;
    border-bottom: 1px solid #CCCCCC;
    border-color: light-dark(#CCCCCC, var(--global-dark-50));
    ");
            
            #line 7928 "~/css/style.aspx"
 // #SelectServerTab is 23px high in dark mode and 21px in light mode, 2px taller in dark mode. No
 // other declaration differs by theme here.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        height: 23px;\n    ");
            
            #line 7930 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        height: 21px;\n    ");
            
            #line 7932 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes #SelectServerTab and opens .box_top. Its height and line-height are both
            // 26px, so one line of text is centred vertically.
            __w.Write(@"
}

/* DIALOG CUSTOMALERT */
#DialogLoader2 span {
    white-space: nowrap;
}



/* Default.aspx */

.box_top
{
    height: 26px;
    line-height: 26px;
    ");
            
            #line 7951 "~/css/style.aspx"
 // .box_top frame. Dark mode uses a dark-20 fill, a neutral-80 border on every side with 3px top
 // corners, and a dark-50 line along the bottom. These top corners pair with the rounded bottom
 // corners of .box_main's dark branch. Light mode uses the prefixed boxb.png, tiled horizontally,
 // with #D4D2D2 side borders only.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: var(--global-dark-20);\n        border: 1px solid var(--global-neutral-80);\n        border-top-left-radius: 3px;\n        border-top-right-radius: 3px;\n        border-bottom: 1px solid var(--global-dark-50);\n    ");
            
            #line 7956 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background: url(");
            
            #line 7957 "~/css/style.aspx"
// The prefix goes into an unquoted url here too, so the same limits on spaces and parentheses
// apply.
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            __w.Write("images/boxb.png) repeat-x;\n        border-left: 1px solid #D4D2D2;\n        border-right: 1px solid #D4D2D2;\n    ");
            
            #line 7959 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .box_top with overflow hidden. The rest covers the dashboard widgets, the
            // widget save button, the .eventheader overflow rules, the Configmaster .configtable
            // refinements and the fixed top bar, and the chunk ends inside .tabheader. Its
            // .configtable tbody tr:nth-child(2n) rule shades every second body row: rows 2, 4 and
            // 6 get the light-dark stripe.
            __w.Write(@"
    overflow: hidden;
}

.box_top div {
    float: left;
    width: 20px;
    height: 20px;
    margin-top: 5px;
}
.box_top span {
    float: left;
    max-width: 66%;
    max-height: 30px;
     overflow: hidden;
     white-space: nowrap;
    text-overflow: ellipsis;
}
.box_top span img
{
    margin-top: 5px;
    margin-right: 5px;
}
.box_top img
{
    top: 0px;    
}       
        #body
        {
            background: #333333;
            width: 100%;
        }
        .main
        {
            float: left;
            width: 100%;
        }
        .drop
        {
            border: 1px dotted black;
            margin: 7px 0px;
            width: 100%;
        }
        .widgets
        {
            float: left;
            margin: 11px 0px;
            width: 120px;
        }
        #listDiv
        {
            margin-top: -15px;
            width: 600px;
        }
        #navlist li
        {
            display: inline;
            list-style-type: none;
            padding-right: 20px;
        } 
        .drag a, .drag img {
            /*cursor: url(../images/openhand.cur) , move !important;*/
            cursor: url(../images/openhand.cur), move !important;
        }
        .ui-draggable-dragging a, .ui-draggable-dragging img {
            cursor: url(../images/closedhand.cur), move !important;
        }
        .drag a:active {
             cursor: url(../images/closedhand.cur), move !important;
        }
        
        
.widgetssavebutton {
    background: url(../images/save11.gif) no-repeat left;
    background-color: light-dark(#F5F5F5, #444444);
    background-image: url(../images/save11.gif) no-repeat left;
    background-repeat: no-repeat;
    background-position: 5px 7px;
    border-color: light-dark(#BBBBBB, var(--global-dark-40));
    border-radius: 4px 4px 4px 4px;
    border-style: solid;
    border-width: 1px;
    box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    cursor: pointer;
    display: inline-block;
    font-size: 12px;
    line-height: 14px;
    margin-bottom: 0;
    outline: medium none !important;
    padding: 4px 8px 4px 20px;
    position: relative;
    text-align: center;
    text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);
    vertical-align: middle;
    color: light-dark(#0084B4, var(--global-white-80));
}

.widgetssavebutton:hover {
    color: light-dark(var(--global-dark-100), var(--global-white-100));
}

/* EVENTHEADER OVERFLOW */
.eventheader {
    white-space: nowrap;
    text-overflow: ellipsis;
    overflow: hidden;
}
.eventheader, .eventheaderchild {
    width: 100%;
    float: left;
}
.eventheaderchild > div {
    float:left;
}
.eventheaderchild > div:first-child {
    padding-top: 1px;
    width:12px;
    margin-left:4px;
    padding-right: 2px;
}


        .sml {
            white-space: nowrap;
        }
        a {
            white-space: nowrap;
        }
        #minwidth {
	min-width: 1000px;
    width: 100%;
    float: left;
    
}
#MenuLeftBuffer {
	width: 130px;
	height: 500px;
	float: left;
}



/* Configmaster */



        .configtable {
            background-color: light-dark(--global-white-100, global-dark-0);
        }

        .configtable td {
            cursor: default;
        }
        .configtable td[title=""Click to edit""]:hover {
            color: #FF6600;
            cursor: text;
        }

        .configtable tbody tr:nth-child(2n) td {
            background: light-dark(#f0f0f0, var(--global-dark-30));
        }
        
        .configtable tbody tr:nth-child(2n).selectedrow td {
            background-color: HighLight; 
            color: HighLightText; 
        }
        
        .configtable select {
            width:100px;font-size:10px;
        }
        
        .configtable label.verror {
            position: absolute;
            border: 1px dashed red;
            background-color: white;
            margin-top: 5px;
            padding: 3px;
            z-index: 800;
        }
        .configtable form
        {
            margin: 0px;
            padding: 0px;
            border: 0px;
            top: 0px;           
            float: left;
            width: 100%;
            height: 100%;
            
                              
        }
        .configtable label.tooltip {
            position: absolute;     
            
            border: 1px dashed grey;
            background-color: yellow;
            color: black;           
           
             margin-top: 5px;
         
            padding: 3px;
            z-index: 799;            
            opacity: 0.8;
            
            
        }

        
        
        
        
        .configtable .sorting {
            cursor: pointer;           
            -webkit-touch-callout: none;
        -webkit-user-select: none;
        -khtml-user-select: none;
        -moz-user-select: none;
        -ms-user-select: none;
        user-select: none;

        }
        .configtable .sorting_asc {
                       cursor: pointer;           
            -webkit-touch-callout: none;
        -webkit-user-select: none;
        -khtml-user-select: none;
        -moz-user-select: none;
        -ms-user-select: none;
        user-select: none; 
        }
          .configtable .sorting_desc {
                        cursor: pointer;           
            -webkit-touch-callout: none;
        -webkit-user-select: none;
        -khtml-user-select: none;
        -moz-user-select: none;
        -ms-user-select: none;
        user-select: none;
        }

        


        /* TOP BAR */

        #navigationTop {
            position: fixed;
            top: 0px;
            left: 0px;
            background-image: url(""../images/topbar.png"");
            background-repeat: repeat-x;
            height: 40px;
            width: 100%;
            z-index: 900;
            
        }
        #navigationTopContent {
            height: 30px;
            width: 100%;
            position: fixed;
            top: 0px;
            left: 0px;
        }

.tabheader {
    background-color: light-dark(var(--global-white-100), var(--global-dark-40));
    border: 1px solid #B6B6B6;
    border-color: light-dark(#B6B6B6, var(--global-dark-50));
    border-top: none;
    z-index: 300; 
    font-size:12px;
    font-weight:bold;
    text-align:left;
    padding:6px 5px;	
    width: 100%;
	display:table-cell;
    left: 0px;
    position: static;
    border-right: none;
    height: 16px;
    top: 0px;
    ");
            
            #line 8288 "~/css/style.aspx"
 // Only light mode tiles topbar.png over .tabheader. The static part has already set
 // background-color with light-dark, and this branch sets background-image, not the shorthand. So
 // the colour stays underneath in both modes, white-100 in light mode and dark-40 in dark mode.
 if (!darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image:url(../images/topbar.png);\n        background-repeat:repeat-x;\n    ");
            
            #line 8291 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .tabheader and writes .configheader, .grtop and the fixed #navLeft column. It
            // then opens #userdetailsdiv, the user-details popup, with its size, font and
            // light-dark colours.
            __w.Write(@"
}

.configheader {
   
    position: fixed;
    top: 37px;
    left: 150px;
    background-color: white;
    border: 1px solid #B6B6B6;
    border-top: none;
    z-index: 300; 
    height:17px;
    font-size:12px;
    font-weight:bold;
    text-align:left;

    padding:5px 5px;	
    width: 100%;
    display: none;
}


/* MAIN */
    .grtop {
	width: 100%;
	position:absolute;
	position: fixed;
    top: 0;
	z-index:98;
	min-width: 950px;
	padding: 0px;
	  margin: 0px;
    }
    
        /* MENU LEFT*/
    #navLeft {
	width: inherit;
	position: fixed;
		left: 0px;
	background-color:  #F6F6F6;
	z-index:900;
	width: 130px;
    }

    #userdetailsdiv {
        background: light-dark(var(--global-white-100), var(--global-dark-30));
        position: absolute;
        text-align: left;
        z-index: 1002;
        width: 350px;
        height: 125px;
        padding: 16px 16px 0px 16px;
        font-family: 'Inter';
        font-style: normal;
        font-weight: 400;
        color: light-dark(var(--global-neutral-100), var(--global-white-100));
        border: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-30), var(--global-neutral-80));
        ");
            
            #line 8347 "~/css/style.aspx"
 // The soft drop shadow on the user-details popup appears only in light mode; in dark mode the
 // popup relies on its border.
 if (!darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n            box-shadow: 0px 10px 30px rgba(176, 178, 181, 0.2);\n        ");
            
            #line 8349 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the popup rule and writes its divider, action strip, buttons and logout
            // button. It then writes widget table layout rules, feed and tweet styles, and opens
            // the shared selector for prev/next links and DataTables previous/next buttons.
            __w.Write(@"
        border-radius: 6px;
        overflow-x: hidden;
        overflow-y: auto;
    }

    #userdetailsdiv > form > * {
        float: left;
    }
    .userdetailsDivider {
        height: 0px;
        border-top: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-30), var(--global-neutral-80));
        margin: 12px -16px;
        width: 382px;
        float: left;
    }
    #userdetailsdiv label {
        margin-right: 20px;
    }
    .userdetailsActions {
        margin: 14px 0px 0px -16px;
        padding: 12px 0px 12px 16px;
        background: light-dark(var(--global-neutral-10), var(--global-dark-20));
        width: 366px;
    }
    .userdetailsButton {
        padding: 5px 8px;
        background: light-dark(var(--global-neutral-10), var(--global-dark-10));
        border: 1px solid var(--global-neutral-60);
        border-color: light-dark(var(--global-neutral-60), var(--global-dark-40));
        border-radius: 4px;
        color: light-dark(var(--global-neutral-80), var(--global-white-80)) !important;
        float: left;
        margin-right: 8px;
        margin-bottom: 8px;
    }
    .userdetailsButton:hover {
        text-decoration: none;
        background: light-dark(var(--global-neutral-30), var(--global-dark-30));
        color: light-dark(var(--global-neutral-80), var(--global-white-80));
    }
    #custlogout {
        padding: 5px 8px;
        background: light-dark(var(--global-neutral-90), var(--global-white-100));
        border-radius: 4px;
        color: light-dark(var(--global-white-100), var(--global-dark-10));
        float: left;
    }
    #custlogout:hover {
        text-decoration: none;
        background: light-dark(var(--global-neutral-100), var(--global-white-80));
    }
    
    /* WIDGET IP LOCATION BUGFIX */
         .iploctable td{  
       white-space: normal;
             vertical-align: top;
    }
    .iploctable{
    table-layout:fixed;
	border-collapse: collapse;
    }
        .iploctable td a{     
    white-space: normal;
      word-wrap: break-word;
    }
.iploctable td img
{
    margin-top: 5px;
  
    }
    
    /* WIDGET SECURITY LAYOUT PERFORMANCE FIX*/
      .secrsstable td{  
    overflow: hidden;
    text-overflow: ellipsis;
  
    }
    .secrsstable{
    table-layout:fixed;
	border-collapse: collapse;
    }
    
    .secfeeddate {
        color: grey;
        font-size: 10px;
        float: right;
    }
    
        /* WIDGET  widget2table BUGFIX */
.widget2table td{  

    white-space: normal;
    vertical-align: top;
}
    
    .widget2table td a{     
    white-space: normal;
        word-wrap: break-word;
    }
.widget2table td img
{
    margin-top: 5px;
  
    }
    .widget2table{
    table-layout:fixed;
	border-collapse: collapse;
    }
    
    
    .twitt a {
       
       
   }
   .twitat {
       color: #999999;
   }
   .twitat:hover
   {
       text-decoration: none;
       color: #767676;
   }

   .twitt a:hover>.twitat {
       color: #767676;
        text-decoration: none;
   }
   .twitt {
       border-bottom: 1px solid #cfcfcf;
       min-height: 40px;
       
   }
   a.twituser {
          font-size: 14px;
        line-height: 16px;
       font-weight: bold;
       color: black;
   }
    
    /* prevbtn & nextbtn */
    
    a.prevbtn, a.nextbtn, .paginate_button.previous, .paginate_button.next {
        text-decoration: none;
       -moz-border-bottom-colors: none;
        -moz-border-left-colors: none;
        -moz-border-right-colors: none;
        -moz-border-top-colors: none;
        background-color: light-dark(var(--global-neutral-10), #444444);
        ");
            
            #line 8556 "~/css/style.aspx"
 // Edge styling of the paging buttons, matching .btn's two branches. The chunk after this branch
 // sets border-radius: 4px 4px 4px 4px later in the same block, so that value is the one that
 // applies in both modes.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n            border-color: var(--global-dark-10);\n            border-radius: 6px;\n        ");
            
            #line 8559 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n            background-image: -moz-linear-gradient(center top , #FFFFFF, #E6E6E6);\n            background-repeat: repeat-x;\n            border-color: #CCCCCC #CCCCCC #BBBBBB;\n            border-radius: 4px;\n            text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);\n        ");
            
            #line 8563 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // An ordinary escaped string, not a verbatim one. It closes the paging button rule and
            // writes their image offsets, hover and disabled states, html.noscroll and
            // .unicodefont, and stops inside #infoBalloon. .unicodefont:not(#foo) takes the
            // specificity of its ID argument, which outranks plain .unicodefont. Any element
            // without id foo therefore ends up with Arial, sans-serif.
            __w.Write("\n        border-image: none;\n        border-radius: 4px 4px 4px 4px;\n        border-style: solid;\n        border-width: 1px;\n        box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);\n        cursor: pointer;\n        display: inline-block;\n        font-size: 12px;\n        line-height: 12px;\n        margin-bottom: 0;\n        outline: medium none !important;\n        padding: 4px 5px 3px 6px;\n        position: relative;\n        text-align: center;\n        vertical-align: middle;\n        white-space: nowrap;\n        font-weight: bold;\n        margin-top: -4px;\n    }\n    \n    a.prevbtn img, a.nextbtn img {\n        margin-top: -9px;\n    }\n    \n    @supports (-ms-ime-align:auto) {\n        a.prevbtn img, a.nextbtn img { margin-top: -2px; } /* Edge */\n    }\n    \n    a.prevbtn:hover, a.nextbtn:hover {\n        background-color: light-dark(#E6E6E6, var(--global-dark-40));\n        text-decoration: none;\n    }\n    \n    a.prevbtn.disabled, a.nextbtn.disabled {\n        background-color: light-dark(#E6E6E6, var(--global-dark-40));\n        box-shadow: none;\n        cursor: default;\n        opacity: 0.65;\n    }\n    \n    a.prevbtn.disabled:hover, a.nextbtn.disabled:hover {\n        cursor: default;\n    }\n    \n    html.noscroll\n    {\n        position: fixed; \n        overflow-y: scroll;\n        width: 100%;\n    }\n    \n    .unicodefont {\n        font-family: Lucida Sans Unicode, Arial Unicode MS, Arial;\n    }\n    .unicodefont:not(#foo) {\n        font-family: Arial,sans-serif;\n    }\n    \n    #infoBalloon ul{\n        margin-left: 20px;\n        padding: 0px;\n    }\n    #infoBalloon {\n        max-width: 300px; \n        position: fixed; \n        z-index:1001; \n        background-color: light-dark(var(--global-white-100), var(--global-dark-30)); \n        border-radius: 5px;\n        ");
            
            #line 8647 "~/css/style.aspx"
 // #infoBalloon frame. Dark mode uses a dark-40 border with a dark-10 shadow; light mode uses a
 // #DFDFDF border with a #C2C2C2 shadow. Both use the same 2px offset and 6px blur.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n            border: 1px solid var(--global-dark-40);\n            box-shadow: 2px 2px 6px var(--global-dark-10);\n        ");
            
            #line 8650 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n            border: 1px solid #DFDFDF;\n            box-shadow: 2px 2px 6px #C2C2C2;\n        ");
            
            #line 8653 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes #infoBalloon and writes Office-style paragraph margins, the MultiFile upload
            // labels and the notification dropdown panels. Those panels are fixed 55px from the
            // top and 10px from the right, with a 390 to 450px width. The chunk ends inside the
            // rule for their dismiss, check and close icons.
            __w.Write(@"
    }
	
	 p.MsoNormal, li.MsoNormal, div.MsoNormal
	{
	    margin:0cm;
	    margin-bottom:.0001pt;
	}

    p.MsoListParagraph, li.MsoListParagraph, div.MsoListParagraph
	{
	    margin-top:0in;
	    margin-right:0in;
	    margin-bottom:0in;
	    margin-left:.5in;
	    margin-bottom:.0001pt;
	}
	
	.MultiFile-label a {
	    background: url(""../images/delete16.png"") no-repeat;
        text-indent: -9999px;
	    width: 16px;
	    height: 16px;
	    display: block;
	    overflow: hidden;
	    float: left;
	    margin-right: 5px;
	    margin-top: 5px;
	    margin-left: 5px;
        opacity: 0.80;
	}
    
    .MultiFile-label a:hover {
        opacity: 0.90;
    }
    
    .MultiFile-label span {
        display: block;
        background-color: light-dark(#edf2f5, var(--global-dark-50));
        border: 1px solid #b1c6f5;
        border-color: light-dark(#b1c6f5, var(--global-blue-40));
        border-radius: 3px;
        color: light-dark(var(--global-dark-100), var(--global-white-80));
        font-family: Arial,Helvetica,sans-serif;
        font-size: 12px;
        padding: 4px 5px 0 4px;
        height: 20px;
        max-width: 250px;
        white-space: nowrap;
        text-overflow: ellipsis;
        overflow: hidden;
    }

    .MultiFile-label {
        margin-top: 5px;
    }    

    .MultiFile-label:last-child {
        margin-bottom: 5px;
    }
    
    .MultiFile-label span b {
        font-weight: 100;
        overflow: hidden;
        text-overflow: ellipsis;
        max-width: 175px;
        white-space: nowrap;
        margin-left: 3px;
    }
    
    @media screen and (-webkit-min-device-pixel-ratio:0)
    { 
        .MultiFile-applied {
            position: absolute;
            top: -10000000px;
        }
    }

    /* helpdesk notifications */
a.notifications, a.unassignedtickets, a.eventreminders, a.warningsFeaturesInfo, a.scanservernotifications
    {
        text-decoration: none;
    }

    .notifications > span, .unassignedtickets > span, .eventreminders > span, .warningsFeaturesInfo > span, .scanservernotifications > span
    {
        padding: 3px 5px;
        border-radius: 100px;
        margin: 0px 2px;
        font-weight: 500;
        font-size: 10px;
        display: inline-block;
        line-height: 10px;
        background-color: light-dark(#c9362c, #F87B72);
        color: light-dark(var(--global-white-100), var(--global-dark-0));
    }

    #notifications, #unassignedtickets, #eventreminders,  #scanservernotifications, #licensewarnings
    {
        z-index: 1001;   
        position: relative;
        vertical-align: top;
        width: auto;
    }

    #notifications table, #unassignedtickets table, table, #eventreminders table, #scanservernotifications table, #licensewarnings table
    {
        border-collapse: collapse;
    }

    #notificationsdiv, #unassignedticketsdiv, #eventremindersdiv, #scanservernotificationsdiv, #licensewarningsdiv
    {
        list-style: none;
        min-width: 390px;
        max-width: 450px;        
        top: 55px;
        border: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-60), var(--global-neutral-80));
        box-shadow: 0px 10px 30px rgba(176, 178, 181, 0.2);
        border-radius: 6px;
        background-color: light-dark(var(--global-neutral-20), var(--global-dark-10));
        font-family: 'Inter';
        font-style: normal;
        font-weight: 400;
        color: var(--global-neutral-100);
        user-select: none;
        z-index: 100;
        right: 10px;
        overflow-y: auto;
        overflow-x: hidden;
        position: fixed;
    }

    #eventremindersdiv {
        min-width: 420px;
        width: 438px;
    }
    
    #unassignedticketsdiv > div
    {
        max-height: 430px;
    }
        
    #notificationsdiv > div, #unassignedticketsdiv > div, .widgettasksdiv > div
    {
        overflow-y: auto;
        overflow-x: hidden;
    }

    #notificationsdiv > p, #unassignedticketsdiv > p, #eventremindersdiv p, .widgettasksdiv p, #licensewarningsdiv p
    {
        margin: 0;
        padding: 5px;
        border-bottom: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));
        font-weight: bold;
    }

    #notificationsdiv > p:not(.rightmenuitemarrow), #unassignedticketsdiv > p:not(.rightmenuitemarrow), #eventremindersdiv p:not(.rightmenuitemarrow), #licensewarningsdiv p:not(.rightmenuitemarrow), #scanservernotificationsdiv p:not(.rightmenuitemarrow) {
        padding: 10px 16px;
        background: light-dark(var(--global-white-100), var(--global-dark-30));
        font-size: 12px;
        font-weight: 600;
        border-top-left-radius: 6px;
        border-top-right-radius: 6px;
        margin-top: -1px;
        color: light-dark(var(--global-neutral-90), var(--global-white-100));
        margin-bottom: 0px;
    }

    #notificationsdiv tr td, #unassignedticketsdiv tr td, #eventremindersdiv tr td, #scanservernotificationsdiv tr td, #licensewarningsdiv tr td {
        background: light-dark(var(--global-white-100), var(--global-dark-40));
    }
    #notificationsdiv > div > table, #unassignedticketsdiv > div > table, #eventremindersdiv > div > table, #scanservernotificationsdiv table, #licensewarningsdiv > div table {
        border-collapse: separate; 
        border-spacing: 0 2px;
        padding: 8px;
    }
    #notificationsdiv td:first-child, #unassignedticketsdiv td:first-child, #eventremindersdiv td:first-child, #scanservernotificationsdiv td:first-child, #licensewarningsdiv td:first-child {
        border-top-left-radius: 4px;
        border-bottom-left-radius: 4px;
        padding-left: 12px;
        padding-right: 10px;
    }
    #notificationsdiv td:last-child, #unassignedticketsdiv td:last-child, #eventremindersdiv td:last-child, #scanservernotificationsdiv td:last-child, #licensewarningsdiv td:last-child {
        border-top-right-radius: 4px;
        border-bottom-right-radius: 4px;
        padding-right: 12px;
    }
    #notificationsdiv td, #unassignedticketsdiv td, #eventremindersdiv td, #scanservernotificationsdiv td, #licensewarningsdiv td {
        padding-top: 12px;
        padding-bottom: 12px;
    }
    #notificationsdiv table *, #unassignedticketsdiv table *, #eventremindersdiv table *, #scanservernotificationsdiv table *, #licensewarningsdiv table * {
        color: light-dark(var(--global-neutral-80), var(--global-white-80));
        font-weight: 400;
    }
    #notificationsdiv table b, #unassignedticketsdiv table b, #eventremindersdiv table b, #scanservernotificationsdiv table b, #licensewarningsdiv table b {
        color: light-dark(var(--global-neutral-100), var(--global-white-100));
        font-weight: 600;
    }
    #eventremindersdiv .snoozeevent, #licensewarningsdiv a, #scanservernotificationsdiv a {
        padding: 5px 8px;
        background-color: light-dark(var(--global-neutral-10), #444444);
        border: 1px solid var(--global-neutral-60);
        border-color: light-dark(var(--global-neutral-60), var(--global-dark-10));
        border-radius: 6px;
        color: light-dark(var(--global-neutral-80), var(--global-white-100)) !important;
        float: left;
        margin-right: 8px;
    }
    #eventremindersdiv .snoozeevent:hover, #licensewarningsdiv a:hover, #scanservernotificationsdiv a:hover {
        text-decoration: none;
        background-color: light-dark(var(--global-neutral-30), var(--global-dark-30));
        color: light-dark(var(--global-neutral-80), var(--global-white-60));
    }
    #eventremindersdiv img.dismissevent, #eventremindersdiv img.checkevent, #notificationsdiv img.notificationcheck, #licensewarningsdiv img.closeFeatureInfo, #licensewarningsdiv img.closeLocalInstallationNotification {
        float: right;
        opacity: 0.9;
        cursor: pointer;
        ");
            
            #line 9007 "~/css/style.aspx"
 // In dark mode the dismiss, check and close icons in the notification panels are colour-inverted,
 // like the icons in the earlier dark-only block. In light mode they keep their original colours.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n            filter: invert(1);\n        ");
            
            #line 9009 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the icon rule and writes hover fading, the snooze selector, empty-state rows,
            // the coloured notification borders and the licence details. It ends inside
            // .dismissevent b after url(' with a single quote.
            __w.Write(@"
    }
    #eventremindersdiv img.dismissevent:hover, #eventremindersdiv img.checkevent:hovert, #notificationsdiv img.notificationcheck:hover, #licensewarningsdiv img.closeFeatureInfo:hover, #licensewarningsdiv img.closeLocalInstallationNotification:hover {
        opacity: 0.7;
    }
    #eventremindersdiv .snoozeselect {
        background: light-dark(var(--global-white-100), var(--global-dark-30));
        border: 1px solid var(--global-neutral-60);
        border-color: light-dark(var(--global-neutral-60), var(--global-dark-40));
        border-radius: 4px;
        padding: 5px 8px;
        height: 27px;
    }
    #noEventsRow td, #noUnassignedTicketsRow td, #noNotificationsRow td, #noInstallationStatusesTable td, #noInstallationStatusAlertsRow td {
        background: transparent !important;
        padding: 8px 16px 10px 16px;
    }
    #noEventsRow div, #noUnassignedTicketsRow div, #noNotificationsRow div, #noInstallationStatusesTable div, #noInstallationStatusAlertsRow div {
        text-align: center;
        color: var(--global-neutral-80);
    }
    #noEventsRow div b, #noUnassignedTicketsRow b, #noNotificationsRow div b, #noInstallationStatusesTable div b, #noInstallationStatusAlertsRow div b {
        color: light-dark(var(--global-neutral-90), var(--global-white-100));
    }
    #noEventsRow td img, #noUnassignedTicketsRow img, #noNotificationsRow img, #noInstallationStatusesTable img, #noInstallationStatusAlertsRow img {
        margin-bottom: 8px;
    }
    .coloredDot {
        font-size: 6px;
        width: 8px;
        height: 8px;
        border-radius: 5px;
        display: inline-block;
        margin: 4px 0px 0px 4px;
    }

    td.NotificationBorderWarning {
        border: 0px solid var(--global-orange-50-base); 
        border-radius: 4px; 
        border-left-width: 4px;
        padding-top: 6px;
        background-color: white;
    }
    td.NotificationBorderInfo {
        border: 0px solid var(--global-cyan-50); 
        border-radius: 4px; 
        border-left-width: 4px;
        padding-top: 6px;
        background-color: white;
    }
    td.NotificationBorderError {
        border: 0px solid var(--global-red-50-base); 
        border-radius: 4px; 
        border-left-width: 4px;
        padding-top: 6px;
        background-color: white;
    }

    #notificationsdiv table tr:not(:last-child) td, #unassignedticketsdiv table tr:not(:last-child) td, #eventremindersdiv table tr:not(:last-child) td, #scanservernotifications div table tr:not(:last-child) td, .widgettasksdiv table tr:not(last-child) td, #licensewarnings div table tr:not(:last-child) td
    {
        border-bottom: solid 1px lightgrey;
        border-color: light-dark(lightgrey, var(--global-dark-40));
        vertical-align: top;
    }

    #notificationsdiv table tr > td div
    {
        margin-bottom: 3px;
        width: 100%;
    }

    #licensewarnings dl , 
    #serverErrorDetails dl, 
    #cloudConfigErrorDetails dl, 
    #aboveassetlimitdetails dl {
        margin: 0px;
    }
    #licensewarnings dd , 
    #serverErrorDetails dd, 
    #cloudConfigErrorDetails dd, 
    #aboveassetlimitdetails dd> {
        margin: 8px 0px 8px 5px;
    }
    #licensewarnings b, 
    #serverErrorLinks b, 
    #cloudConfigErrorLinks b {
        color: #000000;
    }
    
    .snoozeselect 
    {
        font-size: 12px;
        height: 24px;
        vertical-align: middle;
    }
    .snoozeselect, .snoozeevent, .dismissevent 
    {
        display: inline-block;  
    }
    .dismissevent b
    {
        padding-left: 14px;
        background: url('");
            
            #line 9182 "~/css/style.aspx"
// The prefix sits inside a single-quoted url, so a single quote in its value would end the string
// early. tick.png is scaled to 12px and the 14px left padding leaves room for it beside the text.
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Closes the tick image rule and starts .snoozeevent b, whose bell.png is offset 1px
            // down, also inside single quotes.
            __w.Write("images/tick.png') no-repeat;\n        background-size: 12px; \n    }\n    .snoozeevent b\n    {\n        padding-left: 14px;\n        background: url('");
            
            #line 9188 "~/css/style.aspx"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Closes the bell rule, writes .stoppropagation and #frmusersettings, and opens the
            // global textarea rule with a fixed size and text colour.
            __w.Write("images/bell.png') 0px 1px no-repeat;\n        background-size: 12px;  \n    }\n    .stoppropagation {\n        color: light-dark(var(--global-dark-100), var(--global-white-100));\n        white-space: normal;\n    }\n    .stoppropagation:hover{\n        color: light-dark(var(--global-dark-100), var(--global-white-100));\n        text-decoration: none;\n    }\n\n    #frmusersettings\n    {\n        font-family: \'Inter\';\n        font-style: normal;\n        font-weight: 400;\n        color: light-dark(var(--global-neutral-100), var(--global-white-100));\n    }\n    \n    /* DEPLOYMENT */\n    \n    /* GENERAL */\ntextarea\n{\n    resize: none;\n    font: -webkit-small-control;\n    font-family: Arial, sans-serif;\n    font-size: 12px;\n    color: light-dark(var(--global-neutral-60), #dddddd);\n    ");
            
            #line 9217 "~/css/style.aspx"
 // The textarea border is 2px inset in both modes, coloured dark-50 in dark mode and rgb(238, 238,
 // 238) in light mode.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border: 2px var(--global-dark-50) inset;\n    ");
            
            #line 9219 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        border: 2px rgb(238, 238, 238) inset;\n    ");
            
            #line 9221 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes textarea and writes small icons, the disabled Execute Now link states and
            // alternating table rows. It then writes the deployment panels and opens .topBar.
            __w.Write(@"
}

.icon
{
    width: 10px;
    height: 10px;
    padding-top: 2px;
    margin-right: 2px;
}

.icon2
{
    padding-top: 2px;
    margin-right: 1px;
}

.configtable .noHover:hover {
    text-decoration: none;
}

.infoIcon {
    margin-left: 5px;
    position: relative;
    top: 6px;
}

.executeNow.disabledBtn:link {
    color: rgb(167, 167, 167);
}

.executeNow.disabledBtn:visited {
    color: rgb(167, 167, 167);
}

.executeNow.disabledBtn:hover {
    color: rgb(167, 167, 167);
    text-decoration: initial;
    background: #E6E6E6;
}

.executeNow.disabledBtn:active {
    box-shadow: none !important;
}

.executeNow.disabledBtn:hover {
    background: #F5F5F5 !important;
}


.oddEvenTable tr:nth-child(even){
    background: light-dark(#F6F6F6, var(--global-dark-30))
}

/* DEPLOYMENT */

.leftContent
{
    width: 392px;
    float: left;
    background-image: url(""../images/arrowup.png"");
    background-repeat: no-repeat;
    margin-top: 15px;
}

.leftContent table
{
    border: none;
    overflow: hidden;
}
.leftContent table th
{
    border-top: 0px;
}

.leftContent table td
{
    overflow: hidden;
    text-overflow: ellipsis;
    white-space: nowrap;
}

#rightContent
{
    padding: 6px 15px 20px 15px;
    border-bottom: 1px solid #B6B6B6;
    border-left: 1px solid #B6B6B6;
}

#leftPanel
{
    width: 381px;
}

.topBar
{
    ");
            
            #line 9483 "~/css/style.aspx"
 // .topBar background and lines, following the same gradient or topbar.png pattern as the other
 // header bars.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);\n        border-bottom: 1px solid var(--global-dark-30);\n        border-top: 1px solid var(--global-dark-30);\n    ");
            
            #line 9486 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background-image: url(../images/topbar.png);\n        background-repeat: repeat-x;\n        border-bottom: 1px solid #b6b6b6;\n        border-top: 1px solid #b6b6b6;\n    ");
            
            #line 9490 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .topBar and writes the content and deployment tables, package and step
            // tables, schedule and server tabs, weekday and time pickers, share settings, avatars
            // and ticket badges. It then opens table.configtable th. table.configtable th has one
            // more type selector than the earlier .configtable th, so its background-image: none
            // and border: none override that rule's topbar image and border.
            __w.Write(@"
    overflow: hidden;
    
    height: 20px;
    font-size: 12px;
    font-weight: bold;
    text-align: left;
    color: light-dark(#333333, var(--global-white-100));
    padding-left: 6px;
    padding-top: 4px;
    padding-bottom: 2px;
}

.contentTbl td
{
    padding-top: 10px;
}

.contentTbl td td
{
    padding-top: 0;
}

.contentTbl td:nth-child(1)
{
    vertical-align: top;
    width: 100px;
}

.contentTbl td:nth-child(1):not([colspan=""4""])
{
    padding-right: 15px;
}

.contentTbl td td:nth-child(1)
{
    padding-right: 2px !important;
    vertical-align: middle;
    width: inherit;
}

.contentTblDeployment td
{
    padding-top: 10px;
}

.contentTblDeployment td td
{
    padding-top: 0;
}

.contentTblDeployment td td:nth-child(1)
{
    padding-right: 2px !important;
    vertical-align: middle;
    width: inherit;
}

#packageTbl {
    max-width: 390px;
    width: 390px;
    display: block;
    table-layout: fixed;
}

#packageTbl td:nth-child(2){
    max-width: 162px;
}

#packageTbl th {
    border-top: 1px solid #B6B6B6;
}

.packageTblNoPaging {
    margin-top: 15px;
}

#stepTbl {
    width: 100%;
}

#stepTbl td:nth-child(4){
    width: 261px;
    max-width: 261px;
    text-overflow: ellipsis;
    overflow: hidden;
}

#packageDetails
{
    margin-top: 39px;
}

.selectedrow
{
    background-color: HighLight;
    color: HighLightText;
}

#stepTypeSection
{
    margin-top: 20px;
}

.spinner
{
    width: 20px;
}

#packageDescription
{
    height: 75px;
    width: 96.5%;
    white-space: pre-wrap;
}

.maxWidth {
    width: 100%;
}

.dialogTxt, .dialogTxtarea {
    width: 100%;
    min-width: 373px;
}

#conditionTbl td.disabled { 
    background-color: silver;
}

#conditionTbl select{
    width: 80px; 
}

#conditionTd {
    width: 600px;
}

.bigTd {
    max-width: 300px;
}

.mediumTd {
    max-width: 150px;
}

#softTable_wrapper {
    width: 505px !important;
    background: #E9E9E9;
    box-shadow: 1px 1px 5px;
}

.dataTables_filter {
    display: none;
}

.pName {
    max-width: 200px;
}
/*Schedules */

#scheduleTbl {
    float: none;
}

#configTbl {
    float: none;
}

#serverTabs {
    border: none;
}

#serverTabs .ui-tabs {
    border: none;
    padding: 0px;
} 

#serverTabs .ui-tabs-panel {
    padding: 6px;
    overflow-y: auto;
    max-height: 400px;
    border: none;
    border-left: 1px solid #B6B6B6;
    border-top: 1px solid #B6B6B6;
    border-bottom: 1px solid #B6B6B6;
    border-right: 1px solid #B6B6B6;
    border-bottom-right-radius: 0px;
    border-bottom-left-radius: 0px;
    border-bottom-left-radius: 0px;
    border-bottom-right-radius: 0px;
}    
#serverTabs .ui-widget-header 
{
    background: none;
    border: none;       
}
#serverTabs .ui-widget-header li{
    height: 18px;
    margin-left: -2px;
}
#serverTabs .ui-widget-header li a
{
    padding: 2px;
    padding-left: 5px;
    padding-right: 5px;
    height: 5px;
    font-style: normal;
    font-weight: normal;
}    
     
.ui-tabs-nav li a
{
outline:none;
} 
/* weekday picker */

#weekdayPicker {
    border: 1px solid #999999;
    border-radius: 3px;
    padding: 10px;
    width: 297px;  
    background: light-dark(rgb(243, 243, 243), var(--global-dark-10));
}

.day
{
    display: inline-block;
    zoom: 1;
    border: 1px solid #999999;
    height: 27px;
    width: 37px;
    border-radius: 5px;
    cursor: pointer;
    background: light-dark(#ededed, var(--global-dark-30));
    user-select: none;
}

.selectedDay {    
    background: light-dark(#87bfe5, var(--global-blue-30));
}


/* timepickers */

#dayPicker {
    border: 1px solid #999999;
    border-radius: 3px;
    padding: 10px;
    width: 232px;
    height: 171px;
    background: light-dark(rgb(243, 243, 243), var(--global-dark-10));
    box-shadow: 1px 1px 3px;
}

#dayPickerHeader 
{
    text-align: center;
    background: light-dark(rgb(226, 226, 226), var(--global-dark-20));;
    border-radius: 3px;
    margin-bottom: 10px;
    border: 1px solid #c5dbec;
    padding-top: 5px;
    height: 20px;
    font-weight: bold;
    
    background: #5c9ccc url(../css/ralvorix/images/ui-bg_gloss-wave_55_5c9ccc_500x100.png) 50% 50% repeat-x;
    color: #ffffff;
    

}

.ui-datepicker-calendar a{
    outline: none; 
}

#dayPicker .ui-datepicker-today a{
    border: 1px solid #c5dbec ;
    background: #dfeffc;
    font-weight: bold;
    color: #2e6e9e;
}

#dayPicker .ui-datepicker-today a.ui-state-active  {
    border: 1px solid #c5dbec ;
    background: #dfeffc;
    font-weight: bold;
    color: #2e6e9e;
}

#dayPicker a.ui-state-active {
    border: 1px solid #c5dbec ;
    background  : #dfeffc;
    font-weight: bold;
    color: #2e6e9e;
}

#dayPicker .ui-state-highlight {
    border: none;
    background: none;
}

#dayPicker .ui-datepicker-header {
    display: none;
}

#dayPicker thead {
    display: none;
}

#dayPicker .ui-datepicker-today.ui-state-highlight a {
    background: #54B4FF;
    color: #FFFFFF;
}

#dayPicker .ui-state-highlight a {
    background: #54B4FF;
    color: #FFFFFF;
}

.timepicker a.ui-state-active {
    background: #54B4FF;
    color: #FFFFFF;
}

/* css for timepicker (Tomas) */
.ui-timepicker-div .ui-widget-header { margin-bottom: 8px; }
.ui-timepicker-div dl { text-align: left; }
.ui-timepicker-div dl dt { height: 25px; margin-bottom: -25px; }
.ui-timepicker-div dl dd { margin: 0 10px 10px 65px; }
.ui-timepicker-div td { font-size: 90%; }
.ui-tpicker-grid-label { background: none; border: none; margin: 0; padding: 0; }

.ui-timepicker-rtl{ direction: rtl; }
.ui-timepicker-rtl dl { text-align: right; }

/* END css for timepicker */


.soberList {
    list-style-type: none;
    padding: 0px;
    margin: 0px;
}


/* Security Options */

#defaultShareTbl {
    border: 1px solid gray;
    border-radius: 3px;
    width: 400px;
}

#defaultShareTbl td:first-child{
    background: light-dark(rgb(248, 248, 248), var(--global-dark-10));
    border-right: 1px solid gray;
    width: 150px;
}

#defaultShareTbl td{
    padding: 5px 10px;
}

#defaultShareTbl tr:first-child td:first-child{
    border-top-left-radius: 3px;
}

#defaultShareTbl tr:first-child td:last-child{
    border-top-right-radius: 3px;
}

#defaultShareTbl tr:last-child td:first-child{
    border-bottom-left-radius: 3px;
}

#defaultShareTbl tr:last-child td:last-child{
    border-bottom-right-radius: 3px;
}

img.avatar {
-webkit-border-radius: 50% !important;
-moz-border-radius: 50% !important;
-ms-border-radius: 50% !important;
-o-border-radius: 50% !important;
border-radius: 50% !important;
}

.ticketstate, .ticketpriority {
    padding: 3px 6px;
    color: white !important;
    font-weight: bold;
    border-radius: 3px !important;
    margin-right: 6px;
    text-decoration:none;
    white-space: nowrap;
    zoom: 1;
    display: inline-block;
    text-overflow: ellipsis;
}
.ticketpriority {
    border-radius: 3px !important;
}

table.configtable th
{
    background-image:none;
    border: none;
    ");
            
            #line 10119 "~/css/style.aspx"
 // Header cell fill. Dark mode uses a dark-10 to dark-20 gradient with a dark-40 bottom line.
 // Light mode uses a near-white to light-grey gradient with a lightgray bottom line.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border-bottom: 1px solid var(--global-dark-40);\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);\n    ");
            
            #line 10122 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        border-bottom: 1px solid lightgray;\n        background: linear-gradient(to bottom, rgba(248,248,248,1) 0%,rgba(233,233,233,1) 100%);\n    ");
            
            #line 10124 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the header cells and opens table.configtable > thead tr. The row gets the
            // same gradient as the cells, so no gap between cells shows a different colour.
            __w.Write("\n}\n\ntable.configtable > thead tr {\n    ");
            
            #line 10127 "~/css/style.aspx"
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);\n    ");
            
            #line 10129 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to bottom, rgba(248,248,248,1) 0%,rgba(233,233,233,1) 100%);\n    ");
            
            #line 10131 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the header row and removes all four borders from every table.configtable
            // cell, with a 20px height. It then opens the rule for body cells other than the last
            // in each row.
            __w.Write("\n}\n\ntable.configtable td\n{\n    border-top: none;\n    border-bottom: none;\n    border-right: none;\n    border-left: none;\n    height: 20px;\n}\n\ntable.configtable>tbody>tr>td:not(:last-child)\n{\n    ");
            
            #line 10140 "~/css/style.aspx"
 // Vertical separators. Each body cell except the last in its row gets a right border, dark-40 or
 // rgb(228, 228, 228). Worked: in a three-cell row, borders appear after cells 1 and 2 only, so
 // the table's outer edge is never doubled.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border-right: 1px solid var(--global-dark-40);\n    ");
            
            #line 10142 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        border-right: 1px solid rgb(228, 228, 228);\n    ");
            
            #line 10144 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the separator rule and opens table.configtable itself, with no border spacing
            // and 3px rounded corners.
            __w.Write("\n}\n        \n        \ntable.configtable\n{\n    border-spacing: 0px;\n    border-collapse: inherit;\n    border-radius: 3px;\n    ");
            
            #line 10151 "~/css/style.aspx"
 // Outer frame of the config table. Dark mode uses a dark-40 border and a dark-20 shadow; light
 // mode uses an rgb(221, 221, 221) border with an rgb(61, 61, 61) shadow. Both use a 1px offset
 // and a 4px blur.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        border: 1px solid var(--global-dark-40);\n        box-shadow: 1px 1px 4px var(--global-dark-20);\n    ");
            
            #line 10154 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        border: 1px solid rgb(221, 221, 221);\n        box-shadow: 1px 1px 4px rgb(61, 61, 61);\n    ");
            
            #line 10156 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the table and writes the dialog input styles. It then writes h1 to h6 at 32,
            // 18, 15, 13, 11 and 9px. These come after the earlier h1–h6 rule with font-size 100%,
            // so at the same specificity these sizes win; h2, for example, ends up 18px bold. The
            // chunk goes on through the knowledge-base preview and upload frame and opens
            // .infoBlock.
            __w.Write(@"
}
 
 
        
#DialogLoader input[type='text'], #DialogLoader input[type='number'], #DialogLoader textarea , #DialogLoader input[type='password']{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 4px;
    padding: 2px 7px;
    box-sizing: border-box;
}

.appendDialog input[type='text'], #DialogLoader input[type='number'], .appendDialog input[type='password'] , .appendDialog textarea{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 4px;
    padding: 2px 7px;
    box-sizing: border-box;
}

#DialogLoader select{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 3px;
    padding: 2px 3px;
}

.appendDialog select{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 3px;
    padding: 2px 3px;
}

    
h1 {
    font-weight: bold;
    font-size: 32px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h2 {
    font-weight: bold;
    font-size: 18px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h3 {
    font-weight: bold;
    font-size: 15px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h4 {
    font-weight: bold;
    font-size: 13px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h5 {
    font-weight: bold;
    font-size: 11px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h6 {
    font-weight: bold;
    font-size: 9px;
    margin-top: 15px;
    margin-bottom: 15px;
}

input::-ms-clear { display: none; width: 0px; height: 0px; }

#DialogLoader form, #DialogLoader2 form, .appendDialog form {
    max-height: 650px !important;
}

/* kb preview */

#kbsearchpreviewleft, #kbsearchpreviewinmenu {
    background-color: #ffffff;
    left: 0;
    position: fixed;
    top: 26;
    z-index: 3;
    box-shadow: 1px 2px 2px #555;
    border: solid 1px #888;
    margin-left: 1px;
    border-radius: 3px;
    width: 330px;
}
#kbsearchpreviewleft table, #kbsearchpreviewinmenu table {
    padding: 0px;
    margin: 0px;
    table-layout: fixed;
    width: 330px;
}
#kbsearchpreviewleft table tr, #kbsearchpreviewinmenu table tr {
    color: #000000;
}
#kbsearchpreviewleft  table tr td, #kbsearchpreviewinmenu table tr td {
    text-overflow: ellipsis;
    overflow: hidden;
    word-wrap: break-word; 
}
#kbsearchpreviewleft table tr a, #kbsearchpreviewinmenu table tr a {
    color: #000000 !important;
    white-space: nowrap;
    display: block;
}
#kbsearchpreviewleft table tr:nth-child(2n), #kbsearchpreviewinmenu table tr:nth-child(2n) {
    background-color: #F0F0F0;
}
#kbsearchpreviewleft table tr:hover, #kbsearchpreviewinmenu table tr:hover {
    background-color: #cccccc;
}
#kbsearchpreviewleft:hover, #kbsearchpreviewinmenu:hover {
    z-index: 5;
}

#fileUploadContainer iframe {
    border: none;
    width: 100%;
    height: 130px;
    overflow: hidden;  
    border:0;
    width: 100%;
    height: 100%;
}

.MultiFile-title {
  -webkit-touch-callout: none;
  -webkit-user-select: none;
  -khtml-user-select: none;
  -moz-user-select: none;
  -ms-user-select: none
  user-select: none;
  cursor: default;
}

.center {
    margin: auto;
    display: block;
}

/* timepicker, datetimepicker */
.ui-datepicker-buttonpane .ui-priority-secondary{opacity:1 !important;filter:Alpha(Opacity=100) !important;font-weight:bold !important;}

.infoBlock {
    ");
            
            #line 10389 "~/css/style.aspx"
 // .infoBlock draws a 6px left stripe with gradient colour stops, not a border. Worked: #81ca1c
 // runs from 0 to 6px, and the next stop also sits at 6px, so the colour jumps straight to dark-30
 // or #eaeaea, which fills the rest up to 100%. Dark mode also uses white text; light mode uses
 // #656565.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to right,  #81ca1c 6px,#81ca1c 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%);\n        color: var(--global-white-100);\n    ");
            
            #line 10392 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to right,  #81ca1c 6px,#81ca1c 6px,#eaeaea 6px,#eaeaea 100%);\n        color: #656565;\n    ");
            
            #line 10395 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .infoBlock with its 13px text, 600px maximum width and z-index 100000. It
            // then styles the inner table, images, orange highlights and lists, and opens
            // .licenseWarning.
            __w.Write(@"
    
    font-size: 13px;
    margin-top: 4px;
    padding: 5px 10px;
    z-index: 100000;
    max-width: 600px;
    box-sizing: border-box;
}

.infoBlock td div span {
    white-space: break-spaces;
}

.infoBlock td:first-child {
    vertical-align: top;
}

.infoBlock td:nth-child(2) {
    width: 100%;
}

.infoBlock td > img {
    margin-right: 10px;
    vertical-align: middle;
    display: inline-block;
}

.infoBlock td:first-child > img {
    width: 24px;
}

.infoBlock b {
    color: #FF8A00;
}

.infoBlock a:not(.btn) {
    color: #FF8A00;
}

.infoBlock a.btn {
    margin-top: 5px;
}

.infoBlock ul {
    margin: 5px 0px;
    padding: 0px 0px 0px 20px;
}

/* license warnings */
.licenseWarning {
    ");
            
            #line 10440 "~/css/style.aspx"
 // Same hard-stop stripe as .infoBlock, but in #f88f00 orange: a 6px stripe, then dark-30 in dark
 // mode or #eaeaea in light mode.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to right,  #f88f00 6px,#f88f00 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%);\n        color: var(--global-white-100);\n    ");
            
            #line 10443 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to right,  #f88f00 6px,#f88f00 6px,#eaeaea 6px,#eaeaea 100%);\n        color: #656565;\n    ");
            
            #line 10446 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .licenseWarning, whose z-index of 99 is far lower than .infoBlock's. It then
            // writes the fixed bottom warning bar, notification controls, the upgrade button and
            // .office365error, which uses the same 6px stripe in red with fixed light colours in
            // both modes. Exchange widget, relation and close-button rules follow, and the chunk
            // stops inside .scanIssues.
            __w.Write(@"
    font-size: 13px;
    margin-top: 4px;
    padding: 5px 10px;
    z-index: 99;
    max-width: 600px;
	box-sizing: border-box;
}
.licenseWarning img {
    margin-right: 10px;
} 

#licenseWarningBar {
    width: 100%;
    box-sizing: border-box;
    box-shadow: 0px 0px 12px #aaa;
    height: 100px;
    position: fixed;
    bottom: 0px;
    width: 100%;
    max-width: 100%;
}
.licenseWarning #closeLicenseWarning {
    cursor: pointer;
    position: absolute;
    right: 15px;
    top: 40px;
}
.licenseWarning #closeLicenseWarning:hover {
    text-decoration: underline;
}

.licenseWarning #closeLicenseWarning img {
    margin: 0px;
}

.licenseWarning #closeLicenseWarning td {
    display: flex;
    align-items: center;
    column-gap: 5px;
}

#notificationGroup div td > strong a img, #notificationGroup div td > strong a {
    width: 100vw;
    height: 13vh;
    display: block;
}

#dismissNotification {
    cursor: pointer;
    position: absolute;
    right: 20px;
    top: 20px;
}

#nextNotification {
    cursor: pointer;
    position: absolute;
    right: 20px;
    top: 55px;
}

.NotificationBar {
    z-index: 1000;
    box-sizing: border-box;
    position: fixed;
    bottom: 0px;
    background: #000000 100%;
}

.upgradeLicenseButton {
    color: #FFF !important;
    border-radius: 4px;
    text-align: center;
    font-size: 14px;
    font-weight: 500;
    text-decoration: none;
    background: #ff8900;
    width: auto;
    padding: 12px 20px;
}
.upgradeLicenseButton:hover {
    background: #f1592a;
    transition: all .5s;
    text-decoration: none;
}

.office365error {
    background: linear-gradient(to right,  #e60000 6px, #e60000 6px,#eaeaea 6px,#eaeaea 100%);
    font-size: 13px;
    z-index: 100000;
    max-width: 600px;
    color: #656565;
}
.office365error img {
    float: left;
    margin: 3px 10px 3px 10px;
}
.office365error span {
    float: left;
    padding-top: 4px;
    width: 80%;
    padding-bottom: 4px;
}

/* Exchange widget */
.exchangewidgettable tbody tr:nth-child(2n) {
    background-color: light-dark(#f0f0f0, var(--global-dark-30));
}
.mainexchangecount {
    font-size: 14px;
    font-weight: bold;
    padding: 0px 5px;
}
.subexchangecount {
    font-weight: bold;
    padding: 0px 3px;
}
.exchangecount {
    text-align: center !important;
}
.exchangewidget > table tr {
    vertical-align: top;
}
.mainexchangetitle {
    font-size: 14px;
}

.greyRelation * {
    color: #777777 !important;
}
.greyRelation img {
    opacity: 0.6;
    filter: alpha(opacity=60);
    -webkit-filter: grayscale(100%);
    -moz-filter: grayscale(100%);
    -o-filter: grayscale(100%);
    -ms-filter: grayscale(100%);
    filter: grayscale(100%);
}
.relationSelectionLink {
    overflow: hidden;
    text-overflow: ellipsis;
    width: 150px;
}

.closeFeatureInfo , .closeAbove95Percent, .closeNotification {
    cursor: pointer;
}
.closeFeatureInfo:hover, .closeAbove95Percent:hover, .closeNotification:hover {
    text-decoration: underline;
}

.closeinfoblock {
    width: 30px;
    cursor: pointer;
}
.closeinfoblock img {
    width: 10px;
    height: 10px;
    margin: 0px 0px 0px 10px;
}
.closeinfoblock:hover img {
    width: 11px;
    height: 11px;
}

.summaryGroupHeader {
    padding-top: 7px;
    padding-bottom: 7px;
    margin-left: 10px;
    float: left;
    width: 100%;
    border-bottom: 1px solid #E1E1E1;
    border-color: light-dark(#E1E1E1, var(--global-dark-50));
    color: light-dark(#111111, #ddddddd);
}

/* ScanIssues */
.scanIssues {
    ");
            
            #line 10700 "~/css/style.aspx"
 // Stripe for .scanIssues. Dark mode: orange-50-base up to 6px, then orange-40 and dark-30 both at
 // 6px, so orange-40 takes no width and dark-30 fills the rest. Light mode: orange-50-base up to
 // 6px, then dark-30 and #eaeaea both at 6px, so #eaeaea fills from 6px on. In both modes only the
 // first and last colours show.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to right, var(--global-orange-50-base) 6px,var(--global-orange-40) 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%);\n        color: var(--global-white-100);\n    ");
            
            #line 10703 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        background: linear-gradient(to right, var(--global-orange-50-base) 6px, var(--global-dark-30) 6px, #eaeaea 6px, #eaeaea 100%);\n        color: #656565;\n    ");
            
            #line 10706 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes .scanIssues and writes the popup variant, the date tag, warning tabs and the
            // print rules that switch fixed bars to relative positioning. It then writes generic
            // hiding helpers and opens .customswitch, a checkbox restyled into a 36 × 20px rounded
            // track.
            __w.Write(@"
    
    font-size: 13px;
    margin: 10px;
    padding: 10px;
    max-width: 800px;
	box-sizing: border-box;
}
.scanIssuesPopup {
    margin: 10px;
    padding: 10px;
    max-width: 420px;
    position: relative;
}
.scanIssues ul, .scanIssuesPopup ul {
    margin: 0px;
padding-left: 15px;
}
.scanIssues a, .scanIssuesPopup a {
    color: #f88f00;
    font-weight: bold;
}
.scanIssues td td, .scanIssuesPopup td td {
    line-height:18px;
    word-break: break-word;
    width: 650px;
}
.scanIssuesPopup td td {
    width: 380px;
}
.scanIssueDateTag {
    position: absolute;
    top: 0px;
    right: 0px;
    color: #999999;
}
.warningTab {
    border-left: #f88f00 1px solid;
    border-right: #f88f00 1px solid;
    background-color: light-dark(#FFF0E6, var(--global-dark-50));
}

.shortColumnText {
    white-space: nowrap;
    max-width: 300px;
    text-overflow: ellipsis;
    overflow: hidden; 
    border-left: #E1E1E1 1px dotted;
    border-bottom: #E1E1E1 1px dotted;
    border-color: light-dark(#E1E1E1, var(--global-dark-50));
	padding-left:2px;
	padding-right:4px;
    cursor: pointer;
}

@media print {
    #TopBar {
        position: relative !important;
    }

    #Maincontent {
        margin-top: 0px !important;
    }
    #assetMenuLeft {
        position: relative !important;
    }
    #navigationLeft {
        position: relative !important;
    }
    #assetcontent {
        padding-left: 0px !important;
    }
}

#assetcontent {
    background: light-dark(var(--global-white-100), var(--global-dark-7));
}

.ss-single-selected {
    max-height: 24px !important;
    padding: 2px !important;
}

.hidden {
    display: none !important;
    visibility: hidden !important;
}

/* customswitch */
.customswitch {
    -webkit-appearance: none;
    -moz-appearance: none;
    appearance: none;
    position: relative;
    font-size: inherit;
    width: 36px;
    height: 20px;
    box-sizing: content-box;
    border-radius: 1em;
    vertical-align: text-bottom;
    margin: auto;
    color: light-dark(#ffffff, #eeeeee);
    transition: .2s;
    background-color: light-dark(#cccccc, #777777);
    margin-right: 6px;
    cursor: pointer;
    ");
            
            #line 10914 "~/css/style.aspx"
 // Only light mode adds the small outer shadow to the switch track.
 if (!darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        box-shadow: 1px 1px 3px #ccc;\n    ");
            
            #line 10916 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the track rule. The thumb is a 14px circle drawn by ::before and centred
            // vertically with translate(0, -50%). When checked it moves from left 0 to left 18px,
            // and the track turns green. The LsCheckBox rules then hide the real input at zero
            // size and opacity 0 and draw a 13px box with the span that follows it; the chunk
            // stops inside that span rule.
            __w.Write(@"
}
.customswitch:active {
    opacity: 0.6;
}
.customswitch:checked {
    background-color: light-dark(#4FCE9B, #30825f);
}
.customswitch::before {
    content: """";
    position: absolute;
    top: 50%;
    left: 0;
    transform: translate(0, -50%);
    box-sizing: border-box;
    width: 14px;
    height: 14px;
    margin: 0 0.15em;
    border: 1px solid;
    border-radius: 50%;
    background: currentcolor;
}
.customswitch:checked::before {
    left: 18px;
}
.customswitch:disabled {
    opacity: 0.3;
}

/* LsCheckBox */
.LsCheckBoxContainer {
    display: block;
    position: relative;
    padding-left: 19px;
    cursor: pointer;
    font-size: inherit;
    -webkit-user-select: none;
    -moz-user-select: none;
    -ms-user-select: none;
    user-select: none;
}
.LsCheckBoxContainer input {
    position: absolute;
    opacity: 0;
    cursor: pointer;
    height: 0;
    width: 0;
}
.LsCheckBoxContainer span {
    position: absolute;
    top: -1px;
    left: 0;
    height: 13px;
    width: 13px;
    background-color: #ffffff;
    border: solid 2px #999999;
    border-radius: 2px;
    ");
            
            #line 11022 "~/css/style.aspx"
 // Shadow under the custom checkbox box: dark-40 in dark mode, #ddd in light mode, both 2px offset
 // with a 5px blur.
 if (darkmode) { 
            
            #line default
            #line hidden
            __w.Write("\n        box-shadow: 2px 2px 5px var(--global-dark-40);\n    ");
            
            #line 11024 "~/css/style.aspx"
 } else { 
            
            #line default
            #line hidden
            __w.Write("\n        box-shadow: 2px 2px 5px #ddd;\n    ");
            
            #line 11026 "~/css/style.aspx"
 } 
            
            #line default
            #line hidden
            // Closes the box rule and writes the hover and checked colours. The tick is the span's
            // :after: a 3 × 7px box with 3px right and bottom borders, rotated 45°, shown only
            // when the input is checked. Slimselect colour overrides follow, and the chunk ends
            // the response.
            __w.Write(@"
}
.LsCheckBoxContainer:hover input ~ span {
    border-color: #555555;
}
.LsCheckBoxContainer:hover input:checked ~ span {
    border-color: #888888 !important;
}
.LsCheckBoxContainer input:checked ~ span {
    background-color: #2196F3;
    border-color: #2196F3;
}
.LsCheckBoxContainer input:checked ~ span.LsCheckBoxGreen {
    background-color: #4FCE9B;
    border-color: #4FCE9B;
}
.LsCheckBoxContainer span:after {
    content: """";
    position: absolute;
    display: none;
}
.LsCheckBoxContainer input:checked ~ span:after {
    display: block;
}
.LsCheckBoxContainer span:after {
    left: 4px;
    top: 1px;
    width: 3px;
    height: 7px;
    border: solid white;
    border-width: 0 3px 3px 0;
    -webkit-transform: rotate(45deg);
    -ms-transform: rotate(45deg);
    transform: rotate(45deg);
} 

/* Slimselect */

.ss-main {
    color: light-dark(#666666, var(--global-white-80)) !important;
}
.ss-main .ss-single-selected {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
    border-color: light-dark(#dcdee2, var(--global-dark-40)) !important;
}
.ss-list {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
}
.ss-content .ss-list .ss-option.ss-disabled {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
    color:  light-dark(#dedede, var(--global-dark-10)) !important;
}
.ss-content .ss-list .ss-option.ss-highlighted, .ss-content .ss-list .ss-option:hover {
    background-color: light-dark(#5897fb, var(--global-dark-40)) !important;
}
.ss-search {
    background: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
}
.ss-search input {
    background-color: light-dark(#ffffff, #4e4d4c) !important;
}

");
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs before any rendering. base.FrameworkInitialize comes first, then __BuildControlTree
        /// applies the page settings and registers the render delegate, then the dependency object
        /// prepared by the constructor is attached. Without the __BuildControlTree call no delegate
        /// would be set; with no child controls, the page would then write no body at all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.css_style_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed constant that does not depend on instance state, so every instance of
        /// this page type reports the same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1192733398;
        }
        
        /// <summary>
        /// Hands the request to Page.ProcessRequest, which runs the page lifecycle, including
        /// FrameworkInitialize and, at render time, the delegate that writes the stylesheet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
