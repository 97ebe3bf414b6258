namespace LS.Models.Helpdesk
{
    /// <summary>A ticket state (htblticketstates), as ~/configuration/Cache/State.aspx shows it.</summary>
    public partial class State : CacheModel<State>
    {
        public int TicketStateID { get; set; }
        public string Name { get; set; }
    }
}
