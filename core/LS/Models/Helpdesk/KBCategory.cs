namespace LS.Models.Helpdesk
{
    /// <summary>A knowledge-base category (htblknowledgebasecategories), kept in the cache CacheItem.KbCategories.</summary>
    public class KBCategory
    {
        public int KBCatergoryID;
        public string Name;
        /// <summary>The category's colour (CSS); categories have none here, so the default text colour.</summary>
        public string Color = "";
        /// <summary>Whether users who are no agents may read the category's articles (htblknowledgebasecategories.useraccess).</summary>
        public bool UserAccess;
        /// <summary>The number of articles in the category.</summary>
        public int ArticleCount;

        /// <summary>The name in the current user's language: category names are kept in one language.</summary>
        public string GetNameTranslation()
        {
            return Name;
        }

        /// <summary>A copy that a page may change without touching the cached category.</summary>
        public KBCategory Clone()
        {
            return (KBCategory)MemberwiseClone();
        }

        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
