using System.Web;

namespace LS
{
    /// <summary>Helpers that every page of the console uses; areas add their own in General.*.cs.</summary>
    public static partial class General
    {
        /// <summary>The site's virtual root with a trailing slash, put before every link.</summary>
        public static string PathPrefix()
        {
            string root = HttpRuntime.AppDomainAppVirtualPath ?? "/";
            return root.EndsWith("/") ? root : root + "/";
        }

        /// <summary>The console's version, added to script and stylesheet links so that an upgrade reloads them.</summary>
        public static string GetWebversion(bool full)
        {
            var version = typeof(General).Assembly.GetName().Version;
            return full ? version.ToString() : version.ToString(3);
        }

        /// <summary>Ends the request with 403 when the signed-in user may not use the website.</summary>
        public static void CheckWebsiteAccess()
        {
            User.Current().CheckUserWebsiteAccess();
        }

        /// <summary>The browser the request came from, as the configuration pages show it.</summary>
        public static string GetIEBrowserMode()
        {
            var browser = HttpContext.Current.Request.Browser;
            return browser.Browser + " " + browser.Version;
        }
    }
}
