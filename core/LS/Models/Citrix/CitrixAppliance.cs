namespace LS.Models.Citrix
{
    /// <summary>A Citrix appliance that guests belong to (tblCitrixAppliance).</summary>
    public class CitrixAppliance
    {
        public int ApplianceId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Guests { get; set; }
    }
}
