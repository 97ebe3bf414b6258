/*
 * Holds a static method that builds a new edit-relations page object, and a private constructor
 * that stops instances being created.
 */
namespace __ASP {
    internal class FastObjectFactory_app_web_cff1fcxh {
        
        private FastObjectFactory_app_web_cff1fcxh() {
        }
        
        private static object Create_ASP_asset_relations_editrelations_aspx() {
            return new ASP.asset_relations_editrelations_aspx();
        }
    }
}
