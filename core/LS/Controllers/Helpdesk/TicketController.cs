using System.Data;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk tickets (htblticket), read from the database.</summary>
    public static partial class TicketController
    {
        /// <summary>The ticket with this id; null when there is none.</summary>
        public static Models.Helpdesk.Ticket.Ticket GetTicket(int ticketId)
        {
            DataTable row = DB.ExecuteDataset("SELECT subject FROM htblticket WHERE ticketid = @ticketId", DB.NewDBParameter("@ticketId", ticketId));
            if (row.Rows.Count == 0) return null;
            return new Models.Helpdesk.Ticket.Ticket { Subject = row.Rows[0]["subject"].ToString() };
        }

        /// <summary>Whether the signed-in user may open the ticket: an agent, and the ticket exists.</summary>
        public static bool HasTicketAccess(int ticketId)
        {
            return User.Current().IsAgent() && GetTicket(ticketId) != null;
        }
    }
}
