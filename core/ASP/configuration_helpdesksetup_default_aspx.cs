namespace ASP
{
    using System.Web;

    /// <summary>~/configuration/HelpdeskSetup/Default.aspx. The first commit has no markup for it: its base, LS.Page,
    /// has the page's template (LS.Templates.Configuration.ConfigurationHelpdeskSetup) write it.</summary>
    public class configuration_helpdesksetup_default_aspx : global::configuration_HelpdeskSetup_Default, System.Web.SessionState.IRequiresSessionState, IHttpHandler
    {
        public configuration_helpdesksetup_default_aspx()
        {
            AppRelativeVirtualPath = "~/configuration/HelpdeskSetup/Default.aspx";
        }

        public override int GetTypeHashCode()
        {
            return 5381;
        }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
