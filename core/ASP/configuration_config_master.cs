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
            MasterPageFile = "~/main.master";
            AddContentTemplate("HeadContent", new CompiledTemplateBuilder(c => c.Controls.Add(main_master.Placeholder(this, "HeadContent", ContentTemplates))));
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(c =>
            {
                c.Controls.Add(new LiteralControl("<div id=\"navigationLeft\">\n<a id=\"license\" href=\"" + LS.General.PathPrefix() +
                    "configuration/Default.aspx\">License</a>\n</div>\n<div id=\"content\">\n"));
                c.Controls.Add(main_master.Placeholder(this, "MainContent", ContentTemplates));
                c.Controls.Add(new LiteralControl("\n</div>\n"));
            }));
        }
    }
}
