using System.Web.UI;

namespace ASP
{
    /// <summary>~/Assets/Echo/Echo.master, inside ~/main.master: the agent assets page's left navigation (the link
    /// #echoassets, which the page marks active) beside its content (#contentSite), with the placeholders HeadContent
    /// and MainContent.</summary>
    public class assets_echo_echo_master : MasterPage
    {
        public assets_echo_echo_master()
        {
            AppRelativeVirtualPath = "~/Assets/Echo/Echo.master";
            ContentPlaceHolders.Add("headcontent");
            ContentPlaceHolders.Add("maincontent");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "HeadContent", "MainContent", "contentSite", () =>
                "<a id=\"echoassets\" href=\"" + LS.General.PathPrefix() + "Assets/Echo/EchoAssets.aspx\">Agent assets</a>");
        }
    }
}
