/*
 * Provides a static factory method that returns a new instance of the redirecting page, while the
 * private constructor keeps other code from creating the holder class.
 */
namespace __ASP {
    /// <summary>
    ///FastObjectFactory_app_web_m2hlylcv 的摘要描述
    ///</summary>
    internal class FastObjectFactory_app_web_m2hlylcv {
        
        private FastObjectFactory_app_web_m2hlylcv() {
        }
        
        private static object Create_ASP_configuration_itassetdataplatform_default_aspx() {
            return new ASP.configuration_itassetdataplatform_default_aspx();
        }
    }
}
