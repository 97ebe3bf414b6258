using System.Collections.Generic;
using LS.Enums;

namespace LS
{
    public partial class User
    {
        /// <summary>The Windows groups through which the user has a role (website access groups). The sign-in stand-in
        /// brings no groups, so the user's role is that of its htblusers row.</summary>
        public List<string> MappedWindowsGroups = new List<string>();
        /// <summary>The permissions that the mapped groups give.</summary>
        public List<Permission> WebRoles = new List<Permission>();
    }
}
