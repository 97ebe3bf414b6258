/*
 * Holds one licence's fields as plain settable properties; nothing here computes, checks or links
 * them, so unit totals or status logic belong to whoever fills them.
 */
namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 licence (tblOffice365License) assigned to a user.</summary>
    public class Office365License
    {
        public int LicenseId { get; set; }
        public string DisplayName { get; set; }
        public string SkuPartNumber { get; set; }
        public string CapabilityStatus { get; set; }
        public int ConsumedUnits { get; set; }
        public int PrepaidUnitsEnabled { get; set; }
        public int PrepaidUnitsSuspended { get; set; }
        public int PrepaidUnitsWarning { get; set; }
        public string AppliesTo { get; set; }
    }
}
