using System;

namespace LS
{
    public static partial class Utils
    {
        /// <summary>A database value as T; default(T) for NULL.</summary>
        public static T FixDbNull<T>(object value)
        {
            if (value == null || value is DBNull) return default(T);
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
