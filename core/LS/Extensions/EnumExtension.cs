using System;

namespace LS.Extensions
{
    public static class EnumExtension
    {
        /// <summary>The member's [Description] text, else its name (as EnumExtensions.GetDescription).</summary>
        public static string GetDescription(Enum value)
        {
            return EnumExtensions.GetDescription(value);
        }

        public static string GetDescription<T>(T value) where T : Enum
        {
            return EnumExtensions.GetDescription(value);
        }
    }
}
