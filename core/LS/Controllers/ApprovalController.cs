using System.Web;

namespace LS.Controllers
{
    public static class ApprovalController
    {
        /// <summary>Whether the user supervises approvals. This database keeps no supervisors, so no user does.</summary>
        public static bool IsSupervisor(int userId)
        {
            return false;
        }

        /// <summary>Whether the signed-in user (cookie degeneratedID) may approve for the user: only a supervisor may,
        /// and this database keeps none.</summary>
        public static bool MayApprove(HttpCookie cookie, int userId)
        {
            return IsSupervisor(userId);
        }
    }
}
