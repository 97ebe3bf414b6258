using System.Collections.Generic;

namespace LS.Models.Helpdesk
{
    /// <summary>An automatic ticket closing rule (htblautomaticclose) with the ticket states and types it applies to
    /// (htblautomaticcloseticketstates, htblautomaticclosetickettypes), as the cache dumps and viewers show it.</summary>
    public class AutomaticClosingRule : CacheModel<AutomaticClosingRule>
    {
        public int AutoCloseID { get; set; }
        public string Name { get; set; }
        public List<int> TicketStates { get; set; } = new List<int>();
        public List<int> TicketTypes { get; set; } = new List<int>();
    }
}
