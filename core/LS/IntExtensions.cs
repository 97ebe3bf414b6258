namespace LS
{
    public static class IntExtensions
    {
        /// <summary>The text as a whole number; 0 when it is none.</summary>
        public static int ToInt(this string value)
        {
            int number;
            int.TryParse(value, out number);
            return number;
        }
    }
}
