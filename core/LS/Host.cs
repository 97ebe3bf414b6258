using System.Web;

namespace LS
{
    /// <summary>What a template (LS.Templates.BaseTemplate) is given of the request it writes for.</summary>
    public class Host
    {
        public readonly HttpContext Context;

        public Host(HttpContext context)
        {
            Context = context;
        }
    }
}
