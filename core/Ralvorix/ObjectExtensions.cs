using System;

namespace Ralvorix
{
    public static class ObjectExtensions
    {
        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string AsString(this object value) => Convert.ToString(value);
    }
}
