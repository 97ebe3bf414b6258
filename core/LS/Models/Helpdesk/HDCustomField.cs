namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk custom field (htblcustomfields), as the cache dumps show it.</summary>
    public class HDCustomField : CacheModel<HDCustomField>
    {
        public int FieldID { get; set; }
        public string Name { get; set; }
        public string LabelText { get; set; }
        public int Type { get; set; }
        /// <summary>The icon (images/&lt;ImageClass&gt;.png) that the cache viewer shows beside the field.</summary>
        public string ImageClass { get; set; } = "customfield";
    }
}
