namespace LS.Models.Helpdesk
{
    /// <summary>A calendar event (htblschedule): its id, the agent who owns it (createdby; null when the system made it)
    /// and whether it was deleted.</summary>
    public class Event
    {
        public int EventID;
        public Agent Creator;
        public bool Deleted;
    }
}
