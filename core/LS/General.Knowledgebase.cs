namespace LS
{
    public static partial class General
    {
        /// <summary>The image (under images/) shown beside an attached file's name.</summary>
        public static string GetIcon(string filename)
        {
            return "document-text.png";
        }
    }
}
