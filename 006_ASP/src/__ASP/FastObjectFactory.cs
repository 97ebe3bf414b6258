/*
 * Creates instances of the stylesheet page classes, with one static method per class. Each method
 * asks HttpRuntime.WebObjectActivator for the type when an activator is registered. Otherwise it
 * calls the class's parameterless constructor. The methods return object, so a caller must cast
 * the result to the page type it needs.
 */
namespace __ASP {
    
    
    /// <summary>
    /// Holds static methods only; the private constructor below keeps the class from being
    /// instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_ozmkkug4 {
        
        private FastObjectFactory_app_web_ozmkkug4() {
        }

        private static object Create_ASP_css_main_master_css_aspx() {
            // When an activator is set, it takes over creation entirely. Whatever GetService
            // returns, null included, goes back to the caller without falling back to the
            // constructor.
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_main_master_css_aspx));
            }
            // Without an activator, the page is built directly, which runs its constructor and the
            // once-per-class dependency setup.
            return new ASP.css_main_master_css_aspx();
        }
        
        /// <summary>
        /// Each method below repeats the same pattern; only the type passed to GetService and
        /// constructed changes.
        /// </summary>
        private static object Create_ASP_css_newticket_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_newticket_css_aspx));
            }
            return new ASP.css_newticket_css_aspx();
        }
        
        private static object Create_ASP_css_helpdesk_master_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_helpdesk_master_css_aspx));
            }
            return new ASP.css_helpdesk_master_css_aspx();
        }
        
        private static object Create_ASP_css_firstrun_admincredentials_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_firstrun_admincredentials_css_aspx));
            }
            return new ASP.css_firstrun_admincredentials_css_aspx();
        }
        
        /// <summary>
        /// Creates the knowledge-base stylesheet page defined in the ASP namespace. Its constructor
        /// sets the virtual path and, on the first call for the class, the shared dependency list.
        /// </summary>
        private static object Create_ASP_css_knowledgebase_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_knowledgebase_css_aspx));
            }
            return new ASP.css_knowledgebase_css_aspx();
        }
        
        private static object Create_ASP_css_navbar_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_navbar_css_aspx));
            }
            return new ASP.css_navbar_css_aspx();
        }
        
        /// <summary>
        /// Creates the top-bar stylesheet page the same way. A direct construction runs that
        /// class's own once-per-class dependency setup.
        /// </summary>
        private static object Create_ASP_css_topbar_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_topbar_css_aspx));
            }
            return new ASP.css_topbar_css_aspx();
        }
        
        private static object Create_ASP_css_navigation_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_navigation_css_aspx));
            }
            return new ASP.css_navigation_css_aspx();
        }
        
        private static object Create_ASP_css_websiteaccessgroups_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_websiteaccessgroups_css_aspx));
            }
            return new ASP.css_websiteaccessgroups_css_aspx();
        }
        
        private static object Create_ASP_css_report_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_report_css_aspx));
            }
            return new ASP.css_report_css_aspx();
        }
        
        private static object Create_ASP_css_asset_master_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_asset_master_css_aspx));
            }
            return new ASP.css_asset_master_css_aspx();
        }
        
        private static object Create_ASP_css_design_tokens_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_design_tokens_css_aspx));
            }
            return new ASP.css_design_tokens_css_aspx();
        }
        
        private static object Create_ASP_css_ticket_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_ticket_css_aspx));
            }
            return new ASP.css_ticket_css_aspx();
        }
        
        /// <summary>
        /// The type name has no segment between css_ and _aspx, unlike its neighbors, but creation
        /// works the same way.
        /// </summary>
        private static object Create_ASP_css_style_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_style_aspx));
            }
            return new ASP.css_style_aspx();
        }

        private static object Create_ASP_css_client_master_css_aspx() {
            System.IServiceProvider activator = System.Web.HttpRuntime.WebObjectActivator;
            if ((activator != null)) {
                return activator.GetService(typeof(ASP.css_client_master_css_aspx));
            }
            return new ASP.css_client_master_css_aspx();
        }
    }
}
