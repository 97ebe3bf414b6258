namespace LS
{
    public static partial class General
    {
        /// <summary>An HTML-encoded message (an asset comment, an event's text) made ready to show: its line breaks
        /// become &lt;br /&gt;.</summary>
        public static string FixMessage(string message)
        {
            return message.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br />");
        }
    }
}
