namespace ASP
{
    using System.Web;
    using System.Web.UI;

    /// <summary>~/helpdesk/HelpdeskActions.aspx: the members of the compiled page that the first commit's generated
    /// pieces (044_ASP/src/ASP) do not hold: the call of its control tree and the render method that its tree names.
    /// The code-behind's Render override writes the form that ?action= names from Controls[n].</summary>
    public partial class helpdesk_helpdeskactions_aspx : System.Web.SessionState.IRequiresSessionState
    {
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
            foreach (Control form in parameterContainer.Controls) form.RenderControl(__w);
        }
    }
}
