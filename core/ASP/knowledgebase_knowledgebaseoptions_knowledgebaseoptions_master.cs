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
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "helpdeskhead", "helpdeskcontent", "content", () =>
                "<a id=\"kbimport\" href=\"" + LS.General.PathPrefix() + "Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx\">Import Articles</a>");
        }
    }
}
