/*
 * Sets up the Software master page: the constructor registers its two content placeholders, and
 * FrameworkInitialize nests the page inside the main master with a two-link left menu.
 */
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
            // The names are registered in lower case here, while FrameworkInitialize hands
            // main_master.Nest the cased names HeadContent and MainContent.
            ContentPlaceHolders.Add("headcontent");
            ContentPlaceHolders.Add("maincontent");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Each row of the links array is an element id, an app-relative address and a label;
            // the lambda supplies these menu links to Nest.
            main_master.Nest(this, AddContentTemplate, ContentTemplates, "HeadContent", "MainContent", "contentSite", () =>
                main_master.Links(new[,] { { "licenseSQL", "Software/licenses/licensecalcSQL.aspx", "SQL Server licenses" },
                    { "office365organization", "Software/OrganizationOffice365.aspx", "Microsoft 365" } }));
        }
    }
}
