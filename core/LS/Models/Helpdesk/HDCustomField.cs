using System.Collections.Generic;

namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk custom field (htblcustomfields) with the values it offers (htblcustomfieldvalues), by id.</summary>
    public class HDCustomField : CacheModel<HDCustomField>
    {
        public int HDCustomFieldID { get; set; }
        public string Name { get; set; }
        public Enums.CustomFieldType Type { get; set; }
        public Dictionary<int, CustomFieldValue> Values { get; set; } = new Dictionary<int, CustomFieldValue>();
        /// <summary>The icon (images/&lt;ImageClass&gt;.png) that the cache viewer shows beside the field.</summary>
        public string ImageClass { get; set; } = "customfield";

        /// <summary>The name as shown: a field's name stands as entered, in one language.</summary>
        public string GetNameTranslation(Enums.Language? language)
        {
            return Name;
        }
    }

    /// <summary>One value that a custom field offers (htblcustomfieldvalues).</summary>
    public class CustomFieldValue : CacheModel<CustomFieldValue>
    {
        public int CustomFieldValueID { get; set; }
        public string Name { get; set; }
    }
}
