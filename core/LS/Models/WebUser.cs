using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Enums;

namespace LS.Models
{
    /// <summary>One running session of the console: Application["runningSessions"] maps session ids to these. Who signed
    /// in, from which address, the Windows groups that the sign-in brought (none under the sign-in stand-in, which
    /// carries no groups) and the permissions of the user's role (tsysrolepermissions).</summary>
    public class WebUser
    {
        public string UserName;
        public string UserDomain;
        public string Displayname;
        public string IP;
        /// <summary>The user's helpdesk agent id (htblagents); 0 for a user who is no agent.</summary>
        public int AgentId;
        public List<string> WindowsGroups = new List<string>();
        public List<Permission> WebRoles = new List<Permission>();

        /// <summary>Adds the request's session, signed in as user, to Application["runningSessions"].</summary>
        public static void Register(HttpContext context, User user)
        {
            var webUser = new WebUser
            {
                UserName = user.UserName,
                UserDomain = user.UserDomain,
                Displayname = user.Displayname,
                AgentId = user.AgentId,
                IP = context.Request.UserHostAddress,
            };
            foreach (DataRow permission in DB.ExecuteDataset(@"SELECT tsysrolepermissions.permissionid FROM tsysrolepermissions
                JOIN htblusers ON htblusers.roleid = tsysrolepermissions.roleid WHERE htblusers.userid = @userId ORDER BY tsysrolepermissions.permissionid",
                DB.NewDBParameter("@userId", user.UserId)).Rows)
                webUser.WebRoles.Add((Permission)Convert.ToInt32(permission["permissionid"]));
            var application = context.Application;
            application.Lock();
            try
            {
                var sessions = application["runningSessions"] as Dictionary<string, WebUser>;
                if (sessions == null) application["runningSessions"] = sessions = new Dictionary<string, WebUser>();
                lock (sessions) sessions[context.Session.SessionID] = webUser;
            }
            finally
            {
                application.UnLock();
            }
        }

        /// <summary>Removes an ended session from Application["runningSessions"].</summary>
        public static void Unregister(HttpApplicationState application, string sessionId)
        {
            var sessions = application["runningSessions"] as Dictionary<string, WebUser>;
            if (sessions != null) lock (sessions) sessions.Remove(sessionId);
        }

        /// <summary>The permission's name as tsyspermissions holds it. The names are read once into the application
        /// cache (five minutes, as the other cached items): the website access page asks for every role of every
        /// running session.</summary>
        public static string GetPermissionDescription(Permission permission)
        {
            var names = HttpRuntime.Cache["PermissionDescriptions"] as Dictionary<int, string>;
            if (names == null)
            {
                names = new Dictionary<int, string>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT permissionid, permission FROM tsyspermissions").Rows)
                    names[Convert.ToInt32(row["permissionid"])] = Convert.ToString(row["permission"]);
                HttpRuntime.Cache.Insert("PermissionDescriptions", names, null, DateTime.Now.AddMinutes(5), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            string name;
            return names.TryGetValue((int)permission, out name) ? name : "";
        }
    }
}
