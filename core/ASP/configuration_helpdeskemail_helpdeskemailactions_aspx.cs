namespace ASP
{
    using System.Web;
    using System.Web.UI;

    /// <summary>~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx: the members of the compiled page that the
    /// first commit's generated pieces (058_ASP/src/ASP) do not hold: its path, the call of its control tree, and the
    /// page's render method, which writes the dialog that ?action= names.</summary>
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx : System.Web.SessionState.IRequiresSessionState
    {
        public configuration_helpdeskemail_helpdeskemailactions_aspx()
        {
            AppRelativeVirtualPath = "~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx";
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            __BuildControlTree(this);
        }

        public override int GetTypeHashCode()
        {
            return 5381;
        }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        private void __Render__control1(HtmlTextWriter __w, Control parameterContainer)
        {
            RenderActionContent(__w, parameterContainer);
        }
    }
}
