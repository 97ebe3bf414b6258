namespace LS.Models.Helpdesk
{
    /// <summary>A ticket state (htblticketstates), as ~/Cache/State.aspx shows it.</summary>
    public class HDState : CacheModel<HDState>
    {
        public int TicketStateID { get; set; }
        public string Name { get; set; }
    }
}
