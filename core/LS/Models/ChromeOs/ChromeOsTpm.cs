namespace LS.Models.ChromeOs
{
    /// <summary>The trusted platform module of a Chrome OS device (tblChromeOsTpm).</summary>
    public class ChromeOsTpm
    {
        public string Family { get; set; }
        public string SpecLevel { get; set; }
        public string Manufacturer { get; set; }
        public string TpmModel { get; set; }
        public string FirmwareVersion { get; set; }
        public string VendorSpecific { get; set; }
    }
}
