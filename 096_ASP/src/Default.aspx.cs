/*
 * Redirects every request to the LinkWithCloudSite configuration page, built from
 * LS.General.PathPrefix(), when rendering begins, so the page itself never renders any markup.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP
{
    public class configuration_itassetdataplatform_default_aspx : System.Web.UI.Page
    {
        public configuration_itassetdataplatform_default_aspx()
        {
            EnableViewState = false;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Overriding Render without calling the base means no markup is written before the
            // redirect ends the response.
            Response.Redirect(LS.General.PathPrefix() + "configuration/LinkWithCloudSite/Default.aspx");
        }
    }
}
