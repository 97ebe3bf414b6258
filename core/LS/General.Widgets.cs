using System.Text.RegularExpressions;

namespace LS
{
    public static partial class General
    {
        /// <summary>A product name without its trademark signs ((R), (TM), ®, ™) and surplus spaces, as the widgets
        /// show an operating system's description.</summary>
        public static string RemoveJunk(string text)
        {
            if (text == null) return "";
            text = Regex.Replace(text, @"\((R|TM|C)\)|®|™|©", "", RegexOptions.IgnoreCase);
            return Regex.Replace(text, @"\s+", " ").Trim();
        }
    }
}
