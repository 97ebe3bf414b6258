namespace LS.CF.Models.Fields
{
    /// <summary>The type of an asset custom field (tsysCustomNames.Type), numbered as tsysCustomFieldTypes numbers them.</summary>
    public enum FieldType
    {
        CheckBox = 3,
        Combobox = 4,
        RadioButton = 5,
        Numeric = 8,
        MultiSelect = 12,
    }
}
