using System.Web.UI;

namespace ASP
{
    /// <summary>~/asset.master, inside ~/main.master: the frame of the pages about one asset, with the placeholders
    /// assethead (in the head, after the master's stylesheet) and assetdetail.</summary>
    public class asset_master : global::assetmaster
    {
        public asset_master()
        {
            AppRelativeVirtualPath = "~/asset.master";
            ContentPlaceHolders.Add("assethead");
            ContentPlaceHolders.Add("assetdetail");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            MasterPageFile = "~/main.master";
            AddContentTemplate("HeadContent", new CompiledTemplateBuilder(c =>
            {
                c.Controls.Add(new LiteralControl("<link href=\"" + LS.General.PathPrefix() + "css/asset.master.css.aspx?" +
                    System.Web.HttpUtility.UrlEncode(LS.General.GetWebversion(false)) + "\" rel=\"stylesheet\" type=\"text/css\" />\n"));
                c.Controls.Add(main_master.Placeholder(this, "assethead", ContentTemplates));
            }));
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(c => c.Controls.Add(main_master.Placeholder(this, "assetdetail", ContentTemplates))));
        }
    }
}
