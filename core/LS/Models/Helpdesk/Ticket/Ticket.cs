namespace LS.Models.Helpdesk.Ticket
{
    /// <summary>A helpdesk ticket (htblticket), with what the calendar's event dialog shows of it. It stands in the
    /// namespace LS.Models.Helpdesk.Ticket, which first-commit code (part 044) names in a using line.</summary>
    public class Ticket
    {
        public string Subject;
    }
}
