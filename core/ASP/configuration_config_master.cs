/*
 * Places the configuration section in ~/main.master through main_master.Nest, which puts this
 * master's head and body placeholders into the main frame. At render time Nest writes a left
 * navigation beside the content, and the content sits in a div with the id content.
 */
using System.Web.UI;

namespace ASP
{
    /// <summary>~/configuration/Config.master, inside ~/main.master: the configuration pages' left navigation
    /// beside their content, with the placeholders HeadContent and MainContent.</summary>
    public class configuration_config_master : MasterPage
    {
        public configuration_config_master()
        {
            AppRelativeVirtualPath = "~/configuration/Config.master";
            ContentPlaceHolders.Add("headcontent");
            ContentPlaceHolders.Add("maincontent");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Each row is an id, a path under PathPrefix and a text, and the links appear in this
            // order. Links HTML-encodes only the text, so User Access & Roles is written with
            // &amp;, while ids and paths go in as given.
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "HeadContent", "MainContent", "content", () =>
                main_master.Links(new[,] { { "license", "configuration/Default.aspx", "License" }, { "serveroptions", "configuration/ServerOptions/Default.aspx", "Server Options" },
                    { "emailalerts", "configuration/Emailalerts/Default.aspx", "E-mail Alerts" }, { "webaccess", "configuration/WebUsers/Default.aspx", "Website Access" },
                    { "assetgroups", "configuration/Assetgroups/Default.aspx", "Asset Groups" }, { "assetpages", "configuration/AssetPages/Default.aspx", "Asset Pages" },
                    { "autoUpdate", "configuration/AutoUpdate/Default.aspx", "Auto-update" }, { "hdsetup", "configuration/HelpdeskSetup/Default.aspx", "Helpdesk Settings" },
                    { "hdusers", "configuration/HelpdeskUsers/Default.aspx", "User Access & Roles" }, { "hdapi", "configuration/Api/HelpdeskApi.aspx", "Helpdesk API" },
                    { "tickettransfer", "configuration/TicketTransfer/TicketTransfer.aspx", "Import Tickets" }, { "serverlog", "configuration/ServerLog/Default.aspx", "System Log" },
                    { "scripts", "configuration/DatabaseServer/Default.aspx", "Database Tables" } }));
        }
    }
}
