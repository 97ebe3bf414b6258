namespace LS.Models.Helpdesk
{
    /// <summary>A ticket priority (htblpriorities), as the cache viewers show it.</summary>
    public partial class Priority : CacheModel<Priority>
    {
        public int PriorityID { get; set; }
        public string Name { get; set; }
        /// <summary>The priority's colour (CSS).</summary>
        public string Color { get; set; }

        /// <summary>The name as shown: priority names are kept in one language.</summary>
        public string GetNameTranslation(Enums.Language language = Enums.Language.English)
        {
            return Name;
        }
    }
}
