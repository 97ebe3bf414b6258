using System.Linq;
using System.Web;

namespace LS
{
    public static partial class Utils
    {
        /// <summary>The current request's query string, each name and value URL-encoded (name=value&amp;...), ready
        /// to be put into a link.</summary>
        public static string GetEncodedQueryString()
        {
            var query = HttpContext.Current.Request.QueryString;
            return string.Join("&", query.AllKeys.Where(k => k != null)
                .SelectMany(k => (query.GetValues(k) ?? new string[0]).Select(v => HttpUtility.UrlEncode(k) + "=" + HttpUtility.UrlEncode(v))));
        }
    }
}
