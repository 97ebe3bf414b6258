using System.Data;

/// <summary>Members that the handler's markup (~/configuration/HelpdeskUsers/HelpdeskUsersActions.aspx) and code read
/// and its code-behind lacks: the Active Directory users to pick from (data) and their domains (userdoms) for the
/// select-users form, the licence, and FixSelection, the form field name of a user.</summary>
public partial class configuration_HelpdeskUsers_HelpdeskUsersActions
{
    protected DataTable data;
    protected DataTable userdoms;
    protected LS.License license;

    protected override void OnLoad(System.EventArgs e)
    {
        license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
        string domain = Request["domain"];
        data = LS.DB.ExecuteDataset(string.IsNullOrEmpty(domain)
            ? "SELECT Username, Userdomain, Displayname FROM tblADusers ORDER BY Displayname"
            : "SELECT Username, Userdomain, Displayname FROM tblADusers WHERE Userdomain = @p1 ORDER BY Displayname",
            LS.DB.NewDBParameter("@p1", domain));
        userdoms = LS.DB.ExecuteDataset("SELECT DISTINCT Userdomain FROM tblADusers ORDER BY Userdomain");
        base.OnLoad(e);
    }

    /// <summary>A value as a form field name: the characters that a field name cannot hold become "_".</summary>
    protected string FixSelection(string value)
    {
        return System.Text.RegularExpressions.Regex.Replace(value ?? "", "[^A-Za-z0-9_]", "_");
    }
}
