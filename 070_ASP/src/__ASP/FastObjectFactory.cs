/*
 * Returns a brand-new scanning_report_aspx page object on each call of its private static method,
 * while the private constructor keeps the holder class from ever being instantiated.
 */
using System.Web.Compilation;
using System.Web.Management;
using System.Web.Util;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;

namespace __ASP
{
    internal class FastObjectFactory_app_web_ycbzqhuk
    {
        private FastObjectFactory_app_web_ycbzqhuk() { }

        private static object Create_ASP_scanning_report_aspx()
        {
            // Nothing is cached, so every caller gets a separate page object.
            return new ASP.scanning_report_aspx();
        }
    }
}
