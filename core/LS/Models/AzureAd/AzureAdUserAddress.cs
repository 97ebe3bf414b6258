namespace LS.Models.AzureAd
{
    /// <summary>An Azure AD user's address and locale (columns of tblAzureAdUser).</summary>
    public class AzureAdUserAddress
    {
        public string StreetAddress;
        public string City;
        public string PostalCode;
        public string State;
        public string Country;
        public string OfficeLocation;
        public string PreferredLanguage;
        public string UsageLocation;
        public AzureAdMailboxSettings MailboxSettings;
    }

    /// <summary>The settings of an Azure AD user's mailbox.</summary>
    public class AzureAdMailboxSettings
    {
        public string TimeZone;
    }
}
