/*
 * Five page handlers, each bound to one app-relative .aspx path, set up response settings and then
 * write their own output at render time, if they write any. On each class's first construction,
 * the list of files the page depends on is wrapped once and kept in static fields that every later
 * instance shares. The Page pipeline, entered through ProcessRequest, calls FrameworkInitialize.
 * That method builds the control tree, applies the static dependencies and picks a
 * request-validation mode. The render delegate set in that tree then writes markup, sets headers
 * or runs an access check; one page chooses among many license and feature messages from a request
 * value.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Text;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using LS.Enums;
    using LS.Extensions;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Handler for "~/Reportjson.aspx" that inherits Reportjson. At render time it only sets
    /// response caching headers and writes no markup of its own. The DebuggerNonUserCode attribute
    /// makes the debugger step over the members that carry it, under Just My Code.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class reportjson_aspx : global::Reportjson, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true once the static dependency list below has been built, so the constructor
        /// skips rebuilding it for every request instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list shared by all instances. It is filled in the first constructor
        /// call and read back in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public reportjson_aspx() {
            // The virtual path is set on every instance, before the one-time check, because each
            // new page object needs its own value.
            AppRelativeVirtualPath = "~/Reportjson.aspx";
            // The check and the assignment are not locked, so two first requests may both build
            // the list; both build it from the same two paths.
            if ((reportjson_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/Reportjson.aspx";
                dependencies[1] = "~/Reportjson.aspx.cs";
                // The two entries are the markup file and its code file, in that order. Wrapping
                // happens once and the result is reused by later instances.
                reportjson_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the static field holds the list, so an instance that
                // sees true always finds the list present.
                reportjson_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Runs inside FrameworkInitialize, before any other page lifecycle step. It fixes response
        /// and state options, runs culture setup and hooks up the render method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(reportjson_aspx @__ctrl) {
            // The response charset is fixed at UTF-8 here, before anything is written.
            @__ctrl.ResponseEncoding = "utf-8";
            // With view state off, no hidden state field is written and no state is restored on
            // postback for this page.
            @__ctrl.EnableViewState = false;
            // Event validation is turned off, so postback event arguments are not checked against
            // values recorded at render time.
            @__ctrl.EnableEventValidation = false;
            // InitializeCulture is called here, at tree-building time, so any culture setting an
            // inherited override makes is in place before later lifecycle steps run.
            this.InitializeCulture();
            // The render delegate replaces the default rendering of child controls; at render time
            // __Render__control1 is called with the writer.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// This method never uses the writer, so this class adds nothing to the body. It lacks the
        /// debugger attribute, so it can be stepped into.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            // Cache-Control no-cache makes caches revalidate before reusing the response.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            // Response.Expires counts minutes from now, so -1 sets an expiry one minute in the
            // past and the response is already stale.
            Response.Expires = -1;
            
        }
        
        /// <summary>
        /// Entry point for page setup. The base setup must run first, then the tree is built, then
        /// the stored dependencies are attached, then the validation mode is set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // The static list was filled in the constructor, which always runs before this method
            // on the same instance, so it is not null here.
            this.AddWrappedFileDependencies(reportjson_aspx.@__fileDependencies);
            // Request validation is disabled for this page, so form, query and cookie values reach
            // the inherited code without the framework's dangerous-markup check.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns a constant per page type. This value is the same in three of the classes here;
        /// the pages differ only in the other two.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        /// <summary>
        /// IHttpHandler entry point; it hands the request straight to the Page pipeline, which
        /// calls FrameworkInitialize and then the lifecycle events.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// Handler for "~/totalreport.aspx" that inherits Totalreport. It uses the same one-time
    /// dependency setup as the page above, but sets no render method, so nothing in this class
    /// writes response content.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class totalreport_aspx : global::Totalreport, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public totalreport_aspx() {
            AppRelativeVirtualPath = "~/totalreport.aspx";
            // Same unlocked first-use setup as above; the two dependency paths are the markup file
            // and its code file.
            if ((totalreport_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/totalreport.aspx";
                dependencies[1] = "~/totalreport.aspx.cs";
                totalreport_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                totalreport_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Sets UTF-8, disables view state and event validation, and runs culture setup. Unlike the
        /// other classes here, it registers no render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(totalreport_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(totalreport_aspx.@__fileDependencies);
            // ValidateInput marks the request collections for checking, so reading form, query or
            // cookie values that look like markup later throws HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Constant type hash, the same value as the Reportjson and CredentialCheck handlers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// Handler for "~/BrowserNotSupported.aspx" that inherits BrowserNotSupported. It renders a
    /// fixed HTML page whose stylesheet and image URLs are built on the site's path prefix.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class browsernotsupported_aspx : global::BrowserNotSupported, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public browsernotsupported_aspx() {
            AppRelativeVirtualPath = "~/BrowserNotSupported.aspx";
            if ((browsernotsupported_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/BrowserNotSupported.aspx";
                dependencies[1] = "~/BrowserNotSupported.aspx.cs";
                browsernotsupported_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                browsernotsupported_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Unlike the other pages here, it leaves the response encoding and event validation at
        /// their defaults and only turns off view state before hooking up the render method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(browsernotsupported_aspx @__ctrl) {
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole document as literal chunks, with computed values in between. The order
        /// of Write calls is the order of the markup, so moving one call breaks the HTML structure.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The first chunk ends inside the stylesheet link's href attribute; the next three
            // writes finish that attribute value.
            @__w.Write("\n\n<html>\n    <head>\n        <title>Lansweeper - Browser not" +
                    " supported</title>\n        <meta http-equiv=\"Content-Type\" content=\"te" +
                    "xt/html; charset=utf-8\" />\n        <link rel=\"stylesheet\" type=\"text/css" +
                    "\" href=\"");
            
            // The path prefix is written without HTML encoding and goes in front of every relative
            // asset path on this page.
            @__w.Write(LS.General.PathPrefix());
            
            // The trailing "?" starts a query string, so the version written next becomes part of
            // the stylesheet URL.
            @__w.Write("css/BrowserNotSupported.css?");
            
            // The version text is HTML-encoded because it lands inside a quoted attribute. When it
            // changes, the stylesheet URL changes, and a cached copy under the old URL is not
            // reused.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            
            // Closes the stylesheet link and head, opens the body wrappers, and leaves the first
            // logo's src attribute open for the prefix.
            @__w.Write("\" />\n    </head>\n    <body>\n        <div id=\"not-supported-error-wrapper" +
                    "\">\n            <div id=\"error-header-wrapper\">\n                <img styl" +
                    "e=\"margin-top: 40px;\" width=\"232\" height=\"40\" src=\"");
            
            // Each later PathPrefix call fills an src attribute that the chunk before it left
            // open; the chunk after it supplies the rest of the path and closes the tag.
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/bigLogo.png\">\n                <img style=\"margin-top: 32px;\" src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/browser-not-supported.png\">\n                <img id=\"header-mask\" widt" +
                    "h=\"1903\" height=\"96\" src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/header-bottom-mask.png\">\n            </div>\n            <div id=\"error-c" +
                    "ontent-wrapper\">\n                <h2 class=\"main-text\">The web browser yo" +
                    "u are using is not supported.</h2>\n                <h2 class=\"main-text\">We" +
                    " recommend using the latest version of:</h2>\n                <div id=\"browser-" +
                    "information\">\n                    <div class=\"row\">\n                       " +
                    " <img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/ChromeOs48.PNG\" width=\"56\" height=\"56\">\n                        <h2>Google" +
                    " Chrome</h2>\n                    </div>\n                    <h2 class=\"text-s" +
                    "eparation\">\n                        You can also use the latest version of one o" +
                    "f these browsers:\n                    </h2>\n                    <div class=\"" +
                    "row\">\n                        <img class=\"small\" src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/firefox-logo.png\" width=\"50\" height=\"52\">\n                        <h2 class=" +
                    "\"secondary-text\">Firefox</h2>\n                        <img class=\"small\" src=" +
                    "\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/opera-logo.png\" width=\"48\" height=\"48\">\n                        <h2 class=" +
                    "\"secondary-text\">Opera</h2>\n                        <img class=\"small\" src=" +
                    "\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/microsoft-edge-logo.png\" width=\"48\" height=\"48\">\n                        <h2 " +
                    "class=\"secondary-text\">Microsoft Edge</h2>\n                    </div>\n       " +
                    "         </div>\n            </div>\n        </div>\n    </body>\n</html>\n");
        }
        
        /// <summary>
        /// Same setup order as the other pages. The static list is attached after the tree is
        /// built, and the request is marked for input validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(browsernotsupported_aspx.@__fileDependencies);
            // Input validation is on here, unlike the Reportjson, FeatureError and CredentialCheck
            // handlers, which disable it.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Constant type hash; its value is used only as it stands.
            return -1343367297;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// Handler for "~/FeatureError.aspx" that derives straight from Page and writes a license or
    /// feature-availability message chosen by the "feature" request value. IRequiresSessionState
    /// makes ASP.NET load read/write session state for each request to this page.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class featureerror_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// Only the markup file is listed as a dependency here, because this class has no separate
        /// code file; the first-use caching works as in the other classes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public featureerror_aspx() {
            this.AppRelativeVirtualPath = "~/FeatureError.aspx";
            if ((featureerror_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string [1];
                dependencies[0] = "~/FeatureError.aspx";
                featureerror_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                featureerror_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed view of the request's profile. The cast throws InvalidCastException if the
        /// configured profile object is not a DefaultProfile.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of Page_Load-style handler methods by name,
        /// so only the render delegate below produces behaviour.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Typed view of the running application object. The cast fails with InvalidCastException
        /// if the application instance is not global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Turns off event validation and view state, runs culture setup and hooks up the render
        /// method; the response encoding is left at its default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(featureerror_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Reads the "feature" value as an enum, builds an encoded license payload and then takes
        /// one of two layouts. Five Web-prefixed types get a short inline link. Every other value
        /// gets a warning box with an icon, a message chosen by a switch, and a dismiss row for the
        /// near-limit case.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
                // The user access check runs first, before any request value is parsed or any
                // license data is read or written.
                LS.User.Current().CheckUserWebsiteAccess();
                // Int32.Parse throws ArgumentNullException when "feature" is missing and
                // FormatException when it is not an integer. A number that matches no enum member
                // is still cast and falls to the switch's default, which writes no message.
                LS.Enums.FeatureErrorType error = (LS.Enums.FeatureErrorType)Int32.Parse(this.Request["feature"]);
                // The license must already be in the cache: a null result makes the field reads on
                // the next line throw NullReferenceException.
                LS.License lic = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);

                // Builds a query-style string of order reference, orderer, edition, asset limit
                // and session asset count, then Base64-encodes its UTF-8 bytes. The edition is
                // cast to LicenseType, so it prints as the member name, or as the number when no
                // member matches.
                string data = System.Convert.ToBase64String(Encoding.UTF8.GetBytes("pid=" + lic.OrderReference + "&email=" + lic.Orderedby + "&licensetype=" + (LS.Enums.LicenseType)lic.Edition + "&assetlimit=" + lic.Assets + "&assetcount=" + LS.User.Current().SessionObjects["assetcount"]));
                
                // Only the variable payload is encoded before it is joined to the constant prefix,
                // so salesLink is later written out without further encoding.
                string salesLink = "https://www.vendor.example/contact/contact-sales/?data=" + HttpUtility.HtmlEncode(data);
            
            // Five Web-prefixed types take the compact inline layout; every other value goes to
            // the warning-box branch below.
            if ((error == LS.Enums.FeatureErrorType.WebAssetRadar || error == LS.Enums.FeatureErrorType.WebCloud || error == LS.Enums.FeatureErrorType.WebOffice365 || error == LS.Enums.FeatureErrorType.WebCloudServices || error == LS.Enums.FeatureErrorType.WebIntune))
            {

            
            // The chunk ends right after the link's base path, so the next write adds the path
            // segment for the specific feature.
            @__w.Write("\n    <div style=\"display:inline; color: #000000\"> Feature disabled - <a href=\"h" +
                    "ttps://vendor.example/");
            
            // Picks the link's path segment by type. WebCloudServices, WebOffice365 and WebIntune
            // use the description of the matching non-Web type, and WebCloud uses
            // "cloud-scanning". The only remaining type in this branch, WebAssetRadar, gets
            // "VirtualEnvironments".
            @__w.Write(System.Web.HttpUtility.HtmlEncode(
                    error == LS.Enums.FeatureErrorType.WebCloudServices ? LS.Enums.FeatureErrorType.CloudServices.GetDescription() :
                    (error == LS.Enums.FeatureErrorType.WebOffice365 ? LS.Enums.FeatureErrorType.Office365.GetDescription() :
                    (error == LS.Enums.FeatureErrorType.WebCloud ? "cloud-scanning" :
                    (error == LS.Enums.FeatureErrorType.WebIntune ? LS.Enums.FeatureErrorType.Intune.GetDescription() : "VirtualEnvironments")))));
            
            @__w.Write("?data=");
            
            // Base64 output holds only letters, digits, "+", "/" and "=", none of which HtmlEncode
            // changes, so the payload reaches the attribute as is.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b style=\"color: #FF8A00;\">Enable this feature</b" +
                    "></a></div>\n");
            
            }
            else
            {
                // Collects the inline style for the outer box. It stays empty when no condition
                // below applies, giving style="".
                string assetpage = "";
            
                // With assetpage "1", the box gets a margin, a fixed icon and a generic message,
                // whatever the feature value is.
                if (Request["assetpage"] == "1")
                {
                    assetpage = "margin: 10px;";
                }

                // Only the two limit-reached types get the red-edged background. For example,
                // assetpage=1 in light mode gives "margin: 10px;background:
                // linear-gradient(...#eaeaea...)".
                if (error == LS.Enums.FeatureErrorType.AssetLimitReached || error == LS.Enums.FeatureErrorType.AssetLimitReachedHard)
                {
                    // Dark mode swaps the light grey fill for a dark variable and adds a white
                    // text colour; the red 6px stripe is the same in both.
                    if (LS.User.Current().DarkMode)
                    {
                        assetpage += "background: linear-gradient(to right,  #ff0000 6px,#ff0000 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%); color: var(--global-white-100);";
                    }
                    else
                    {
                        assetpage += "background: linear-gradient(to right,  #ff0000 6px,#ff0000 6px,#eaeaea 6px,#eaeaea 100%);";
                    }
                }
            
            // Opens the box div tag, leaving it open so the optional id and the style attribute
            // can follow.
            @__w.Write("\n    <div class=\"licenseWarning\" ");
            
            // Only the near-limit warning gets this id, which pairs with the closeLicenseWarning
            // table written at the end.
            if (error == LS.Enums.FeatureErrorType.AssetLimitNear) {
            
            @__w.Write("id=\"licenseWarningBar\"");
            
            }
            
            @__w.Write(" style=\"");
            
            @__w.Write(assetpage);
            
            @__w.Write("\">\n        <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" ");
            
            // The near-limit warning also gets a centred, fixed-size table; the other types use
            // the table's default size.
            if (error == LS.Enums.FeatureErrorType.AssetLimitNear) {
            
            @__w.Write("style=\"margin: auto; width: 680px; height: 100px; font-size: 16px" +
                    ";\"");
            
            }
            
            // Opens the first cell, which holds the icon; the message cell follows.
            @__w.Write(">\n            <tr>\n                <td valign=\"middle\">\n                   " +
                    " ");
            
                    // On asset pages, the icon is always the one for ReportingServices; otherwise
                    // it comes from the error value's own icon mapping.
                    string icon = (Request["assetpage"] == "1" ? LS.Enums.FeatureErrorType.ReportingServices.GetIcon() : error.GetIcon());
                
            @__w.Write("\n                    <img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/");
            
            // The icon name is HTML-encoded because it is placed inside the src attribute after
            // the prefix and "images/".
            @__w.Write(System.Web.HttpUtility.HtmlEncode(icon));
            
            @__w.Write("\" ");
            
            if (icon == "Warning32.png" || icon == "Error24.png") {
            
            @__w.Write("width=\"24\" height=\"24\"");
            
            } else {
            
            @__w.Write("width=\"24\" height=\"24\"");
            
            }
            
            @__w.Write(" hspace=\"4\" align=\"absbottom\"/>\n                </td>\n                <td sty" +
                    "le=\"width: 100%;\">\n                    ");
            
                        // On asset pages this one message is written and the switch is skipped, so
                        // the type-specific texts below apply only when assetpage is not "1".
                        if (this.Request["assetpage"] == "1")
                        {
                    
            @__w.Write("\n                        You\'re missing out on additional information" +
                    " because of your license type.&nbsp;\n                        <a href=\"https:" +
                    "//vendor.example/");
            
            // The error value's description becomes the link's path segment, and the encoded
            // payload follows it as the data parameter.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(error.GetDescription()));
            
            @__w.Write("/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b>Enable This Feature</b></a>\n                    ");
            
                        }
                        else switch (error)
                    {
                    
                        // From here on each case writes only the inside of the message cell. The
                        // cell and table are closed by the shared write after the switch.
                        case LS.Enums.FeatureErrorType.ReportingServices:
                    
            @__w.Write("\n                                    Some features are disabled for your" +
                    " license type. Learn how you can <a href=\"https://vendor.example/release-over" +
                    "view/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b>enable these features</b></a>.\n                 " +
                    "                   ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.LScloudEnabled:
                    
            @__w.Write("\n                                    Some features are disabled for your" +
                    " license type. Learn how you can <a href=\"https://vendor.example/release-over" +
                    "view/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b>enable these features</b></a>.\n                 " +
                    "                   ");
            
                            break;
                        
                        // Three types share one body through case fall-through, all pointing to
                        // the sales link.
                        case LS.Enums.FeatureErrorType.FatClient:
                        case LS.Enums.FeatureErrorType.NETiPs:
                        case LS.Enums.FeatureErrorType.DeployPackages:
                    
            // Cases that use salesLink write it raw between quotes; its only variable part was
            // already HTML-encoded when it was built.
            @__w.Write("\n                                    This feature is disabled for your lic" +
                    "ense type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                      " +
                    "              ");
            
                            break;
                        
                        // This message is wrapped in its own inline div at 13px, unlike the plain
                        // text in most other cases.
                        case LS.Enums.FeatureErrorType.WebClient:
                    
            @__w.Write("\n                                    <div style=\"display:inline; font-si" +
                    "ze:13px;\">This feature is disabled for your license type. Learn how you can <" +
                    "a href=\"https://vendor.example/release-overview/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a></div>\n                  " +
                    "                  ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.WebAssetRadar:

            @__w.Write("\n                                    <div style=\"display:inline; color: #" +
                    "000000\"> Feature disabled - <a href=\"https://vendor.example/release-overview/" +
                    "?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b >Enable this feature</b></a></div>\n                 " +
                    "                   ");
            
                            break;
                        
                        // From here, most scan-type cases write "<name> Scanning is disabled"
                        // followed by an Enable link to salesLink; they differ only in the
                        // wording.
                        case LS.Enums.FeatureErrorType.Syslog:
                    
            @__w.Write("\n                                    This feature is disabled for your lic" +
                    "ense type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                      " +
                    "              ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.ActiveAgent:
                    
            @__w.Write("\n                                    LsAgent Scanning is disabled. <a h" +
                    "ref=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                   " +
                    " ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.CustomOIDs:
                    
            @__w.Write("\n                                    Custom OID Scanning is disabled. <" +
                    "a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.MicrosoftExchange:
                    
            @__w.Write("\n                                    Microsoft Exchange Server Informatio" +
                    "n is disabled. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b >Enable</b></a>\n                                  " +
                    "  ");
            
                            break;                        
                            
                        case LS.Enums.FeatureErrorType.VMware:
                    
            @__w.Write("\n                                    VMware vCenter Scanning is disabled." +
                    " <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                   " +
                    " ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.Citrix:
                    
            @__w.Write("\n                                    Citrix XenServer Scanning is disable" +
                    "d. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                  " +
                    "  ");
            
                            break;
                        
                        // This case links to a fixed page with no payload, so no license data is
                        // sent.
                        case LS.Enums.FeatureErrorType.FinanceAndRightsMgmt:
                    
            @__w.Write("\n                                    <div style=\"display:inline; font-si" +
                    "ze:12px;\">This feature is disabled for your license type. Learn how you can <" +
                    "a href=\"https://www.vendor.example/classic/\" target=\"_blank\"><b>enable this" +
                    " feature</b>.</a></div>\n                                    ");
            
                            break;
                        
                        // Shows the licensed asset count and the percentage in use. The percentage
                        // is computed by the license from the session's "assetcount", which must
                        // hold a boxed int; otherwise the unboxing cast throws.
                        case LS.Enums.FeatureErrorType.PartialCredentialsExceeded:
                    
            @__w.Write("\n                                    <strong>License Warning</strong> | Y" +
                    "our license is limited to ");
            
            // HtmlEncode is given the asset limit as an object and encodes its string form.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lic.Assets));
            
            @__w.Write(" assets. You\'ve reached <b>");
            
            // "&#37;" is the HTML entity for the percent sign, written after the encoded number.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lic.AssetPercentageInUse((int)LS.User.Current().SessionObjects["assetcount"])));
            
            // The link passes the encoded payload to the near-limit upgrade page.
            @__w.Write("&#37;</b>. | <a href=\"https://vendor.example/limitnear/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b>Upgrade Your License</b></a>\n                   " +
                    "                 ");
            
                            break;
                        
                        // Writes the percentage and then closes the message cell and opens a
                        // second one, so the upgrade button sits in its own column. The shared
                        // closing write after the switch then ends that second cell.
                        case LS.Enums.FeatureErrorType.AssetLimitNear:
                    
            @__w.Write("\n                                        <strong>License Warning</strong> " +
                    "| You\'ve reached <b>");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lic.AssetPercentageInUse((int)LS.User.Current().SessionObjects["assetcount"])));
            
            // The closing "</td><td>" here only fits because the shared write after the switch
            // supplies the matching "</td>" for the new cell.
            @__w.Write("&#37;</b> of your asset limit.\n                                    </td>\n" +
                    "                                    <td>\n                                      " +
                    "  <a style=\"float: left; margin-top: -5px; margin-left: 10px;\" class=\"upgradeLicenseButton\" href=" +
                    "\"https://vendor.example/limitnear/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\">Upgrade Your License</a>" +
                    "\n                                    ");
            
                            break;
                        
                        // The over-limit error. The follow-up sentence depends on whether the
                        // license allows ignoring the asset limit.
                        case LS.Enums.FeatureErrorType.AssetLimitReached:
                    
            @__w.Write("\n                                    <strong>License Error</strong> | You\'" +
                    "ve exceeded your asset limit of ");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lic.Assets));
            
            @__w.Write(" assets.\n                                    ");

                                    // When ignoring the limit is allowed, the text points to the
                                    // account manager and no upgrade link is written; otherwise
                                    // the upgrade link with the payload is shown.
                                    if (lic.IsIgnoreAssetLimitAllowed())
                                    {
                                
            @__w.Write("\n                                        Please contact your account" +
                    " manager for more information on how to proceed.\n                            " +
                    "        ");
            
                                    }
                                    else
                                    {
                                
            @__w.Write("\n                                        To continue scanning, please <a h" +
                    "ref=\"https://vendor.example/limitreached/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b class=\"rred\">upgrade your license</b></a>. Or conne" +
                    "ct to the cloud.\n                                    ");
            
                                    }
            
                            break;
                        
                        // Same as AssetLimitReached above, with "reached" instead of "exceeded" in
                        // the wording and the same two follow-up texts.
                        case LS.Enums.FeatureErrorType.AssetLimitReachedHard:
                    
            @__w.Write("\n                                    <strong>License Error</strong> | You\'" +
                    "ve reached your asset limit of ");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(lic.Assets));
            
            @__w.Write(" assets.\n                                    ");

                                    // The same license check picks the contact text or the upgrade
                                    // link, as in the case above.
                                    if (lic.IsIgnoreAssetLimitAllowed())
                                    {
                                
            @__w.Write("\n                                        Please contact your account" +
                    " manager for more information on how to proceed.\n                            " +
                    "        ");
            
                                    }
                                    else
                                    {
                                
            @__w.Write("\n                                        To continue scanning, please <a h" +
                    "ref=\"https://vendor.example/limitreached/?data=");
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
            
            @__w.Write("\" target=\"_blank\"><b class=\"rred\">upgrade your license</b></a>. Or conne" +
                    "ct to the cloud.\n                                    ");
            
                                    }
            
                            break;

                        // Office365, CloudServices, AWS and the later scan-type cases each send
                        // users to the sales link built above.
                        case LS.Enums.FeatureErrorType.Office365:
                    
            @__w.Write("\n                                    Office365 Scanning is disabled. <a ht" +
                    "ref=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.CloudServices:
                    
            @__w.Write("\n                                        Microsoft Cloud Service Scanning" +
                    " is disabled. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "    ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.AWS:
                    
            @__w.Write("\n                                    AWS Scanning is disabled. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.WebFatClient:
                    
            @__w.Write("\n                                    This feature is disabled for your lic" +
                    "ense type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                      " +
                    "              ");
            
                            break;

                        case LS.Enums.FeatureErrorType.TimeFilter:
                    
            @__w.Write("\n                                        This feature is disabled for your " +
                    "license type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                       " +
                    "                 ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.FieldTemplates:
                    
            @__w.Write("\n                                        This feature is disabled for your " +
                    "license type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                       " +
                    "                 ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.SNMPTraps:
                    
            @__w.Write("\n                                        This feature is disabled for your " +
                    "license type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                       " +
                    "                 ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.Azure:
                            
            @__w.Write("\n                                    Azure Scanning is disabled. <a href=" +
                    "\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                            
                        case LS.Enums.FeatureErrorType.Intune:
                            
            @__w.Write("\n\t                                Intune Scanning is disabled. <a href=" +
                    "\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n\t                                ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.WindowsPerformance:
                            
            @__w.Write("\n\t                                Windows Performance Scanning is disabl" +
                    "ed. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n\t                                ");
            
                            break;
                            
                        case LS.Enums.FeatureErrorType.LinuxPerformance:
                    
            @__w.Write("\n                                    Linux Performance Scanning is disab" +
                    "led. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                   " +
                    " ");
            
                            break;
                            
                        case LS.Enums.FeatureErrorType.SCLICluster:
                    
            @__w.Write("\n                                    SQL Server Cluster Scanning is disab" +
                    "led. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                   " +
                    " ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.CustomTableColumns:
                    
            @__w.Write("\n                                    This feature is disabled for your lic" +
                    "ense type. Learn how you can <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>enable this feature</b>.</a>\n                      " +
                    "              ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.ChromeOS:
                    
            @__w.Write("\n                                    Chrome OS Scanning is disabled. <a h" +
                    "ref=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.MicrosoftCluster:
                    
            @__w.Write("\n                                    Microsoft Cluster Scanning is disable" +
                    "d. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                  " +
                    "  ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.VMwareWorkspaceOneUEM:
                    
            @__w.Write("\n                                    VMwareWorkspaceOneUEM Scanning is di" +
                    "sabled. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                  " +
                    "  ");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.SCCM:
                    
            @__w.Write("\n                                    SCCM Scanning is disabled. <a href=\"" +
                    "");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                        
                        case LS.Enums.FeatureErrorType.WebAssetRadarAccess:
                    
            @__w.Write("\n                                    Asset Radar is disabled. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                            
                        // Like FinanceAndRightsMgmt, this case links to a fixed page in a 12px
                        // inline div and sends no license payload.
                        case LS.Enums.FeatureErrorType.WebAutoUpdate:
                    
            @__w.Write("\n                                    <div style=\"display:inline; font-si" +
                    "ze:12px;\">Auto-update is disabled without a license. Learn how you can <a hre" +
                    "f=\"https://www.vendor.example/classic/\" target=\"_blank\"><b>enable this feat" +
                    "ure</b>.</a></div>\n                                    ");
            
                            break;
                            
                        // A plain advisory with no link, so it uses neither the payload nor
                        // salesLink.
                        case LS.Enums.FeatureErrorType.AutoUpdateHours:
                    
            @__w.Write("\n                                        Choose your auto-update maintenan" +
                    "ce hours carefully. Configure other scan server jobs like scanning and deployme" +
                    "nts to use other time frames, as these jobs will be interrupted by auto-update" +
                    "s.\n                                        ");
            
                            break;
                        
                        // The feature name is a constant run through HtmlEncode before the shared
                        // "is disabled" text and sales link.
                        case LS.Enums.FeatureErrorType.OperatingSystemDetection:
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            
            @__w.Write(" is disabled. <a href=\"");
            
            @__w.Write(salesLink);
            
            @__w.Write("\" target=\"_blank\"><b>Enable</b></a>\n                                    " +
                    "");
            
                            break;
                        
                        // Links to a fixed knowledge-base page with no payload, unlike the
                        // sales-link cases.
                        case LS.Enums.FeatureErrorType.CloudConnect:
            
            @__w.Write(System.Web.HttpUtility.HtmlEncode("Lansweeper Cloud"));
            
            @__w.Write(" is disabled without a license. <a href=\"https://www.vendor.example/kn" +
                    "owledgebase/cloud\" target=\"_blank\"><b>More info</b></a>\n                   " +
                    "                 ");
            
                            break;
                        
                        // Values with no case of their own, including numbers outside the enum,
                        // leave the message cell empty but still get the box, icon and closing
                        // markup.
                        default:
                            break;
                    }
                    
            // Closes the message cell, row and main table for every path through the switch,
            // including the extra cell opened by the near-limit case.
            @__w.Write("\n                </td>\n            </tr>\n        </table>\n        ");
            
                // Only the near-limit warning gets the dismiss row. Its id matches the one written
                // on the outer box; this code does not handle the dismiss click.
                if (error == LS.Enums.FeatureErrorType.AssetLimitNear) {
                
            @__w.Write("\n            <table id=\"closeLicenseWarning\">\n                <tr>\n" +
                    "                    <td>\n                        <img alt=\"\" src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/closesmall.png\" align=\"absbottom\" width=\"10\" height=\"10\" t" +
                    "itle=\"Dismiss\" />\n                        Hide and remind me in 30 days\n" +
                    "                    </td>\n                </tr>\n            </t" +
                    "able>\n        ");
            
                }
                
            // Closes the licenseWarning div opened before the icon table; the inline Web-type
            // layout never opens it.
            @__w.Write("\n    </div>\n");
            
            }
        
        }
        
        /// <summary>
        /// Same setup order as the other pages: base first, then the tree, then the stored
        /// dependencies, then the validation mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(featureerror_aspx.@__fileDependencies);
            // Request validation is disabled for this page, so the "feature" and "assetpage"
            // values are read without the framework's markup check.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Constant type hash; its value is used only as it stands.
            return 1065094790;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
    
    /// <summary>
    /// Handler for "~/CredentialCheck.aspx" that inherits CredentialCheck. Its render step calls
    /// only the site-wide access check and writes no markup of its own.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class credentialcheck_aspx : global::CredentialCheck, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// Same unlocked first-use dependency setup as the other handlers, with the markup and code
        /// files as the two entries.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public credentialcheck_aspx() {
            AppRelativeVirtualPath = "~/CredentialCheck.aspx";
            if ((credentialcheck_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string [2];
                dependencies[0] = "~/CredentialCheck.aspx";
                dependencies[1] = "~/CredentialCheck.aspx.cs";
                credentialcheck_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                credentialcheck_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Sets UTF-8, disables view state and event validation, runs culture setup and registers
        /// the render method, in the same order as the Reportjson handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(credentialcheck_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// The access check runs at render time, after the lifecycle stages before rendering have
        /// already run in the inherited type.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // No output follows this call, so any response body must come from the inherited type
            // or from the check itself.
            LS.General.CheckWebsiteAccess();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(credentialcheck_aspx.@__fileDependencies);
            // Request validation is disabled here as well, so the inherited code reads request
            // values without the framework's markup check.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 5381;
        }
        
        /// <summary>
        /// Hands the request to the Page pipeline, which runs FrameworkInitialize and then the
        /// lifecycle, ending with the render method above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
