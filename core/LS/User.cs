/*
 * Resolves the signed-in console user once per session, or once per request when there is no
 * session. The Windows identity is split into a domain and a name, and the matching htblusers row,
 * the role's permission ids, the active agent id and the user's settings are loaded. Current()
 * keeps the loaded User in Session or HttpContext.Items. IsInRole and the two check methods then
 * work from that cached state to allow, redirect or end a request. An identity with no row keeps
 * UserId 0 and an empty permission set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Enums;

namespace LS
{
    /// <summary>The signed-in user of the console, loaded once a session (Session["Webuser"]) from htblusers,
    /// with the permissions that the user's role grants (tsysroles, tsysrolepermissions, tsyspermissions).</summary>
    public partial class User
    {
        public int UserId;
        public int AgentId;
        public string UserName;
        public string UserDomain;
        public string Displayname;
        public bool DarkMode;
        public bool CustomAuth;
        public string DateFormat = "yyyy-MM-dd";
        public string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public Dictionary<string, object> SessionObjects = new Dictionary<string, object>();
        private readonly HashSet<int> permissions = new HashSet<int>();

        public static User Current()
        {
            var context = HttpContext.Current;
            // Without a session, the user lives only in Items for this request, so every such
            // request loads it again from the database.
            var user = (context.Session != null ? context.Session["Webuser"] : context.Items["Webuser"]) as User;
            if (user == null)
            {
                user = Load(context.User != null ? context.User.Identity.Name : "");
                if (context.Session != null) context.Session["Webuser"] = user;
                else context.Items["Webuser"] = user;
            }
            return user;
        }

        private static User Load(string identity)
        {
            // Splits at the first backslash: "DOMAIN\name" gives domain "DOMAIN" and name "name",
            // while a name without a backslash gets an empty domain.
            int slash = identity.IndexOf('\\');
            var user = new User
            {
                UserDomain = slash < 0 ? "" : identity.Substring(0, slash),
                UserName = slash < 0 ? identity : identity.Substring(slash + 1),
            };
            DataTable row = DB.ExecuteDataset("SELECT userid, displayname, darkmode FROM htblusers WHERE username = @name AND userdomain = @domain",
                DB.NewDBParameter("@name", user.UserName), DB.NewDBParameter("@domain", user.UserDomain));
            if (row.Rows.Count > 0)
            {
                user.UserId = Convert.ToInt32(row.Rows[0]["userid"]);
                user.Displayname = Convert.ToString(row.Rows[0]["displayname"]);
                // A NULL darkmode column reads as false.
                user.DarkMode = row.Rows[0]["darkmode"] != DBNull.Value && Convert.ToBoolean(row.Rows[0]["darkmode"]);
                foreach (DataRow permission in DB.ExecuteDataset(@"SELECT tsysrolepermissions.permissionid FROM tsysrolepermissions
                    JOIN htblusers ON htblusers.roleid = tsysrolepermissions.roleid WHERE htblusers.userid = @userId",
                    DB.NewDBParameter("@userId", user.UserId)).Rows)
                    user.permissions.Add(Convert.ToInt32(permission["permissionid"]));
                // A null result becomes 0 through ??, which IsAgent reads as not being an active
                // agent.
                user.AgentId = Convert.ToInt32(DB.ExecuteScalar("SELECT agentid FROM htblagents WHERE userid = @userId AND active = 1",
                    DB.NewDBParameter("@userId", user.UserId)) ?? 0);
                // Must come after UserId and AgentId are set, because LoadSettings reads by UserId
                // and calls IsAgent.
                user.LoadSettings();
            }
            // Runs even when no htblusers row matched, so unknown visitors also carry the count.
            user.SessionObjects["assetcount"] = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssets"));
            return user;
        }

        /// <summary>Whether the user is an active helpdesk agent (htblagents).</summary>
        public bool IsAgent()
        {
            return AgentId != 0;
        }

        public bool IsInRole(Permission permission)
        {
            // The enum value is compared with the permissionid numbers read from
            // tsysrolepermissions.
            return permissions.Contains((int)permission);
        }

        /// <summary>Sends a user without the permission to the start page and ends the request.</summary>
        public void CheckRoleRedirect(Permission permission)
        {
            if (!IsInRole(permission))
                HttpContext.Current.Response.Redirect(General.PathPrefix() + "Default.aspx", true);
        }

        /// <summary>Ends the request with 403 for a visitor who is no user of the console, or, while the website access
        /// list (tsyswebsiteaccess) holds names, who is neither named in it (DOMAIN\name) nor in a directory group named in it.</summary>
        public void CheckUserWebsiteAccess()
        {
            // The query yields 1 when tsyswebsiteaccess is empty, or when it names DOMAIN\name or
            // one of the user's directory groups. A UserId of 0 skips the query and falls through
            // to the 403.
            if (UserId != 0 && Convert.ToInt32(DB.ExecuteScalar(@"SELECT CASE WHEN NOT EXISTS (SELECT 1 FROM tsyswebsiteaccess) OR EXISTS (SELECT 1 FROM tsyswebsiteaccess
                WHERE name = @identity OR name IN (SELECT tblADGroups.Name FROM tblADGroups JOIN tblADMembership ON tblADMembership.ADObjectID = tblADGroups.ADObjectID
                JOIN tblADusers ON tblADusers.ADUserID = tblADMembership.ADUserID WHERE tblADusers.Username = @name AND tblADusers.Userdomain = @domain)) THEN 1 ELSE 0 END",
                DB.NewDBParameter("@identity", UserDomain + "\\" + UserName), DB.NewDBParameter("@name", UserName), DB.NewDBParameter("@domain", UserDomain))) == 1) return;
            var response = HttpContext.Current.Response;
            // Clearing first drops any buffered output, so the 403 body holds only the denial
            // text.
            response.Clear();
            response.StatusCode = 403;
            response.Write("Access denied");
            response.End();
        }
    }
}
