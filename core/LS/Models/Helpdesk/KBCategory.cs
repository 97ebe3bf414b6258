namespace LS.Models.Helpdesk
{
    /// <summary>A knowledge-base category (htblknowledgebasecategories), kept in the cache CacheItem.KbCategories.</summary>
    public class KBCategory
    {
        public int KBCatergoryID;
        public string Name;

        /// <summary>A copy that a page may change without touching the cached category.</summary>
        public KBCategory Clone()
        {
            return (KBCategory)MemberwiseClone();
        }
    }
}
