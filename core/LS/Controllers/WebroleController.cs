/*
 * Loads the console's roles with their member names. It returns the dictionary stored in the
 * application cache under WebRoles when one is there; otherwise it rebuilds the dictionary from
 * two queries and stores it before returning it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models;

namespace LS.Controllers
{
    public static class WebroleController
    {
        /// <summary>The console's user roles (tsysroles) by id, with the Windows groups of each (tsysrolemembers),
        /// kept five minutes in the application cache.</summary>
        public static Dictionary<int, WebRole> GetCachedWebRoles()
        {
            var roles = (Dictionary<int, WebRole>)System.Web.HttpRuntime.Cache["WebRoles"];
            // The cached dictionary itself is returned, not a copy, so every caller shares the
            // same role objects.
            if (roles != null) return roles;
            roles = new Dictionary<int, WebRole>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT roleid, name AS rolename FROM tsysroles ORDER BY name").Rows)
            {
                int id = Convert.ToInt32(row["roleid"]);
                roles[id] = new WebRole { RoleID = id, Name = row["rolename"].ToString() };
            }
            foreach (DataRow row in DB.ExecuteDataset("SELECT roleid, membername FROM tsysrolemembers ORDER BY membername").Rows)
            {
                WebRole role;
                // Member rows whose roleid names no role are skipped, and members are added in
                // membername order.
                if (roles.TryGetValue(Convert.ToInt32(row["roleid"]), out role)) role.Members.Add(row["membername"].ToString());
            }
            // The expiry is absolute, so reading the roles does not extend their time in the
            // cache.
            System.Web.HttpRuntime.Cache.Insert("WebRoles", roles, null, DateTime.Now.AddMinutes(5), System.Web.Caching.Cache.NoSlidingExpiration);
            return roles;
        }
    }
}
