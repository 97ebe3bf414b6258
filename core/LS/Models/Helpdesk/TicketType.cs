namespace LS.Models.Helpdesk
{
    /// <summary>A ticket type (htbltickettypes): its name and its icon under ~/helpdesk/icons/.</summary>
    public partial class TicketType : CacheModel<TicketType>
    {
        public int TicketTypeID { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
    }
}
