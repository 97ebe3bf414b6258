using System;
using System.Web.UI;
using LS;
using LS.Enums;

/// <summary>~/configuration/DatabaseOptions/Options.aspx, the database information page's option (part 074):
/// action=shrinkLog with shrink=true|false sets or clears the "[ShrinkLog]" marker in the first site's options
/// (tbl_Sites.options), which the page reads for its checkbox; a site row is made when there is none. Changing it
/// needs ConfigDatabaseServer. The page ignores the answer.</summary>
public class configuration_DatabaseOptions_Options : NoViewStatePage
{
    const string ShrinkLogMarker = "[ShrinkLog]";

    public configuration_DatabaseOptions_Options()
    {
        AppRelativeVirtualPath = "~/configuration/DatabaseOptions/Options.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (Request["action"] != "shrinkLog" || Request.HttpMethod != "POST") return;
        LS.User.Current().CheckRoleRedirect(Permission.ConfigDatabaseServer);
        string options = DB.GetFirstFieldValueString("SELECT options FROM tbl_Sites");
        string changed = options.Replace(ShrinkLogMarker, "") + (Request["shrink"] == "true" ? ShrinkLogMarker : "");
        if (DB.GetFirstDataRow("SELECT options FROM tbl_Sites") == null)
            DB.ExecuteSQL("INSERT INTO tbl_Sites (options) VALUES (@options)", DB.NewDBParameter("@options", changed));
        else
            DB.ExecuteSQL("UPDATE tbl_Sites SET options = @options WHERE COALESCE(options, '') = @old",
                DB.NewDBParameter("@options", changed), DB.NewDBParameter("@old", options));
    }

    protected override void Render(HtmlTextWriter writer)
    {
    }
}
