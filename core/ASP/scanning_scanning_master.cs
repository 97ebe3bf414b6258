using System.Web.UI;

namespace ASP
{
    /// <summary>~/Scanning/Scanning.master, inside ~/main.master: the scanning pages' left navigation beside their
    /// content, with the placeholders HeadContent and MainContent. The Asset Radar link is marked active when the
    /// code-behind finds one of the Asset Radar log views (IsAssetRadar, set in Page_Load, so read at render time).</summary>
    public class scanning_scanning_master : global::Scanning_Scanning
    {
        public scanning_scanning_master()
        {
            AppRelativeVirtualPath = "~/Scanning/Scanning.master";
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
                var navigation = new Control();
                navigation.SetRenderMethodDelegate((w, _) =>
                {
                    string prefix = LS.General.PathPrefix();
                    w.Write("<div id=\"navigationLeft\">\n<a id=\"scanqueue\" href=\"" + prefix + "Scanning/ScanningQueue/Default.aspx\">Scanning Queue</a>\n" +
                        "<a id=\"assetradar\"" + (IsAssetRadar ? " class=\"active\"" : "") + " href=\"" + prefix +
                        "Scanning/AssetRadar/Default.aspx\">Asset Radar</a>\n</div>\n");
                });
                c.Controls.Add(navigation);
                c.Controls.Add(new LiteralControl("<div id=\"content\">\n"));
                c.Controls.Add(main_master.Placeholder(this, "MainContent", ContentTemplates));
                c.Controls.Add(new LiteralControl("\n</div>\n"));
            }));
        }
    }
}
