namespace LS.Models.Helpdesk
{
    /// <summary>A ticket state (htblticketstates), as ~/configuration/Cache/State.aspx shows it.</summary>
    public partial class State : CacheModel<State>
    {
        public int TicketStateID { get; set; }
        public string Name { get; set; }
        /// <summary>The state's colour (CSS).</summary>
        public string Color { get; set; }

        /// <summary>The name as shown: state names are kept in one language.</summary>
        public string GetNameTranslation(Enums.Language language = Enums.Language.English)
        {
            return Name;
        }
    }
}
