namespace LS.Models.ChromeOs
{
    /// <summary>A disk volume of a Chrome OS device (tblChromeOsVolumes); the sizes are in bytes.</summary>
    public class ChromeOsVolume
    {
        public string Volume { get; set; }
        public long? StorageFree { get; set; }
        public long? StorageTotal { get; set; }
    }
}
