using System.Data;

namespace LS.Controllers
{
    public static class SupervisorController
    {
        /// <summary>Checks the domain membership of a supervisor's user. This database keeps no supervisors
        /// (ApprovalController.IsSupervisor is false), so there is nothing to check.</summary>
        public static void CheckDomainMembership(int userKey, bool isSupervisedUser)
        {
        }

        /// <summary>The users that a supervisor supervises (column UserKey): none, as this database keeps no
        /// supervisors.</summary>
        public static DataTable GetSupervisorUsers(int userKey)
        {
            var users = new DataTable();
            users.Columns.Add("UserKey", typeof(int));
            return users;
        }
    }
}
