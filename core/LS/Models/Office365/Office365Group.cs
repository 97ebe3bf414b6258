namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 group (tblOffice365Group) that a user is a member of.</summary>
    public class Office365Group
    {
        public int GroupId { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string GroupType { get; set; }
        public string Mail { get; set; }
        public string MailNickname { get; set; }
        public string ProxyAddresses { get; set; }
    }
}
