/*
 * Loads an Office 365 user's data after permission and license checks, then reformats the user's
 * password profile JSON as readable lines.
 */
using System;
using LS.Controllers;
using LS.Controllers.Office365;
using LS.Enums;
using LS.Models.Office365;

public partial class User_Tabs_Office365_General : LS.NoViewStatePage
{
    /// <summary>
    /// Stays null when the license denies feature access.
    /// </summary>
    public Office365User Office365UserData;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.VIEW_ASSETS);
        var lic = (LS.License)CacheController.GetFromCache(CacheItem.License);
        if (lic.HasAccessToFeatures())
        {
            // The request indexer looks in the query string, form, cookies and server variables.
            var upn = Request["upn"];
            Office365UserData = Office365UserController.GetAllUserData(upn);

            if (Office365UserData.PasswordProfile != null)
            {
                Office365UserData.PasswordProfile = ParsePasswordProfile(Office365UserData.PasswordProfile);
            }
        }

    }

    private static string ParsePasswordProfile(string passwordProfile)
    {
        // For example, {"a":true,"b":false} becomes a:true,\nb:false; every comma, even one inside
        // a value, gets a newline.
        return passwordProfile.Replace(",\"@odata.type\":\"microsoft.graph.passwordProfile\"", string.Empty).Replace("\"", string.Empty).Replace("{", string.Empty).Replace("}", string.Empty).Replace(",", ",\n");
    }
}
