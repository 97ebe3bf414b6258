namespace LS
{
    public static partial class General
    {
        /// <summary>The short version, as the other pages put it into their script links (GetWebversion(false)); the
        /// server log page calls it without the argument.</summary>
        public static string GetWebversion()
        {
            return GetWebversion(false);
        }
    }
}
