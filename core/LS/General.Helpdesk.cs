namespace LS
{
    public static partial class General
    {
        /// <summary>Whether the account is the console's built-in administrator (domain "..", name "Unauthenticated"),
        /// which no directory holds.</summary>
        public static bool IsBuiltInAdmin(string userDomain, string userName)
        {
            return userDomain == ".." && userName == "Unauthenticated";
        }
    }
}
