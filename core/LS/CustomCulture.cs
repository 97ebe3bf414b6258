namespace LS
{
    /// <summary>The language of the console's own texts in the database. Columns that hold a text in more languages
    /// carry the language's suffix (Reportquery + suffix); the console's texts are English (see Tr), whose columns
    /// carry none.</summary>
    public static class CustomCulture
    {
        public static string NameSuffix
        {
            get { return ""; }
        }
    }
}
