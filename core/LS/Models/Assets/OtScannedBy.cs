namespace LS.Models.Assets
{
    /// <summary>The scan server (sensor), target, protocol and port through which an OT component was last scanned
    /// (tblOtScannedBy).</summary>
    public class OtScannedBy
    {
        public string SensorName { get; set; }
        public string ScanTargetName { get; set; }
        public string ProtocolName { get; set; }
        public int Port { get; set; }
    }

    /// <summary>The kind of an OT component. No first-commit file names its members (the page only shows the stored
    /// number's name), so it has none.</summary>
    public enum OtComponentType
    {
    }
}
