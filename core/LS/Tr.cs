/*
 * Do formats the text with any arguments, then encodes the whole result, arguments included; the
 * enum's many names map onto four encodings plus None.
 */
using System.Web;

namespace LS
{
    /// <summary>Translation of interface texts. The console's texts are English, which is what this returns,
    /// encoded for where the caller writes it.</summary>
    public static class Tr
    {
        public enum TranslationEncoding
        {
            None = 0,
            Html = 1,
            /// <summary>
            /// Aliases share Html's value, so the one Html case covers them all.
            /// </summary>
            HTML = Html,
            html = Html,
            Encoded = Html,
            HtmlEncoded = Html,
            question = Html,
            Everything = Html,
            fixLanguageTags = Html,
            JavaScript = 2,
            JS = JavaScript,
            JSStringEncode = JavaScript,
            Attribute = 3,
            UrlPath = 4,
        }

        public static string Do(string text, TranslationEncoding encoding = TranslationEncoding.None, params object[] args)
        {
            // Without arguments Format is skipped, so literal braces survive; with arguments,
            // unpaired braces make string.Format throw.
            if (args != null && args.Length > 0) text = string.Format(text, args);
            switch (encoding)
            {
                case TranslationEncoding.Html: return HttpUtility.HtmlEncode(text);
                case TranslationEncoding.JavaScript: return HttpUtility.JavaScriptStringEncode(text);
                case TranslationEncoding.Attribute: return HttpUtility.HtmlAttributeEncode(text);
                case TranslationEncoding.UrlPath: return HttpUtility.UrlPathEncode(text);
                // None and any undefined number return the text unencoded.
                default: return text;
            }
        }
    }
}
