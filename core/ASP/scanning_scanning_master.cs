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
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "HeadContent", "MainContent", "content", () =>
                "<a id=\"scanqueue\" href=\"" + LS.General.PathPrefix() + "Scanning/ScanningQueue/Default.aspx\">Scanning Queue</a>\n" +
                "<a id=\"assetradar\"" + (IsAssetRadar ? " class=\"active\"" : "") + " href=\"" + LS.General.PathPrefix() +
                "Scanning/AssetRadar/Default.aspx\">Asset Radar</a>\n<a id=\"CustomOidScanning\" href=\"" + LS.General.PathPrefix() +
                "Scanning/CustomOidScanning/Default.aspx\">Custom OID Scanning</a>\n<a id=\"MibBrowser\" href=\"" + LS.General.PathPrefix() +
                "Scanning/CustomOidScanning/MibBrowser.aspx\">MIB Importer</a>");
        }
    }
}
