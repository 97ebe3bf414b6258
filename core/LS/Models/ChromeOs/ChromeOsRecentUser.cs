namespace LS.Models.ChromeOs
{
    /// <summary>A user who recently signed in on a Chrome OS device (tblChromeOsRecentUsers), with the directory user
    /// (tblADusers) who has that email address; Username, Userdomain and Displayname are null when there is none.</summary>
    public class ChromeOsRecentUser
    {
        public string Email { get; set; }
        public string Type { get; set; }
        public string Username { get; set; }
        public string Userdomain { get; set; }
        public string Displayname { get; set; }
    }
}
