/*
 * Numbers the helpdesk custom field types and gives each one a Description text equal to its
 * member name.
 */
using System.ComponentModel;

namespace LS.Enums
{
    /// <summary>The type of a helpdesk custom field; the value is its typeid in tsysCustomFieldTypes.</summary>
    public enum CustomFieldType
    {
        /// <summary>
        /// Each number must match the stored typeid, because renumbering a member changes the type
        /// that existing fields are read as.
        /// </summary>
        [Description("Textbox")] Textbox = 0,
        [Description("Textarea")] Textarea = 1,
        [Description("Date")] Date = 2,
        [Description("Checkbox")] Checkbox = 3,
        [Description("Combobox")] Combobox = 4,
        [Description("Radiobuttons")] Radiobuttons = 5,
        [Description("Hyperlink")] Hyperlink = 6,
        [Description("Currency")] Currency = 7,
        [Description("Numeric")] Numeric = 8,
        [Description("Time")] Time = 9,
        [Description("ColorCombobox")] ColorCombobox = 10,
        [Description("DateTime")] DateTime = 11,
        [Description("MultiSelect")] MultiSelect = 12
    }
}
