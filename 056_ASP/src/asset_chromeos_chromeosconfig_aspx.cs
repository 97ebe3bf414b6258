/*
 * Renders a content page on the asset master whose detail area calls CheckRoleRedirect for
 * PermUsec and then writes a bar of section links, each pointing back to this same page with the
 * inherited Parameters query plus a subdet key and a Title. FrameworkInitialize builds the control
 * tree, which sets the master page and registers two content templates; the assetdetail template
 * hands its drawing to __RenderContent2. That method writes the link bar, a heading from ImagePath
 * and SectionName, and then runs the page at SectionPath with Server.Execute. The static
 * dependency list is built by the first instance constructed and is then shared by every later
 * instance of this type.
 */
namespace ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public class asset_chromeos_chromeosconfig_aspx : global::Asset_ChromeOs_ChromeOsConfig, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the dependency list has been built, so later constructor calls skip the rebuild
        /// and reuse __fileDependencies.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Wrapped form of the six paths listed in the constructor, shared by all instances and
        /// attached to each page in FrameworkInitialize; a change to any listed file makes ASP.NET
        /// recompile the page.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public asset_chromeos_chromeosconfig_aspx() {
            this.AppRelativeVirtualPath = "~/Asset/ChromeOs/ChromeOsConfig.aspx";
            if ((asset_chromeos_chromeosconfig_aspx.__initialized == false)) {
                string[] dependencies;
                // The array size must match the entries assigned below: the page markup, the two
                // master pages with their code files, and the page's own code file.
                dependencies = new string[6];
                dependencies[0] = "~/Asset/ChromeOs/ChromeOsConfig.aspx";
                dependencies[1] = "~/asset.master";
                dependencies[2] = "~/asset.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/Asset/ChromeOs/ChromeOsConfig.aspx.cs";
                asset_chromeos_chromeosconfig_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                asset_chromeos_chromeosconfig_aspx.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            // The assethead placeholder receives only whitespace, so this page adds no markup to
            // the master's head area.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n    \n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl) {
            // No child controls are built for assetdetail; the content is drawn by
            // __RenderContent2 on each render, so the permission call and the role test in it run
            // for every request that reaches rendering.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
        }
        
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n    ");
            // Called before any table markup is written, so whatever CheckRoleRedirect does for a
            // user without PermUsec happens ahead of the link bar.
            LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.PermUsec);
            __w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"1\" class=\"lijntje\">\n        <tr>\n            <td align=\"left\" valign=\"top\">\n                <table border=\"0\" cellpadding=\"1\" cellspacing=\"2\">\n                    <tr>\n                        <td>\n                            <span class=\"small\">\n                                <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/ChromeOs16.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                            </span>\n                            <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Asset/ChromeOs/ChromeOsConfig.aspx?");
            // Parameters is written into every section link as is, ahead of the literal
            // "&amp;subdet=" part. It therefore has to be a query string that is already encoded
            // and HTML-safe.
            __w.Write(this.Parameters);
            // Each link follows the same pattern: subdet carries the section key, Title carries a
            // URL-encoded caption, and getSubclass is called with that same key string, so a new
            // section must use one key in both places.
            __w.Write("&amp;subdet=ChromeOsEntity&amp;Title=Chrome%20OS\" class=\"");
            __w.Write(LS.General.getSubclass("ChromeOsEntity"));
            __w.Write("\">Chrome OS</a>\n                        </td>\n                        <td>\n                            <span class=\"small\">\n                                <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/users.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                            </span>\n                            <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Asset/ChromeOs/ChromeOsConfig.aspx?");
            __w.Write(this.Parameters);
            __w.Write("&amp;subdet=RecentUsers&amp;Title=Recent%20users\" class=\"");
            __w.Write(LS.General.getSubclass("RecentUsers"));
            __w.Write("\">Recent Users</a>\n                        </td>\n                        <td>\n                            <span class=\"small\">\n                                <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/tpm.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                            </span>\n                            <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Asset/ChromeOs/ChromeOsConfig.aspx?");
            __w.Write(this.Parameters);
            __w.Write("&amp;subdet=Tpm&amp;Title=Trusted%20platform%20modules\" class=\"");
            __w.Write(LS.General.getSubclass("Tpm"));
            __w.Write("\">Trusted Platform Modules</a>\n                        </td>\n                        <td>\n                            <span class=\"small\">\n                                <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/diskpartition.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                            </span>\n                            <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Asset/ChromeOs/ChromeOsConfig.aspx?");
            __w.Write(this.Parameters);
            __w.Write("&amp;subdet=Volumes&amp;Title=Volumes\" class=\"");
            __w.Write(LS.General.getSubclass("Volumes"));
            __w.Write("\">Volumes</a>\n                        </td>\n                        ");
            // The Uptime link is written only for users in the PermComputerUptime role; the four
            // links above it are written for anyone who gets this far.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.PermComputerUptime)) {
                __w.Write("\n                        <td>\n                            <span class=\"small\">\n                                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/book.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                            </span>\n                            <a href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("Asset/ChromeOs/ChromeOsConfig.aspx?");
                __w.Write(this.Parameters);
                __w.Write("&amp;subdet=Uptime&amp;Title=Uptime\" class=\"");
                __w.Write(LS.General.getSubclass("Uptime"));
                __w.Write("\">Uptime</a>\n                        </td>\n                        ");
            }
            __w.Write("\n                    </tr>\n                </table>\n            </td>\n        </tr>\n    </table>\n\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap;\">\n                <img src=\"");
            // ImagePath and SectionName are written without HTML encoding, so they must already
            // hold markup-ready text.
            __w.Write(this.ImagePath);
            __w.Write("\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />\n                <strong>");
            __w.Write(this.SectionName);
            __w.Write("</strong>\n            </td>\n        </tr>\n        ");
            // Runs the page at SectionPath within the current request; the surrounding markup
            // leaves a table open around it, so that page is expected to supply table rows.
            this.Server.Execute(this.SectionPath);
            __w.Write("\n    </table>\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(asset_chromeos_chromeosconfig_aspx __ctrl) {
            __ctrl.Title = "";
            // The master page is set before the content templates are added, because the names
            // "assethead" and "assetdetail" must match placeholders in that master.
            __ctrl.MasterPageFile = "~/asset.master";
            // View state is switched off for the whole page, so no control state is round-tripped
            // between requests.
            __ctrl.EnableViewState = false;
            this.InitializeCulture();
            this.AddContentTemplate("assethead", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("assetdetail", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Relies on the constructor having already filled __fileDependencies, which holds
            // because FrameworkInitialize runs on a constructed instance.
            this.AddWrappedFileDependencies(asset_chromeos_chromeosconfig_aspx.__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when they are first read.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1729218533;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            // Hands the request straight to the base page's processing.
            base.ProcessRequest(context);
        }
    }
}
