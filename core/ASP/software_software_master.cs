using System.Web.UI;

namespace ASP
{
    /// <summary>~/Software/Software.master, inside ~/main.master: the software pages' left navigation beside their
    /// content (#contentSite), with the placeholders HeadContent and MainContent.</summary>
    public class software_software_master : MasterPage
    {
        public software_software_master()
        {
            AppRelativeVirtualPath = "~/Software/Software.master";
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
                c.Controls.Add(new LiteralControl("<div id=\"navigationLeft\">\n<a id=\"licenseSQL\" href=\"" + LS.General.PathPrefix() +
                    "Software/licenses/licensecalcSQL.aspx\">SQL Server licenses</a>\n</div>\n<div id=\"contentSite\">\n"));
                c.Controls.Add(main_master.Placeholder(this, "MainContent", ContentTemplates));
                c.Controls.Add(new LiteralControl("\n</div>\n"));
            }));
        }
    }
}
