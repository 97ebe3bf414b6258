namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk keyboard shortcut (htblshortcuts): what it does (Effect), the key shown and its key code,
    /// kept in the cache CacheItem.HDShortcuts.</summary>
    public class HDShortcut
    {
        public int ShortcutID;
        public string Effect;
        public string Key;
        public int Code;

        public string GetEffectTranslation()
        {
            return Tr.Do(Effect);
        }

        /// <summary>A copy that a page may change without touching the cached shortcut.</summary>
        public HDShortcut Clone()
        {
            return (HDShortcut)MemberwiseClone();
        }

        /// <summary>Its fields, one "Name: value" a line (what the cache viewers print).</summary>
        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
