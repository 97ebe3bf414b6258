namespace LS.Models.Citrix
{
    /// <summary>A physical block device that connects a host to a storage repository (tblCitrixPhysicalBlockDevice).</summary>
    public class CitrixPhysicalBlockDevice
    {
        public string Location { get; set; }
        public string Type { get; set; }
        public string Username { get; set; }
        public string Version { get; set; }
        public bool CurrentlyAttached { get; set; }
    }
}
