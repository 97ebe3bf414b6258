/*
 * Stores the weekly update-check setting. OnLoad acts only for action=update from a user with
 * EditServerConfiguration, and it writes true only when value is exactly "true". Any other request
 * writes nothing, and the empty Render leaves the response body empty.
 */
using System;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/configuration/updateConfig.aspx?action=update&amp;value=true|false: the licence page's "Automatically check
/// for updates once a week" box, stored in tsysconfig.Updates.</summary>
public class configuration_updateConfig : NoViewStatePage
{
    public configuration_updateConfig()
    {
        AppRelativeVirtualPath = "~/configuration/updateConfig.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (Request["action"] != "update" || !LS.User.Current().IsInRole(Permission.EditServerConfiguration)) return;
        DB.ExecuteSQL("UPDATE tsysconfig SET Updates = @value WHERE Config = @config",
            DB.NewDBParameter("@value", Request["value"] == "true"), DB.NewDBParameter("@config", "LSW"));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
