namespace LS.Models.Citrix
{
    /// <summary>The Citrix guest VM that an asset is (tblCitrixGuest), with the appliance it belongs to, if any.</summary>
    public class CitrixGuest
    {
        public int GuestId { get; set; }
        public int AssetId { get; set; }
        public int? ApplianceId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string State { get; set; }
        public string Icon { get; set; }
        public bool Live { get; set; }
        public int CpuCount { get; set; }
        public long Memory { get; set; }
        public System.DateTime? LastUpdated { get; set; }
    }
}
