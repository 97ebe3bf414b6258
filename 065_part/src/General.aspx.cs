/*
 * Loads an Office 365 user's data, picked by the "upn" request value, but only after a role check
 * and only when the cached license grants feature access. Any password-profile text is then
 * reshaped from JSON into one key:value pair per line.
 */
using System;
using LS;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.Security;
using LS.Controllers;
using LS.Enums;
using LS.Models.Office365;
using LS.Controllers.Office365;

public partial class User_Tabs_Office365_General : LS.NoViewStatePage
{
    protected new System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
    protected new ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }

    /// <summary>
    /// Stays null when the license check fails.
    /// </summary>
    public Office365User Office365UserData;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.VIEW_ASSETS);
        bool licensed = ((License)CacheController.GetFromCache(CacheItem.License)).HasAccessToFeatures();

        if (licensed)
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
        // The type entry is removed first, while its quotes still allow an exact match, so
        // {"a":true,"b":false} becomes "a:true,\nb:false".
        return passwordProfile.Replace(",\"@odata.type\":\"microsoft.graph.passwordProfile\"", string.Empty)
            .Replace("\"", string.Empty)
            .Replace("{", string.Empty)
            .Replace("}", string.Empty)
            .Replace(",", ",\n");
    }
}
