namespace ASP
{
    using System.Web;
    using System.Web.Compilation;

    /// <summary>~/Scanning/report.aspx, the page that the object factories of parts 070 and 106 make. It shows the
    /// report as ~/Report/report.aspx does: that page, the report's view, serves the request.</summary>
    public class scanning_report_aspx : global::reporttest, System.Web.SessionState.IRequiresSessionState, IHttpHandler
    {
        public scanning_report_aspx()
        {
            AppRelativeVirtualPath = "~/Scanning/report.aspx";
        }

        public override int GetTypeHashCode()
        {
            return 5381;
        }

        public override void ProcessRequest(HttpContext context)
        {
            ((IHttpHandler)BuildManager.CreateInstanceFromVirtualPath("~/Report/report.aspx", typeof(System.Web.UI.Page))).ProcessRequest(context);
        }
    }
}
