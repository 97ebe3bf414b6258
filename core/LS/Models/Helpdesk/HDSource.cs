namespace LS.Models.Helpdesk
{
    /// <summary>A ticket source (htblsources): how tickets come in, with its icon under ~/helpdesk/icons/.</summary>
    public class HDSource : CacheModel<HDSource>
    {
        public int SourceID;
        public string Name;
        public string Icon;

        /// <summary>The name as shown: a source's name stands as entered, in one language.</summary>
        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }
}
