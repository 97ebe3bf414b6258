namespace LS.Models.Helpdesk
{
    /// <summary>A ticket type (htbltickettypes): its name and its icon under ~/helpdesk/icons/.</summary>
    public partial class TicketType : CacheModel<TicketType>
    {
        public int TicketTypeID { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        /// <summary>Whether new tickets may take the type (htbltickettypes.enabled).</summary>
        public bool Enabled { get; set; } = true;
        /// <summary>The name in the other languages: type names are kept in one language, so none.</summary>
        public System.Collections.Generic.Dictionary<Enums.Language, string> NameTranslations { get; set; } = new System.Collections.Generic.Dictionary<Enums.Language, string>();

        public string GetNameTranslation(Enums.Language language = Enums.Language.English)
        {
            return NameTranslations.TryGetValue(language, out string name) && !string.IsNullOrEmpty(name) ? name : Name;
        }
    }
}
