/*
 * Holds a private factory method that creates the redirect page above with a direct constructor
 * call; the private constructor blocks outside instantiation.
 */
using System.Web;
using System.Web.Caching;
using System.Web.Compilation;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.UI.WebControls.WebParts;

namespace __ASP {
    internal class FastObjectFactory_app_web_1fn4kfyk {
        private FastObjectFactory_app_web_1fn4kfyk() { }
        private static object Create_ASP_configuration_itassetdataplatform_default_aspx() {
            return new ASP.configuration_itassetdataplatform_default_aspx();
        }
    }
}
