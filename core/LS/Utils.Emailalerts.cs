using System;

namespace LS
{
    public static partial class Utils
    {
        /// <summary>A database value as T; defaultValue for NULL.</summary>
        public static T FixDbNull<T>(object value, T defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
