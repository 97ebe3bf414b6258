using System;
using System.Collections.Generic;
using LS.Enums;

namespace LS.Models.Helpdesk
{
    /// <summary>A knowledge-base article (htblknowledgebase) with its texts in the other languages
    /// (htblknowledgebaseLang). Name and Message are the English texts (Language.English).</summary>
    public class KBArticle
    {
        public int KBID;
        public KBCategory Category;
        public string Name;
        public string Message;
        /// <summary>The htblusers id of the user who wrote, and who last changed, the article.</summary>
        public int CreatedBy;
        public int AlteredBy;
        public DateTime Added;
        public DateTime Altered;
        public Dictionary<Language, string> NameTranslations = new Dictionary<Language, string>();
        public Dictionary<Language, string> MessageTranslations = new Dictionary<Language, string>();

        /// <summary>Its fields, one "Name: value" a line (what the cache dumps print).</summary>
        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }

        /// <summary>The title in the language; empty where the article has no text in it.</summary>
        public string GetNameTranslation(Language language)
        {
            if (language == Language.English) return Name;
            return NameTranslations.TryGetValue(language, out string name) ? name ?? "" : "";
        }

        /// <summary>The title in the current user's language, else the English title.</summary>
        public string GetNameTranslation()
        {
            string name = GetNameTranslation(User.Current().Lang);
            return string.IsNullOrEmpty(name) ? Name : name;
        }

        /// <summary>The text in the language; empty where the article has no text in it.</summary>
        public string GetMessageTranslation(Language language)
        {
            if (language == Language.English) return Message;
            return MessageTranslations.TryGetValue(language, out string message) ? message ?? "" : "";
        }

        /// <summary>The text in the language; without one, as GetMessageTranslation().</summary>
        public string GetMessageTranslation(Language? language)
        {
            return language.HasValue ? GetMessageTranslation(language.Value) : GetMessageTranslation();
        }

        /// <summary>The text in the current user's language, else the English text.</summary>
        public string GetMessageTranslation()
        {
            string message = GetMessageTranslation(User.Current().Lang);
            return string.IsNullOrEmpty(message) ? Message : message;
        }
    }
}
