namespace LS.WS
{
    public static partial class HelpdeskActions
    {
        /// <summary>What a user picture's link (Thumbnail.aspx?user=...&size=N) takes after its size to tell one
        /// version of the picture from another: "&..." or empty. Pictures carry no version here, so it is empty.</summary>
        public static string GetUserImageVersion(string userId, string userDomain, string userName)
        {
            return "";
        }
    }
}
