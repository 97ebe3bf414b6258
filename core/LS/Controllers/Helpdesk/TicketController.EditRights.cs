using System;
using System.Data;

namespace LS.Controllers.Helpdesk
{
    public static partial class TicketController
    {
        /// <summary>Whether the signed-in user may change the ticket: an agent, the ticket exists, and it is assigned to
        /// no agent or to this one, unless the user's role lets it edit tickets assigned to others
        /// (role_EditAssignedTickets).</summary>
        public static bool HasEditRights(int ticketId)
        {
            User user = User.Current();
            if (!user.IsAgent()) return false;
            DataTable ticket = DB.ExecuteDataset("SELECT agentid FROM htblticket WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticketId));
            if (ticket.Rows.Count == 0) return false;
            int agentId = Utils.FixDbNull<int>(ticket.Rows[0]["agentid"]);
            return agentId == 0 || agentId == user.AgentId || user.IsInRole(Enums.Permission.role_EditAssignedTickets);
        }
    }
}
