/*
 * Builds the website-cache configuration screen inside the Config master page: a tab strip of
 * cache types, an ID search box, a refresh button and a container that shows one cache page at a
 * time. On the first render the server fills the container by executing CredentialMapping.aspx,
 * which matches the tab marked as selected. After that, the emitted script changes the content in
 * the browser. Clicking a tab or pressing Enter in the ID box calls goToCachePage, which loads the
 * selected tab's link into #cacheContainer, adding ?id= when an id is given. Refresh posts the
 * selected tab's element id to CacheActions.aspx and then reloads the view.
 */
namespace ASP {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using LS;
    using LS.CustomControls;
    using LS.Models.InfoBlocks;
    
    
    /// <summary>
    /// Derives from configuration_Cache_Default instead of Page directly.
    /// </summary>
    public class configuration_cache_default_aspx : configuration_Cache_Default, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;

        private static object @__fileDependencies;

        /// <summary>
        /// The dependency list covers this page, both master pages with their code files, and this
        /// page's code file, so a change to any of them invalidates the compiled page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_cache_default_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/Cache/Default.aspx";
            if ((global::ASP.configuration_cache_default_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[6];
                dependencies[0] = "~/configuration/Cache/Default.aspx";
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/Cache/Default.aspx.cs";
                global::ASP.configuration_cache_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_cache_default_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Only registers the head render method; the content is written at render time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        /// Writes the page title, a style rule that top-aligns cells of cache tables, and the
        /// client script that drives tabs, search and refresh.
        /// </summary>
        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    <title>Website cache | Configuration</title>\n    <style type=\"text/css\">\n   " +
                    "     #cacheContainer .configtable td {\n            vertical-align: top;\n        }\n" +
                    "    </style>\n    <script type=\"text/javascript\">\n        var goingToCachePage = f" +
                    "alse;\n\n        $(document).ready(function () {\n            $(\"#navigationLeft a" +
                    "#websiteCache\").addClass(\"active\");\n        });\n\n        $(document).on(\'click\'," +
                    " \'#cacheTabs .selectedtab\', function (e) {\n            e.preventDefault();\n       " +
                    " });\n\n        $(document).on(\'click\', \'#cacheTabs .unselectedtab\', function (e) " +
                    "{\n            e.preventDefault();\n            if (goingToCachePage) return false;\n" +
                    "\n            var selectedTab = $(\'#cacheTabs > div.selectedtab\');\n\n            ");

                // DarkMode is decided on the server, so only one of two tab-swapping scripts
                // reaches the browser. The light version rewrites the left, middle and right tab
                // images, giving the newly selected tab the ...w.png variants. The dark version
                // moves the active-dark-tab class instead.
                if (!LS.User.Current().DarkMode)
                {
                
            @__w.Write("\n                selectedTab.find(\'div:first-child img\').attr(\'src\', \'");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/tabl.png\');\n                selectedTab.find(\'div:nth-child(2)\').css({");

                    @__w.Write(" 'background-image': 'url(");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/tabback.png)' });\n                selectedTab.find(\'div:nth-child(3) img\').attr(" +
                        "\'src\', \'");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/tabr.png\');\n\n                $(this).find(\'div:first-child img\').attr(\'sr" +
                        "c\', \'");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/tablw.png\');\n                $(this).find(\'div:nth-child(2)\').css({ \'back" +
                        "ground-image\': \'url(");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/tabbackw.png)\' });\n                $(this).find(\'div:nth-child(3) img\').attr(" +
                        "\'src\', \'");

                    @__w.Write(General.PathPrefix());
            
            @__w.Write("images/tabrw.png\');\n            ");

                }
                else
                {
                
            @__w.Write("\n                selectedTab.find(\'> div\').removeClass(\'active-dark-tab\');\n  " +
                        "              $(this).find(\'> div\').addClass(\'active-dark-tab\');\n            ");

                }
                
            // goToCachePage sets goingToCachePage, clears the container, shows the loading icon
            // and disables the ID box, and the load callback undoes all of these. The tab click
            // handler returns early while the flag is set, so a second tab click during a load is
            // ignored.
            @__w.Write("\n\n            selectedTab.attr(\'class\', \'unselectedtab\');\n            $(this)" +
                    ".attr(\'class\', \'selectedtab\');\n\n            goToCachePage();\n        });\n\n      " +
                    "  $(document).on(\'keydown\', \'#cacheId\', function (e) {\n            if (e.which =" +
                    "== 13) {\n                e.preventDefault();\n                e.stopPropagation();\n" +
                    "                var id = $(\'#cacheId\').val();\n                goToCachePage(id);\n" +
                    "                return false;\n            }\n        });\n\n        function goToCac" +
                    "hePage(id) {\n            goingToCachePage = true;\n            $(\'#cacheContainer\').h" +
                    "tml(\'\');\n            $(\'#cacheLoading\').show();\n            $(\'#cacheId\').attr(\'disa" +
                    "bled\', \'disabled\');\n            $(\'#cacheContainer\').load(\'");

                @__w.Write(General.PathPrefix());
            
            // Example: if the selected tab's anchor href is KBArticle.aspx and 7 is typed, the
            // load targets PathPrefix + "Configuration/Cache/KBArticle.aspx?id=7". With no id, or
            // an id of 0, the query string is left off and the target page lists entries. Called
            // without an argument, the callback also empties the ID box and hides the clear icon;
            // otherwise it shows the icon.
            @__w.Write("\' + \'Configuration/Cache/\' + $(\'#cacheTabs .selectedtab a\').attr(\'href\') + (id === und" +
                    "efined || id == 0 ? \'\' : (\'?id=\' + id)), function () {\n                $(\'#cacheLoa" +
                    "ding\').hide();\n                if (id === undefined) {\n                    $(\'#ca" +
                    "cheId\').val(\'\');\n                    $(\'#clearCacheId\').hide();\n                }\n    " +
                    "            else $(\'#clearCacheId\').show();\n                $(\'#cacheId\').removeAttr" +
                    "(\'disabled\');\n                goingToCachePage = false;\n            });\n        }\n" +
                    "\n        $(document).on(\'click\', \'#clearCacheId\', function () {\n            $(\'#cach" +
                    "eId\').val(\'\');\n            goToCachePage();\n        });\n\n        $(document).on" +
                    "(\'click\', \'#refreshCache\', function (e) {\n            e.preventDefault();\n          " +
                    "  CustomConfirmdialog(\'Are you sure you want to refresh the \' + $(\'#cacheTabs .selecte" +
                    "dtab a\').text().trim().toLowerCase() + \' cache?\', function (data) {\n                i" +
                    "f (data) {\n                    $.post(\'");

                @__w.Write(General.PathPrefix());
            
            // After the user confirms, the script posts type set to the selected tab element's id.
            // On success it reloads the view without an id; on failure it shows the response text
            // in an error alert. Declining the dialog sends nothing.
            @__w.Write("Configuration/Cache/CacheActions.aspx?action=refreshcache\', { type : $(\'#cacheTabs .sel" +
                    "ectedtab\').attr(\'id\') }, function () {\n                        goToCachePage();\n  " +
                    "                  }).fail(function (xhr, status, error) {\n                        Cu" +
                    "stomAlert(xhr.responseText, \"error\", \"error\");\n                    });\n            " +
                    "    }\n                else return false;\n            });\n        });\n    </script>" +
                    "\n");

        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        
        /// <summary>
        /// Writes the main body; tabs, search box, buttons and the container are laid out in markup
        /// order.
        /// </summary>
        private void @__RenderContent2(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    <div class=\"scanningblock\" style=\"width:100%;\">\n        ");

            // HtmlTextWriter.Write(object) writes the object's ToString() result, so each of these
            // controls supplies its own markup and is not part of the page's control tree.
            @__w.Write(new LsConfigBarControl()
            {
                Title = "Website cache",
                Top = true
            }
);

            @__w.Write("\n        ");

            // Server.Execute runs InfoBlock.aspx and writes its output into this response at this
            // point; the static value selects the website-cache info block.
            Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + 0.ToString() +
                              "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.WebsiteCache.InfoBlockId.ToString());
            
            @__w.Write("\n        <div style=\"margin-top: 0px; width:100%\">\n            <div class=\"menub" +
                    "ar\">\n                <div id=\"menuheader\">\n                    <div>\n               " +
                    "         ");

            // Names, Ids, Icons and Links each hold 18 entries in the same tab order. Selected
            // matches the first name, whose link is the page executed into the container below.
            @__w.Write(new LsTabsControl()
            {
                ID = "cacheTabs",
                Selected = "Credential mappings",
                CustomStyle = "float: left;",
                Names = new List<string>() { "Credential mappings", "Agents", "Clients", "Custom fields", "Events", "Event types", "Helpdesk reports", "KB articles", "KB categories", "News", "Priorities", "Shortcuts", "Sources", "Ticket states", "Teams", "Ticket types", "Email templates", "Auto-closing rules" },
                Ids = new List<string>() { "CredentialMappings", "Agents", "Clients", "CustomFields", "Events", "EventTypes", "HDReports", "KBArticles", "KBCategories", "News", "Priorities", "Shortcuts", "Sources", "States", "Teams", "TicketTypes", "EmailTemplates", "AutoClosingRules" },
                Icons = new List<string>() { "key.png", "agent.png", "user.png", "customfields.png", "cal.png", "cal.png", "report.png", "file.gif", "cards.png", "bank.png", "Performanceinfo.png", "keyboard.png", "multigear.png", "bar.png", "group.png", "mapping.png", "document-template.png", "tick.png" },
                Links = new List<string>() { "CredentialMapping.aspx", "Agent.aspx", "Client.aspx", "CustomField.aspx", "Event.aspx", "EventType.aspx", "HDReport.aspx", "KBArticle.aspx", "KBCategory.aspx", "News.aspx", "Priority.aspx", "Shortcut.aspx", "Source.aspx", "State.aspx", "Team.aspx", "TicketType.aspx", "EmailTemplate.aspx", "AutoClosingRule.aspx" }
            }
);

            @__w.Write("\n                    </div>\n                    <div class=\"clearall\">\n         " +
                    "           </div>\n                </div>\n            </div>\n        </div>\n    </" +
                    "div>\n    <br class=\"clear\"/>\n    <br/>\n    \n    <table>\n        <tbody>\n     " +
                    "       <tr>\n                <td>\n                    <label for=\"cacheId\" style=" +
                    "\"font-size: 14px;\">Search by ID:</label>\n                </td>\n                <t" +
                    "d>\n                    <input id=\"cacheId\" class=\"stylish\"/>\n                </td" +
                    ">\n                <td>\n                    ");

            // The clear icon starts hidden; the script shows it after an id search and hides it
            // after a load without an id.
            @__w.Write(new LsIconControl()
            {
                ID = "clearCacheId",
                Image = "red_cross.png",
                CustomStyle = "cursor: pointer; display: none;"
            }
);

            @__w.Write("\n                </td>\n            </tr>\n        </tbody>\n    </table>\n    <br clas" +
                    "s=\"clear\"/>\n\n    ");

            @__w.Write(new LsButtonControl()
            {
                ID = "refreshCache",
                Icon = new LsIconControl() { Image = "refresh.png" },
                Text = "Refresh cache",
            }
);

            @__w.Write("\n    <br class=\"clear\"/>\n    <br />\n\n    ");

            // The loading icon starts hidden, and goToCachePage shows and hides it around each
            // load.
            @__w.Write(new LsIconControl()
            {
                ID = "cacheLoading",
                Image = "loading.gif",
                CustomClass = "loadingGif",
                CustomStyle = "display: none;"
            }
);

            @__w.Write("\n    <div id=\"cacheContainer\">");

            // Fills the container on the server, so the default tab's content is present without a
            // browser request; later content comes from the script's load calls.
            Server.Execute(General.PathPrefix() + "Configuration/Cache/CredentialMapping.aspx");
            @__w.Write("</div>\n");

        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.configuration_cache_default_aspx @__ctrl) {
            @__ctrl.Title = "";
            // Sets the master page and binds the HeadContent and MainContent placeholders to the
            // two build methods.
            @__ctrl.MasterPageFile = "~/configuration/Config.master";
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            @__ctrl.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n"));
            @__ctrl.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_cache_default_aspx.@__fileDependencies);
            // Request validation is enabled last, after the tree and dependencies are set up.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -618951963;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
