/*
 * Loads an Office 365 user's data for display after a view-assets role check and a license check,
 * then flattens the password profile JSON text into readable lines.
 */
using System;
using System.Web;
using System.Web.SessionState;
using LS;
using LS.Controllers;
using LS.Controllers.Office365;
using LS.Enums;
using LS.Helpers;
using LS.Models.Office365;

public partial class User_Tabs_Office365_General : NoViewStatePage, IRequiresSessionState
{
    public Office365User Office365UserData;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.VIEW_ASSETS);
        // When the license lacks feature access, Office365UserData stays null.
        if (((License)CacheController.GetFromCache(CacheItem.License)).HasAccessToFeatures())
        {
            // Get upn from query string
            Office365UserData = Office365UserController.GetAllUserData(Request["upn"]);

            // Only a present profile is reformatted.
            if (Office365UserData.PasswordProfile != null)
                Office365UserData.PasswordProfile = ParsePasswordProfile(Office365UserData.PasswordProfile);
        }
    }

    private static string ParsePasswordProfile(string passwordProfile)
    {
        // Example: {"a":true,"b":false} becomes a:true,\nb:false once the odata type pair, quotes
        // and braces are removed.
        return passwordProfile.Replace( ",\"@odata.type\":\"microsoft.graph.passwordProfile\"", string.Empty ).Replace( "\"", string.Empty ).Replace( "{", string.Empty ).Replace( "}", string.Empty ).Replace( ",", ",\n" );
    }
}
