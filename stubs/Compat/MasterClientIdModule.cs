// Compatibility file: ASP.NET 4's predictable client ids leave a master page's automatic id out (a control in a
// content placeholder is MainContent_X, under a nested master MainContent_MainContent_X), and the first commit's
// scripts and stylesheets look controls up by those ids; Mono's stop only at the page (ctl00_MainContent_X). Before
// the page loads, and again before it renders (for controls added since), the controls named directly by a master
// are given their own id as client id, and the controls named by those go on predictably from there. Names
// (UniqueID, ctl00$...) and so postbacks stay as they are.
using System;
using System.Web;
using System.Web.UI;

public class MasterClientIdModule : IHttpModule
{
    public void Init(HttpApplication application)
    {
        application.PreRequestHandlerExecute += (sender, e) =>
        {
            var page = ((HttpApplication)sender).Context.CurrentHandler as Page;
            if (page == null) return;
            EventHandler apply = (s, a) => { if (page.Master != null) Apply(page.Master, page.Master); };
            page.InitComplete += apply;
            page.PreRenderComplete += apply;
        };
    }

    /// <summary>Sets the client id mode of the controls that container names, where they inherit it: static under a
    /// master (whose own controls and nested master are gone through the same way), else predictable, going on into
    /// the naming containers that a master names.</summary>
    private static void Apply(Control container, Control parent)
    {
        if (!parent.HasControls()) return;
        foreach (Control control in parent.Controls)
        {
            if (control.ClientIDMode == ClientIDMode.Inherit)
                control.ClientIDMode = container is MasterPage ? ClientIDMode.Static : ClientIDMode.Predictable;
            if (!(control is INamingContainer))
                Apply(container, control);
            else if (container is MasterPage)
                Apply(control, control);
        }
    }

    public void Dispose()
    {
    }
}
