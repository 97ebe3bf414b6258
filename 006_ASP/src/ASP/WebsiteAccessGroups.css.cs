/*
 * Serves the stylesheet for the website access groups table and its separate header table, written
 * out as fixed CSS text. When the request is processed, FrameworkInitialize builds the control
 * tree; this sets the response options and installs __Render__control1, which streams the CSS at
 * render time. LS.General.PathPrefix() is inserted twice, in front of the two sort-arrow image
 * paths. Static fields cache the page's file dependency object the first time an instance is
 * constructed.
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
    
    
    public class css_websiteaccessgroups_css_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {

        /// <summary>
        /// Both static fields are shared across requests: the flag stops the dependency object from
        /// being rebuilt once it has been stored.
        /// </summary>
        private static bool @__initialized;

        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public css_websiteaccessgroups_css_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/css/WebsiteAccessGroups.css.aspx";
            // Only instances constructed while the flag is false compute the wrapped dependency
            // for ~/css/WebsiteAccessGroups.css.aspx.
            if ((ASP.css_websiteaccessgroups_css_aspx.@__initialized == false)) {
                dependencies = new string[1];
                dependencies[0] = "~/css/WebsiteAccessGroups.css.aspx";
                ASP.css_websiteaccessgroups_css_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.css_websiteaccessgroups_css_aspx.@__initialized = true;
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
        private void @__BuildControlTree(ASP.css_websiteaccessgroups_css_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n");
            // Marks the body as CSS so browsers apply it as a stylesheet.
            global::System.Web.HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
            // Lets clients cache the stylesheet for 10080 minutes, or 7 days.
            this.Response.Expires = 10080;
            // The header and body tables are given matching column widths through nth-child rules,
            // so columns 1, 2 and 6 are 16px, column 3 is 350px, column 4 is 160px and column 5 is
            // 100px, with column 5 of the header overridden to 103px.
            @__w.Write(@"
.websiteAccessGroupsTable, .fakeWebsiteAccessGroupsHeader {
    margin-left: 5px;
}

.fakeWebsiteAccessGroupsHeader .filtercol {
    width: 98%;
}

.fakeWebsiteAccessGroupsHeader, .websiteAccessGroupsTable {
    table-layout: fixed;
}

.fakeWebsiteAccessGroupsHeader th.sortableTh {
    cursor: pointer;
}

.fakeWebsiteAccessGroupsHeader select, .websiteAccessGroupsTable select {
    width: 98%;
}

.websiteAccessGroupsTable tr td:first-child, .websiteAccessGroupsTable tr td:nth-child(2), .websiteAccessGroupsTable tr td:nth-child(6),
.fakeWebsiteAccessGroupsHeader tr th:first-child, .fakeWebsiteAccessGroupsHeader tr th:nth-child(2), .fakeWebsiteAccessGroupsHeader tr th:nth-child(6) {
    width: 16px;
}

.websiteAccessGroupsTable tr td:nth-child(4), .fakeWebsiteAccessGroupsHeader tr th:nth-child(4) {
    width: 160px;
}

.websiteAccessGroupsTable tr td:nth-child(5), .fakeWebsiteAccessGroupsHeader tr th:nth-child(5) {
    width: 100px;
}

.fakeWebsiteAccessGroupsHeader tr th:nth-child(5) {
    width: 103px;
}

.websiteAccessGroupsTable tr td:nth-child(3), .fakeWebsiteAccessGroupsHeader tr th:nth-child(3) {
    width: 350px;
    max-width: 350px;
    overflow: hidden;
    text-overflow: ellipsis;
    word-wrap: break-word;
}

.websiteAccessGroupsContainer {
    overflow-x: hidden;
    overflow-y: auto;
    max-height: 500px;
    min-height: 500px;
    width: 710px;
}

.fakeWebsiteAccessGroupsHeader .sorting_desc {
    background: url(""");
            // Completes the url(" opened above: the prefix from PathPrefix is written ahead of
            // images/sort_asc.png. In these rules the sorting_desc class gets the sort_asc image
            // and sorting_asc gets sort_desc.
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write(@"images/sort_asc.png"") no-repeat scroll right center transparent;
}

.fakeWebsiteAccessGroupsHeader .sorting_asc {
    background: url(""");
            // The same prefix insertion is repeated for the second image.
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write(@"images/sort_desc.png"") no-repeat scroll right center transparent;
}

.notshown {
    visibility: hidden;
}
");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Installs the render delegate and response settings, then adds the cached
            // dependencies and disables request validation.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.css_websiteaccessgroups_css_aspx.@__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1252864441;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
