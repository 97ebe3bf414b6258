/*
 * Loads the Office 365 user named by the "upn" request value once the viewer has asset-view
 * permission and the cached license grants feature access, then turns the user's JSON password
 * profile into readable lines.
 */
using System;
using LS;
using LS.Controllers;
using LS.Controllers.Office365;
using LS.Enums;
using LS.Models.Office365;

public partial class User_Tabs_Office365_General : NoViewStatePage
{
    #region Properties
    /// <summary>
    /// Stays null when the license check fails.
    /// </summary>
    public Office365User Office365UserData;
    #endregion

    #region Methods
    #region Protected Methods
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.VIEW_ASSETS);
        License l = (License)CacheController.GetFromCache(CacheItem.Licence);
        if (l.HasAccessToFeatures())
        {
            //Get the user data and update the GUI
            Office365UserData = Office365UserController.GetAllUserData(Request["upn"]);

            //Prepare the passwordProfile string
            if (Office365UserData.PasswordProfile != null)
            {
                // Overwrites the raw JSON, so the object no longer holds the original text.
                Office365UserData.PasswordProfile = ParsePasswordProfile(Office365UserData.PasswordProfile);
            }
        }
    }
    #endregion

    #region Private Methods
    private static string ParsePasswordProfile(string passwordProfile)
    {
        // The odata.type entry is removed first because its pattern contains quotes that the next
        // step strips; for example {"a":true,"b":false} becomes "a:true,\nb:false".
        return passwordProfile
            .Replace(",\"@odata.type\":\"microsoft.graph.passwordProfile\"", string.Empty)
            .Replace("\"", string.Empty)
            .Replace("{", string.Empty)
            .Replace("}", string.Empty)
            .Replace(",", ",\n");
    }
    #endregion
    #endregion
}
