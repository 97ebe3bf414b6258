using System;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/deployment/DeploymentActions.aspx?action=changeRunMode: the package shares page's default run mode
/// (1 system account, 2 scanning credentials, 3 the user logged on), stored in tsysconfig.DeploymentRunMode.</summary>
public class deployment_DeploymentActions : NoViewStatePage
{
    public deployment_DeploymentActions()
    {
        AppRelativeVirtualPath = "~/deployment/DeploymentActions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        int runMode;
        if (Request["action"] != "changeRunMode" || !int.TryParse(Request.Form["runMode"], out runMode) || runMode < 1 || runMode > 3) return;
        if (!LS.User.Current().IsInRole(Permission.EditDeploymentSecurity)) return;
        DB.ExecuteSQL("UPDATE tsysconfig SET DeploymentRunMode = @runMode WHERE Config = 'LSW'", DB.NewDBParameter("@runMode", runMode));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
