/*
 * Loads the requested user's Office 365 data once the caller may view assets and the cached
 * license grants feature access, then flattens its password profile JSON into one key:value pair
 * per line.
 */
using LS;
using LS.Controllers;
using LS.Controllers.Office365;
using LS.Models.Office365;

public partial class User_Tabs_Office365_General : LS.NoViewStatePage
{
    public Office365User Office365UserData;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Enums.Permission.VIEW_ASSETS);
        // Without feature access, Office365UserData stays null.
        if (((License) CacheController.GetFromCache(Enums.CacheItem.License)).HasAccessToFeatures())
        {
            Office365UserData = Office365UserController.GetAllUserData(Request["upn"]);

            if (Office365UserData.PasswordProfile != null)
            {
                Office365UserData.PasswordProfile = ParsePasswordProfile(Office365UserData.PasswordProfile);
            }
        }
    }

    private static string ParsePasswordProfile(string passwordProfile)
    {
        // Strips the type marker, quotes and braces, then breaks the line after each comma, so
        // {"a":"b","c":true} becomes a:b, with c:true on the next line.
        return passwordProfile
            .Replace(",\"@odata.type\":\"microsoft.graph.passwordProfile\"", string.Empty)
            .Replace("\"", string.Empty)
            .Replace("{", string.Empty)
            .Replace("}", string.Empty)
            .Replace(",", ",\n");
    }
}
