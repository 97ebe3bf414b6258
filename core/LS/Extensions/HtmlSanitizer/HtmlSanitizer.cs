namespace LS.Extensions.HtmlSanitizer
{
    /// <summary>Cleans HTML that users wrote (news texts, ticket notes) of what could run script in the console,
    /// through the HtmlSanitizer library (its default lists of allowed tags, attributes and URL schemes).</summary>
    public static class HtmlSanitizer
    {
        /// <summary>The HTML without scripts, event attributes, script URLs and other unsafe markup; allowedTags are
        /// kept besides the library's default tags.</summary>
        public static string SanitizeHtml(string html, params string[] allowedTags)
        {
            var sanitizer = new Ganss.Xss.HtmlSanitizer();
            foreach (string tag in allowedTags) sanitizer.AllowedTags.Add(tag);
            return sanitizer.Sanitize(html);
        }
    }
}
