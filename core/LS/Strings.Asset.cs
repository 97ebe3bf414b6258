namespace LS
{
    public static partial class Strings
    {
        /// <summary>The text in lower case; empty for null.</summary>
        public static string LCase(string value)
        {
            return (value ?? "").ToLowerInvariant();
        }

        /// <summary>The first length characters of the text (all of it when shorter).</summary>
        public static string Left(string value, int length)
        {
            return value.Length <= length ? value : value.Substring(0, length);
        }
    }
}
