namespace LS.Models.Helpdesk
{
    /// <summary>A calendar event type (htblscheduletypes): its name, colour and whether new events get it.</summary>
    public class EventType
    {
        public string Name;
        public string Color;
        public bool IsDefault;
    }
}
