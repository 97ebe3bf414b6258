namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 mailbox (tblOffice365Mailbox), the user's by UserPrincipalName. Properties, as the
    /// General tab lists a single mailbox by reflection.</summary>
    public class Office365Mailbox
    {
        public int MailboxId { get; set; }
        public int OrganizationId { get; set; }
        public string UserPrincipalName { get; set; }
        public string DisplayName { get; set; }
        public string Alias { get; set; }
        public string PrimaryEmail { get; set; }
        public string EmailAddresses { get; set; }
        public string RecipientType { get; set; }
        public string RecipientTypeDetails { get; set; }
    }
}
