using System.Collections.Generic;
using LS.Enums;

namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk custom field (htblcustomfields) with the values it offers (htblcustomfieldvalues), by id; as a
    /// ticket type shows it (htbltickettypecustomfield) and with a ticket's value (htblticketcustomfield.data) where one
    /// is read.</summary>
    public class HDCustomField : CacheModel<HDCustomField>
    {
        public int HDCustomFieldID { get; set; }
        public string Name { get; set; }
        public string LabelText { get; set; }
        public CustomFieldType Type { get; set; }
        public Dictionary<int, CustomFieldValue> Values { get; set; } = new Dictionary<int, CustomFieldValue>();
        /// <summary>The icon (images/&lt;ImageClass&gt;.png) that the cache viewer shows beside the field.</summary>
        public string ImageClass { get; set; } = "customfield";
        /// <summary>Whether the field shows under another field's value (htbltickettypecustomfield.linked) rather than on its own.</summary>
        public bool Linked { get; set; }
        public bool AgentOnly { get; set; }
        public bool RequiredOnCreation { get; set; }
        public bool RequiredOnClosing { get; set; }
        /// <summary>The ticket's value of the field; null where none is read.</summary>
        public string Data { get; set; }
        public Dictionary<Language, string> NameTranslations { get; set; } = new Dictionary<Language, string>();

        /// <summary>The name in the language (htblcustomfieldsLang), else as entered.</summary>
        public string GetNameTranslation(Language? language = null)
        {
            return NameTranslations.TryGetValue(language ?? Language.English, out string name) && !string.IsNullOrEmpty(name) ? name : Name;
        }
    }

    /// <summary>One value that a custom field offers (htblcustomfieldvalues).</summary>
    public class CustomFieldValue : CacheModel<CustomFieldValue>
    {
        public int CustomFieldValueID { get; set; }
        public string Name { get; set; }
    }
}
