/*
 * Gives an enum member's display text by reflection: its Description attribute's text, or else its
 * name.
 */
using System;
using System.ComponentModel;

namespace LS.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>The member's [Description] text, else its name.</summary>
        public static string GetDescription(this Enum value)
        {
            // An undefined value's ToString is its number, which names no field, so GetField gives
            // null and that number is returned.
            var field = value.GetType().GetField(value.ToString());
            var attributes = field == null ? new DescriptionAttribute[0] : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
