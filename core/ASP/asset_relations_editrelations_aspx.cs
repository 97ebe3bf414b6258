namespace ASP
{
    using System.Web;

    /// <summary>~/Asset/Relations/EditRelations.aspx, the page that 018's object factory creates. The first commit has
    /// no markup and no render code for it, so it writes no content: the code-behind loads the relation lists that
    /// the markup would show.</summary>
    public class asset_relations_editrelations_aspx : global::Asset_Relations_EditRelations, System.Web.SessionState.IRequiresSessionState, IHttpHandler
    {
        public asset_relations_editrelations_aspx()
        {
            AppRelativeVirtualPath = "~/Asset/Relations/EditRelations.aspx";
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
