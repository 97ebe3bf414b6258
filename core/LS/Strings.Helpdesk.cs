namespace LS
{
    public static partial class Strings
    {
        /// <summary>The text with the first letter of each word in upper case ("New ticket" gives "New Ticket").</summary>
        public static string CamelCase(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            char[] letters = value.ToCharArray();
            for (int i = 0; i < letters.Length; i++)
                if (i == 0 || char.IsWhiteSpace(letters[i - 1])) letters[i] = char.ToUpper(letters[i]);
            return new string(letters);
        }
    }
}
