using System.Web.UI;

namespace ASP
{
    /// <summary>~/deployment/Deployment.master, inside ~/main.master: the deployment pages' left navigation beside their
    /// content, with the placeholders HeadContent and MainContent. PackageShares.aspx marks its link (#sharesLink)
    /// active.</summary>
    public class deployment_deployment_master : global::deployment_Deployment
    {
        public deployment_deployment_master()
        {
            AppRelativeVirtualPath = "~/deployment/Deployment.master";
            ContentPlaceHolders.Add("headcontent");
            ContentPlaceHolders.Add("maincontent");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            string prefix = LS.General.PathPrefix();
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "HeadContent", "MainContent", "content", () =>
                "<a href=\"" + prefix + "deployment/DeploymentSchedules.aspx\">Schedules</a>\n" +
                "<a id=\"sharesLink\" href=\"" + prefix + "deployment/PackageShares.aspx\">Security options</a>");
        }
    }
}
