namespace LS.Models.Citrix
{
    /// <summary>The Citrix guest VM that an asset is (tblCitrixGuest), with the appliance it belongs to, if any.</summary>
    public class CitrixGuest
    {
        public int GuestId { get; set; }
        public int AssetId { get; set; }
        public int? ApplianceId { get; set; }
    }
}
