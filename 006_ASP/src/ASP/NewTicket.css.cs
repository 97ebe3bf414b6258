/*
 * Serves the new-ticket form's stylesheet as an ASP.NET page whose whole output is CSS text. When
 * a request is processed, FrameworkInitialize calls __BuildControlTree, which sets up the response
 * and registers __Render__control1 as the render delegate; at render time that delegate writes the
 * CSS straight to the writer. The only part that varies between requests is
 * LS.General.PathPrefix(), which is spliced in front of the delete-icon path. The first
 * constructed instance stores the page's file dependencies in static fields, and
 * FrameworkInitialize attaches them to each instance.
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
    
    
    /// <summary>
    /// Implementing IReadOnlySessionState gives the handler session access without write rights, so
    /// requests for this stylesheet don't hold the session's write lock.
    /// </summary>
    public class css_newticket_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {

        /// <summary>
        /// Set to true once the shared dependency object below has been built, so later
        /// constructions skip that work.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the result of GetWrappedFileDependencies for this page's own .aspx path and is
        /// shared by all instances; FrameworkInitialize passes it to AddWrappedFileDependencies on
        /// each request.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public css_newticket_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/NewTicket.css.aspx";
            // This check runs only while the flag is false, so later instances reuse the stored
            // dependency object instead of wrapping the path again.
            if ((ASP.css_newticket_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/NewTicket.css.aspx";
                ASP.css_newticket_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_newticket_css_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; nothing in this page reads it.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Returning false means handlers named like Page_Load are not wired automatically, so only
        /// the render delegate produces output.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }

        /// <summary>
        /// Exposes the current application object typed as global_asax; the cast assumes the
        /// application class is that type.
        /// </summary>
        protected global::global_asax ApplicationInstance {
            get {
                return ((global::global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.css_newticket_css_aspx @__ctrl) {
            // The response is sent as UTF-8, view state is disabled so no hidden state field is
            // emitted, and event validation is off because the page never posts back.
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Replaces normal child-control rendering with the method below, so the page's entire
            // output is whatever __Render__control1 writes.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n");
            // A leading line break is written before the header is added, so the first character
            // of the CSS body is a blank line.
            global::System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
            // Response.Expires is counted in minutes, so 10080 lets clients cache the stylesheet
            // for 7 days (10080 / 60 / 24).
            this.Response.Expires = 10080;
            @__w.Write(@"
#newticketfrm > table
{
    width: 922px;   
    margin-left: 25px;
    border-spacing:1em;
}
    
#newtickettable2 td 
{
    width: auto;   
}
    
#newticketfrm table td  label 
{
    font-weight: bold;
    white-space: pre;
}
    
.progress { position:relative; width:400px; border-radius: 3px;opacity: 1;height: 50px;}
.waitmessage{ font-weight: bold;font-size: 21px;}
.bar { position: absolute;bottom: 0px;background-color: #B4F5B4; width:0%; height:20px; border-radius: 3px;opacity: 1; }
.barbg {position: absolute;bottom: 0px; background-color: #ffffff; width:100%; height:20px; border-radius: 3px;opacity: 1; }
.percent {color: black ;position:absolute; display:inline-block; top:34px; left:48%;opacity: 1; }
    
#selectedclientassets li
{
    cursor: pointer;   
}
.delclientasset, .subscriberitem td:first-child a, #selectedccclients td:first-child a, .delclientasset, .delassigned
{
    background: url(""");
            // The quoted url( opened in the previous literal is completed here: whatever
            // PathPrefix returns is written first, then images/delete.png and the closing quote
            // follow. For example, a prefix of /app/ yields url("/app/images/delete.png").
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write(@"images/delete.png"") no-repeat scroll 0 0 rgba(0, 0, 0, 0);
    display: block;
    height: 10px;
    margin-left: 5px;
    margin-right: 2px;
    margin-top: 3px;
    overflow: hidden;
    text-indent: -9999px;
    width: 10px;
    float: left;
}
.customfield strong 
{
    white-space: nowrap;   
}
    
#newticketfrm 
{
    margin-left: 39px;
    min-width: 990px; 
    margin-top: 10px;
    background-color: light-dark(var(--global-white-100), var(--global-dark-7));
    float: left;
}
#hdcontent 
{
    background-color: light-dark(var(--global-white-100), var(--global-dark-7));
    margin-left: inherit;
}
#fastactionsbar 
{
    display: none;
}
    
.knop {
    background: none repeat scroll 0 0 #0571A6;
    border-color: #045A8B;
    border-radius: 3px 3px 3px 3px;
    border-style: solid;
    border-width: 1px;
    color: #FFFFFF !important;
    cursor: pointer;
    font-size: 12px;
    line-height: 1.35;
    overflow: visible;
    padding: 0 4px;
    vertical-align: top;
    width: auto;
    box-shadow: 1px 1px 3px rgb(116, 116, 116);
    padding: 4px 13px;
}
    
.MultiFile-wrap
{
    display: block;
    width: 0px;
    height: 0px;
}
#newticktext 
{
    font-weight: bold; 
    height: 100%; 
    width: 45px; 
    font-size: 12px; 
    position: fixed; 
    left: 10px;
    padding: 3px;
    border-radius: 2px;
}
#newticktext .newtickchar 
{
    float: left;
    margin-left: 20px;
}
.MultiFile-label 
{
    min-width: 300px;
    margin-right: 15px;
    margin-top: 5px;
}
.MultiFile-label span
{
    overflow: hidden;
    text-overflow: ellipsis;
    white-space: nowrap;
    word-wrap: break-word;
}
#file_wrap_list 
{
    margin-top: 5px;  
    width: 340px;
}

#newtickettable2 tr tr td:nth-child(1)
{
    min-width: 80px;
}

#newticketfrm input[type='text']:focus, #newticketfrm textarea:focus, #newticketfrm input[type='text']:hover, #newticketfrm textarea:hover
{
    border: 1px solid #C7E2F1;
    border-top: 1px solid #5794BF;  
}

    
.nowrap {
    white-space: nowrap;
}
    
#ttype option {
    padding-right: 30px;
}
    
#ttype 
{
    min-width: 300px;
    width: 300px;
}
    
#insertemplatespan a
{
    display: block;
    float: left;
    background: light-dark(#F2F2F2, var(--global-neutral-60)); 
    padding-top: 5px;
	color:black;
}
    
#selectedccclients li 
{
    cursor: pointer;   
}
    
.newtickettable a {
    color: #000000;
}
    
.fixed {
    position: fixed;
    left:66px;
    width: 919px; 
    z-index: 89;
}
    
#ui-datepicker-div
{
    z-index : 100 !important;
}

#selectedsubscribers, #selectedccclients, #selectedclientassets 
{
    max-height: 110px;
    overflow-y: auto;
}
");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The control tree has to be built before rendering, because that is where the render
            // delegate and response settings are installed.
            this.@__BuildControlTree(this);
            // Adds the shared dependency object built in the constructor to this instance.
            this.AddWrappedFileDependencies(ASP.css_newticket_css_aspx.@__fileDependencies);
            // Request validation is turned off for this page, so incoming request values are not
            // checked before processing.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 909526700;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Delegates to Page.ProcessRequest, which runs the page lifecycle including
            // FrameworkInitialize and rendering.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
