/*
 * Holds one private static method that builds a new scanning report page and returns it typed only
 * as object.
 */
namespace __ASP {

    using System;

    /// <summary>
    /// FastObjectFactory class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    internal class FastObjectFactory_app_web_vxwiu45u {
        
        /// <summary>
        /// The private constructor means no instance can be created outside this class.
        /// </summary>
        private FastObjectFactory_app_web_vxwiu45u() {
        }
        
        private static System.Object Create_ASP_scanning_report_aspx() {
            return new ASP.scanning_report_aspx();
        }
    }
}
