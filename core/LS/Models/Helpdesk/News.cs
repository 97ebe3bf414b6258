using LS.Enums;

namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk news item (htblnews): its kind (Type: 1 error, 2 warning, 4 information; the widget shows
    /// images/p{Type}.png for another and no image for 5), its text (HTML) and whether it is shown.</summary>
    public class News
    {
        public int NewsID;
        public int Type;
        public string Text;
        public bool Enabled;

        /// <summary>The text in the language; the console has English only, and no first-commit file stores a news
        /// text in another language, so this is the text.</summary>
        public string GetTextTranslation(Language lang)
        {
            return Text;
        }

        /// <summary>A copy that a page may change without touching the cached item.</summary>
        public News Clone()
        {
            return (News)MemberwiseClone();
        }

        /// <summary>Its fields, one "Name: value" a line (what the cache viewers print).</summary>
        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
