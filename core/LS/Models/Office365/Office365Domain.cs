namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 organization's domain (tblOffice365Domain), as the organization page lists it. Office365UserController
    /// leaves a user's Domain null.</summary>
    public class Office365Domain
    {
        public string DomainName { get; set; }
        public string AuthenticationType { get; set; }
        public bool? IsAdminManaged { get; set; }
        public bool? IsDefault { get; set; }
        public bool? IsInitial { get; set; }
        public bool? IsRoot { get; set; }
        public bool? IsVerified { get; set; }
        public string SupportedServices { get; set; }
    }
}
