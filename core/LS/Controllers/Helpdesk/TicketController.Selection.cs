using LS.Enums;

namespace LS.Controllers.Helpdesk
{
    public static partial class TicketController
    {
        /// <summary>The ticket fields as the ticket selection names them: the same values as FilterType.</summary>
        public enum TicketSelection
        {
            Title = FilterType.Title,
            Description = FilterType.Description,
        }
    }
}
