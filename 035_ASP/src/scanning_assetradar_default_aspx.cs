/*
 * Serves the Asset Radar scanning page as an HTTP handler built on the Scanning master page. The
 * constructor computes the page's file dependency list once, into static fields shared by all
 * instances, and FrameworkInitialize later attaches that list to each page. FrameworkInitialize
 * also applies the page settings and registers two deferred templates, one for the head and one
 * for the main content. When the master renders them, the head writes dropdown styles and click
 * script, and the main content writes server tabs, a settings bar and a licence notice, runs a
 * sub-page for all servers or one, and ends with a hidden confirmation dialog.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using LS;
    using LS.CustomControls;
    using LS.Models;
    
    
    /// <summary>
    /// scanning_assetradar_default_aspx 的类
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class scanning_assetradar_default_aspx : global::Scanning_AssetRadar_Default, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has stored the dependency list, so later instances
        /// in the same application domain skip building it again.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Wrapped dependency list shared by every instance; the constructor must assign it before
        /// FrameworkInitialize passes it to AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public scanning_assetradar_default_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Scanning/AssetRadar/Default.aspx";
            if ((global::ASP.scanning_assetradar_default_aspx.@__initialized == false)) {
                // Six entries: the page and its code file, plus both master pages in the chain
                // (main.master under Scanning.master) and their code files.
                dependencies = new string[6];
                dependencies[0] = "~/Scanning/AssetRadar/Default.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Scanning/Scanning.master";
                dependencies[4] = "~/Scanning/Scanning.master.cs";
                dependencies[5] = "~/Scanning/AssetRadar/Default.aspx.cs";
                global::ASP.scanning_assetradar_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the static field is assigned, so on a single thread
                // no instance finds the flag true while the list is still unset.
                global::ASP.scanning_assetradar_default_aspx.@__initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            #line 7 "Scanning/AssetRadar/Default.aspx"
            // Nothing is added as a child control; the control keeps the delegate and calls
            // __RenderContent1 with its writer when it renders.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        /// <summary>
        /// Writes everything in the head block as raw text: the dropdown list styles, an optional
        /// set of dimming rules, and the jQuery click handlers.
        /// </summary>
        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    <title>Asset Radar | Scanning</title>\n    <style type=\"text/css\">\n        #enableDis" +
                    "ableList, #enableDisableInterfacesList, .enableDisableAssetRadarList {\n         " +
                    "   display: none;\n            list-style: none;\n            background-color: li" +
                    "ght-dark(var(--global-white-100), var(--global-dark-30));\n            position: " +
                    "absolute;\n            top: 13px;\n            left: 0px;\n            padding: 0" +
                    "px 5px;\n            border: solid 1px #b6b6b6;\n            border-top: none;\n     " +
                    "       border-color: light-dark(#b6b6b6, var(--global-dark-40));\n        }\n      " +
                    "  #enableDisableList li ul, #enableDisableInterfacesList li ul, .enableDisableAs" +
                    "setRadarList li ul {\n            list-style: none;\n            box-shadow: 0 4px" +
                    " 8px #888888;\n            background-color: white;\n            position: absolute" +
                    ";\n            padding: 0px 5px;\n            border: solid 1px #b6b6b6;\n         " +
                    "   border-top: none;\n            border-color: light-dark(#b6b6b6, var(--global-" +
                    "dark-40));\n        }\n        #enableDisableList li, #enableDisableInterfacesList " +
                    "li, .enableDisableAssetRadarList li {\n            padding: 6px;\n            m" +
                    "argin: 2px;\n            white-space: nowrap;\n            float: left;\n          " +
                    "  color: light-dark(var(--global-dark-100), var(--global-white-20));\n        }\n" +
                    "        #enableDisableList li {\n            width: 210px;\n        }\n        " +
                    "#enableDisableInterfacesList li {\n            width: 175px;\n        }\n        " +
                    ".enableDisableAssetRadarList li {\n            width: 210px;\n        }\n        " +
                    "#enableDisableList li:hover, #enableDisableInterfacesList li:hover, .enableDisab" +
                    "leAssetRadarList li:hover\n        {\n            background-color: light-dark(wh" +
                    "itesmoke, var(--global-dark-50));\n        }\n\n        #enableDisableList li img, " +
                    "#enableDisableInterfacesList li img, .enableDisableAssetRadarList li img\n        " +
                    "{\n            margin-right: 5px;\n        }\n        #enableDisableList li img, " +
                    "#enableDisableList li span, #enableDisableInterfacesList li img, #enableDisableIn" +
                    "terfacesList li span, .enableDisableAssetRadarList li img, .enableDisableAssetRad" +
                    "arList li span {\n            float: left;\n        }\n       " +
                    " #enableDisableList li:active:not(.arrowmenu), #enableDisableInterfacesList li:acti" +
                    "ve:not(.arrowmenu), .enableDisableAssetRadarList li:active:not(.arrowmenu) {\n     " +
                    "       color: black;\n            background-color: #aaa;\n        }\n\n        " +
                    " ");
            
            #line default
            #line hidden
            
            #line 65 "Scanning/AssetRadar/Default.aspx"
            // Only when IsMigratingToNetworkDiscovery is true does the page emit a rule that gives
            // the enable, interface, compatibility and driver controls pointer-events none and
            // opacity 0.65, so they look dimmed and ignore mouse clicks in the browser.
            if (IsMigratingToNetworkDiscovery) {
                
            #line default
            #line hidden
            @__w.Write("\n            .btncheckcompatibility, #pnlEnableAssetRadar, #enableDisableInterfacesBt" +
                        "n, .scanServerInterfacesTable input[type=\"checkbox\"],\n            .enableDisabl" +
                        "eAssetRadar, #performCompatibilityChecks, #installDrivers, #enableDisableBtn, #bt" +
                        "ninstalldriver {\n                pointer-events: none;\n                opacit" +
                        "y: 0.65;\n            }\n         ");
            
            #line 71 "Scanning/AssetRadar/Default.aspx"
            }
            
            #line default
            #line hidden
            // Each list button toggles its own list: it hides the list if it is shown as block,
            // otherwise it slides it down. Clicks on .arrowmenu stop propagating, so the document
            // handler does not close the open menu. Any other document click closes each list
            // unless the click came from that list's button. Opening one .enableDisableAssetRadar
            // list first hides all of them, so only one is open at a time.
            @__w.Write("\n    </style>\n    <script type=\"text/javascript\">\n        $(document).ready(f" +
                    "unction () {\n            $(\"#navigationLeft a#assetradar\").addClass(\"active\");" +
                    "\n        });\n\n        $(document).on(\'click\', \'#enableDisableBtn\', function (" +
                    ") {\n            if ($(\'#enableDisableList\').css(\'display\') == \'block\') $(\'#en" +
                    "ableDisableList\').hide();\n            else $(\'#enableDisableList\').slideDown(" +
                    "\"fast\");\n        });\n\n        $(document).on(\'click\', \'.arrowmenu\', function" +
                    " (e) { e.stopPropagation(); });\n        $(document).on(\'click\', \'.arrowmenu ul\'" +
                    ", function () {\n            $(\'#enableDisableList\').hide();\n        });\n\n        " +
                    "$(document).on(\'click\', \'#enableDisableInterfacesBtn\', function () {\n            " +
                    "if ($(\'#enableDisableInterfacesList\').css(\'display\') == \'block\') $(\'#enableDi" +
                    "sableInterfacesList\').hide();\n            else $(\'#enableDisableInterfacesList\')" +
                    ".slideDown(\"fast\");\n        });\n\n        $(document).on(\'click\', \'.arrowmenu\', f" +
                    "unction (e) { e.stopPropagation(); });\n        $(document).on(\'click\', \'.arrowm" +
                    "enu ul\', function () {\n            $(\'#enableDisableInterfacesList\').hide();\n " +
                    "       });\n\n        $(document).on(\'click\', function (e) {\n            if (e.tar" +
                    "get.id != \'enableDisableBtn\' && !$(e.target).hasClass(\'arrowmenu\')) $(\'#enableD" +
                    "isableList\').hide();\n            if (e.target.id != \'enableDisableInterfacesBtn\'" +
                    " && !$(e.target).hasClass(\'arrowmenu\')) $(\'#enableDisableInterfacesList\').hide();" +
                    "\n            if (e.target.id != \'enableDisableAssetRadar\' && $(e.target).parent()" +
                    ".attr(\'id\') != \'enableDisableAssetRadar\' && !$(e.target).hasClass(\'arrowmenu\'))" +
                    " $(\'#enableDisableAssetRadarList\').hide();\n            if (!$(e.target).hasCla" +
                    "ss(\'enableDisableAssetRadar\') && !$(e.target).parent().hasClass(\'enableDisableAss" +
                    "etRadar\')) $(\'.enableDisableAssetRadarList\').hide();\n        });\n\n        $(docum" +
                    "ent).on(\'click\', \'.enableDisableAssetRadar\', function () {\n            var enab" +
                    "lerList = $(this).find(\'.enableDisableAssetRadarList\');\n            if (enablerL" +
                    "ist.css(\'display\') === \'block\') enablerList.hide();\n            else {\n         " +
                    "       $(\'.enableDisableAssetRadarList\').hide();\n                enablerList." +
                    "slideDown(\"fast\");\n            }\n        });\n    </script>\n");
            
            #line default
            #line hidden
            
            #line 114 "Scanning/AssetRadar/Default.aspx"
 
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl) {
            #line 117 "Scanning/AssetRadar/Default.aspx"
            // Uses the same deferred pattern as the head: __RenderContent2 runs when the master
            // renders the MainContent placeholder.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        /// <summary>
        /// Writes the main content in a fixed order: server tabs, settings bar, licence notice, the
        /// output of a sub-page, and the confirmation dialog.
        /// </summary>
        private void @__RenderContent2(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    ");
            
            #line 119 "Scanning/AssetRadar/Default.aspx"
      // Tabs appear only when there are at least two servers; with zero or one server the whole
      // menu header block, including its closing tags, is skipped.
      if (Servers.Count() > 1)                                            
            {
            
            #line default
            #line hidden
            @__w.Write("\n        <div class=\"scanningblock\" style=\"width: 100%; padding-right: 0;\">\n     " +
                    "       <div style=\"margin-left: -9px; margin-top: 5px; width: 100%\">\n            " +
                    "    <div>\n                    <div id=\"menuheader\">\n                        " +
                    "<div>\n                            ");
            
            #line 125 "Scanning/AssetRadar/Default.aspx"
                       // Names and Links are both projected from Servers in the same order, so
                       // entry i of each refers to the same server. Each link URL-encodes the
                       // server name into the server query value. With no ServerName, the selected
                       // tab falls back to the "All Scanservers" label.
                       @__w.Write(new LsTabsControl()
                                {
                                    ID = "selectserverd",
                                    Selected = String.IsNullOrEmpty(ServerName) ? "All Scanservers" : ServerName,
                                    CustomStyle = "float: left;",
                                    Names = Servers.Select(x => x.ServerName).ToList(),
                                    Links = Servers.Select(x => General.PathPrefix() + "Scanning/AssetRadar/Default.aspx?server=" + HttpUtility.UrlEncode(x.ServerName)).ToList(),
                                    Icons = new List<string> { "server.png" }
                                }
                            );

            
            #line default
            #line hidden
            @__w.Write("\n                        </div>\n    ");
            
            #line 128 "Scanning/AssetRadar/Default.aspx"
            
            #line default
            #line hidden
            @__w.Write("                    <div class=\"clearall\">\n                        </div>\n   " +
                    "                </div>\n                </div>\n            </div>\n        </d" +
                    "iv>\n        <br class=\"clear\" />\n    ");
            
            #line 137 "Scanning/AssetRadar/Default.aspx"
  }

            
            #line default
            #line hidden
            
            #line 139 "Scanning/AssetRadar/Default.aspx"
// The negative top margin is used only when the tabs above were written, pulling the bar up
// against them; with one server the style is empty.
@__w.Write(new LsConfigBarControl()
        {
            Title = "Compatibility & Settings",
            CypressAttribute = "scanning-compatibilityandsettings",
            CustomStyle = Servers.Count() > 1 ? "margin-top: -5px;position:relative;" : "",
            OnlineHelp = @"https://www.vendor.example/knowledgebase/asset-radar"
        }
    );

            
            #line default
            #line hidden
            @__w.Write("\n    ");
            
            #line 147 "Scanning/AssetRadar/Default.aspx"
 // Server.Execute writes the feature error page's output into this response at this point.
 // Rendering then carries on, so the content below still appears when the licence check fails.
 if (!Licence.HasAccessToFeatures()) { 
            
            #line default
            #line hidden
            @__w.Write("\n        <div style=\"margin-bottom: 10px;\">\n            ");
            
            #line 149 "Scanning/AssetRadar/Default.aspx"
       // The feature is passed as the integer value of Feature.AssetRadar in the query string.
       Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?feature=" + ((int)Feature.AssetRadar).ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n        </div>\n    ");
            
            #line 151 "Scanning/AssetRadar/Default.aspx"
 } 
            
            #line default
            #line hidden
            
            #line 152 "Scanning/AssetRadar/Default.aspx"
// Picks the body sub-page. Three servers with no server chosen runs Servers.aspx. Three servers
// with server=X runs SingleServer.aspx for X. A single server always runs SingleServer.aspx, even
// when ServerName is empty.
if (Servers.Count() > 1 && String.IsNullOrEmpty(ServerName))
    { 
            
            #line default
            #line hidden
            
            #line 153 "Scanning/AssetRadar/Default.aspx"
Server.Execute(LS.General.PathPrefix() + "Scanning/AssetRadar/Servers.aspx");

                    
            
            #line default
            #line hidden
            
            #line 154 "Scanning/AssetRadar/Default.aspx"
}
else{
    
            
            #line default
            #line hidden
            
            #line 155 "Scanning/AssetRadar/Default.aspx"
Server.Execute(LS.General.PathPrefix() + "Scanning/AssetRadar/SingleServer.aspx?servername=" + ServerName);
     
}
            
            #line default
            #line hidden
            // The dialog is written with display none, so it stays invisible until script
            // elsewhere shows it; its id and the disableconfirmationServers span give that script
            // something to select.
            @__w.Write("\n\n    <div id=\"disableconfirmation\" style=\"display: none;\">\n        <table>\n " +
                    "           <tr>\n                <td valign=\"top\"><img alt=\"\" width=\"32\"" +
                    " height=\"32\" src=\"");
            
            #line 159 "Scanning/AssetRadar/Default.aspx"
                                                                                                     // Prefixing the image path with PathPrefix builds it
                                                                                                     // from the application path rather than from the
                                                                                                     // page's own folder.
                                                                                                     @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/Warning32.png\"/></td>\n                <td>&nbsp;</td>\n            " +
                    "    <td>\n                    Are you sure you want to disable Asset Radar" +
                    "? This will have a negative impact on <span id=\"disableconfirmationServers\">this " +
                    "server&lsquo;s</span> scanning accuracy. An important discovery mechanic, ");
            
            #line 163 "Scanning/AssetRadar/Default.aspx"
                                                                                                   // The label is a fixed string, but it still goes
                                                                                                   // through HtmlEncode before being written into the
                                                                                                   // markup.
                                                                                                   @__w.Write(System.Web.HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            
            #line default
            #line hidden
            @__w.Write(", relies on Asset Radar and will be unavailable.\n                    <a href=\"htt" +
                    "ps://www.vendor.example/knowledgebase/credential-free-device-recognition/\" targe" +
                    "t=\"_blank\">More info</a>\n                </td>\n            </tr>\n        </t" +
                    "able>\n    </div>\n");
            
            #line 169 "Scanning/AssetRadar/Default.aspx"
 
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.scanning_assetradar_default_aspx @__ctrl) {
            #line 1 "Scanning/AssetRadar/Default.aspx"
            
    // The parser accessor is used at the end to append the literal newline controls to the page.
    global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

            #line default
            #line hidden
            
            #line 1 "Scanning/AssetRadar/Default.aspx"
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 1 "Scanning/AssetRadar/Default.aspx"
            // FrameworkInitialize sets the master page before the page lifecycle starts, which is
            // the only time it can still take effect.
            @__ctrl.MasterPageFile = "~/Scanning/Scanning.master";
            
            #line default
            #line hidden
            
            #line 1 "Scanning/AssetRadar/Default.aspx"
            @__ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line hidden
            
            #line 1 "Scanning/AssetRadar/Default.aspx"
            // With view state off, the rendered page carries no saved control state. With event
            // validation off, posted events are not checked against the rendered controls.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "Scanning/AssetRadar/Default.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            // Runs the culture setup before the content templates are registered.
            this.InitializeCulture();
            
            #line 117 "Scanning/AssetRadar/Default.aspx"
            // The keys MainContent and HeadContent must match content placeholder IDs in the
            // master page chain. The builders run only when the master instantiates those
            // templates.
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            
            #line default
            #line hidden
            // Whitespace between the content blocks is kept as literal controls, which the parser
            // accessor adds as the page's only direct children.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            
            #line 7 "Scanning/AssetRadar/Default.aspx"
            this.AddContentTemplate("HeadContent", new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Order matters: the base setup runs first, then the control tree is built, then the
            // static dependency list is attached, which relies on the constructor having already
            // filled it.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.scanning_assetradar_default_aspx.@__fileDependencies);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same fixed value for every instance.
            return -1324746904;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Hands the request to the base page pipeline, which calls FrameworkInitialize, runs
            // the page lifecycle and renders the master with these templates.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
