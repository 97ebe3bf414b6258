using System.Web.UI;

namespace ASP
{
    /// <summary>~/Knowledgebase/KnowledgebaseOptions/KnowledgebaseOptions.master, inside ~/main.master: the knowledge-base
    /// options pages' left navigation (the page marks its own link active) beside their content, with the placeholders
    /// helpdeskhead and helpdeskcontent.</summary>
    public class knowledgebase_knowledgebaseoptions_knowledgebaseoptions_master : MasterPage
    {
        public knowledgebase_knowledgebaseoptions_knowledgebaseoptions_master()
        {
            AppRelativeVirtualPath = "~/Knowledgebase/KnowledgebaseOptions/KnowledgebaseOptions.master";
            ContentPlaceHolders.Add("helpdeskhead");
            ContentPlaceHolders.Add("helpdeskcontent");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            MasterPageFile = "~/main.master";
            AddContentTemplate("HeadContent", new CompiledTemplateBuilder(c => c.Controls.Add(main_master.Placeholder(this, "helpdeskhead", ContentTemplates))));
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(c =>
            {
                c.Controls.Add(new LiteralControl("<div id=\"navigationLeft\">\n<a id=\"kbimport\" href=\"" + LS.General.PathPrefix() +
                    "Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx\">Import Articles</a>\n</div>\n<div id=\"content\">\n"));
                c.Controls.Add(main_master.Placeholder(this, "helpdeskcontent", ContentTemplates));
                c.Controls.Add(new LiteralControl("\n</div>\n"));
            }));
        }
    }
}
