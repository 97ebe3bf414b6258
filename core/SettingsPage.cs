using System;

/// <summary>The base of the scanning settings forms (part 099's AWS scan-target form): the page's load runs the form's
/// PageLoad. IsFreeTool: whether the console runs as the free tool, whose stored credentials are its own; this console
/// is not.</summary>
public abstract class SettingsPage : System.Web.UI.Page
{
    protected bool IsFreeTool => false;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageLoad();
    }

    protected abstract void PageLoad();
}
