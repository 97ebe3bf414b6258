namespace LS
{
    public static partial class Strings
    {
        /// <summary>The text with its first letter in upper case.</summary>
        public static string UCaseFirst(string value)
        {
            return string.IsNullOrEmpty(value) ? value : char.ToUpper(value[0]) + value.Substring(1);
        }
    }
}
