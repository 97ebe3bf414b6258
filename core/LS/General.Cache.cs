using System;

namespace LS
{
    public static partial class General
    {
        /// <summary>A database or property value as text: null and DBNull give "".</summary>
        public static string SQLGetString(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
