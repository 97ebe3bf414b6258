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
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "HeadContent", "MainContent", "content", () =>
                "<a id=\"license\" href=\"" + LS.General.PathPrefix() + "configuration/Default.aspx\">License</a>");
        }
    }
}
