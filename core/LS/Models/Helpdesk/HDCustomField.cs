using System.Collections.Generic;
using LS.Enums;

namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk custom field (htblcustomfields), as a ticket type shows it (htbltickettypecustomfield) and
    /// with a ticket's value (htblticketcustomfield.data) where one is read.</summary>
    public class HDCustomField
    {
        public int HDCustomFieldID;
        public string Name;
        public string LabelText;
        public CustomFieldType Type;
        /// <summary>Whether the field shows under another field's value (htbltickettypecustomfield.linked) rather than on its own.</summary>
        public bool Linked;
        public bool AgentOnly;
        public bool RequiredOnCreation;
        public bool RequiredOnClosing;
        /// <summary>The ticket's value of the field; null where none is read.</summary>
        public string Data;
        /// <summary>The values to choose from (htblcustomfieldvalues), by id.</summary>
        public Dictionary<int, string> Values = new Dictionary<int, string>();
        public Dictionary<Language, string> NameTranslations = new Dictionary<Language, string>();

        public string GetNameTranslation(Language language = Language.English)
        {
            return NameTranslations.TryGetValue(language, out string name) && !string.IsNullOrEmpty(name) ? name : Name;
        }

        public HDCustomField Clone()
        {
            var copy = (HDCustomField)MemberwiseClone();
            copy.Values = new Dictionary<int, string>(Values);
            copy.NameTranslations = new Dictionary<Language, string>(NameTranslations);
            return copy;
        }
    }
}
