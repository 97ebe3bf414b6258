using System.Text.RegularExpressions;

namespace LS
{
    /// <summary>String helpers that the pages call; areas add their own in Strings.*.cs.</summary>
    public static partial class Strings
    {
        /// <summary>The text with every occurrence of find replaced (case-sensitive).</summary>
        public static string Replace(string text, string find, string replacement)
        {
            return text.Replace(find, replacement);
        }

        /// <summary>The zero-based position of find in text, -1 when text does not hold it.</summary>
        public static int InStr(string text, string find)
        {
            return text.IndexOf(find, System.StringComparison.Ordinal);
        }

        /// <summary>A camel-case name as words: "PrivateIpAddress" becomes "Private Ip Address", "VpcID" "Vpc ID".</summary>
        public static string CamelCaseSplit(string value)
        {
            return Regex.Replace(value, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }
    }
}
