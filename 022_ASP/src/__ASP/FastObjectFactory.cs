/*
 * Creates the two ticket-transfer page handlers. Each method returns the instance from
 * HttpRuntime.WebObjectActivator when one is registered, and otherwise calls the page's
 * parameterless constructor.
 */
using System;
using System.Web;
using System.Web.UI;
using ASP;

namespace __ASP;

/// <summary>
/// The private constructor keeps this static-only holder from being instantiated.
/// </summary>
internal class FastObjectFactory_app_web_e3f4a3vi
{
    private FastObjectFactory_app_web_e3f4a3vi()
    {
    }

    private static object Create_ASP_configuration_tickettransfer_tickettransferactions_aspx()
    {
        IServiceProvider webObjectActivator = HttpRuntime.WebObjectActivator;
        if (webObjectActivator != null)
        {
            // When an activator is set, its result is returned as is, without falling back to the
            // constructor.
            return webObjectActivator.GetService(typeof(configuration_tickettransfer_tickettransferactions_aspx));
        }
        return new configuration_tickettransfer_tickettransferactions_aspx();
    }

    private static object Create_ASP_configuration_tickettransfer_tickettransfer_aspx()
    {
        IServiceProvider webObjectActivator = HttpRuntime.WebObjectActivator;
        if (webObjectActivator != null)
        {
            return webObjectActivator.GetService(typeof(configuration_tickettransfer_tickettransfer_aspx));
        }
        return new configuration_tickettransfer_tickettransfer_aspx();
    }
}
