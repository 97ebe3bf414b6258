using System;
using LS.Enums;

namespace LS
{
    /// <summary>Rights checked by their name in tsyspermissions.</summary>
    public static class Permissions
    {
        /// <summary>Whether the signed-in user's role grants the permission named so (any letter case).</summary>
        public static bool CheckRight(string right)
        {
            object id = DB.ExecuteScalar("SELECT permissionid FROM tsyspermissions WHERE LOWER(permission) = LOWER(@right)", DB.NewDBParameter("@right", right));
            return id != null && id != DBNull.Value && User.Current().IsInRole((Permission)Convert.ToInt32(id));
        }
    }
}
