using System.Collections.Generic;
using LS.Enums;

namespace LS.Models.Helpdesk
{
    /// <summary>A reply template category (htbltemplatecategories).</summary>
    public class TemplateCategory
    {
        public int TemplateCatergoryID;
        public string Name;
    }

    /// <summary>A reply template (htbltemplates): its name and text, in its category.</summary>
    public class Template
    {
        public int TemplateID;
        public string Name;
        public string Text;
        public TemplateCategory Category;
        /// <summary>The name in the other languages: template names are kept in one language, so none.</summary>
        public Dictionary<Language, string> NameTranslations = new Dictionary<Language, string>();

        public string GetNameTranslation(Language language)
        {
            return NameTranslations.TryGetValue(language, out string name) && !string.IsNullOrEmpty(name) ? name : Name;
        }

        public string GetNameTranslation()
        {
            return GetNameTranslation(User.Current().Lang);
        }
    }
}
