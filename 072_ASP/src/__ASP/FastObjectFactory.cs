/*
 * Creates the page with a direct constructor call instead of reflection. The private constructor
 * blocks instances of the factory, and each call to the static method returns a new page.
 */
namespace __ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    internal class FastObjectFactory_app_web_fq3wowf0 {
        
        private FastObjectFactory_app_web_fq3wowf0() {
        }
        
        private static object Create_ASP_configuration_itassetdataplatform_default_aspx() {
            return new ASP.configuration_itassetdataplatform_default_aspx();
        }
    }
}
