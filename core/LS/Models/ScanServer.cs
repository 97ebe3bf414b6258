namespace LS.Models
{
    /// <summary>A scan server (tsysasservers) with the server-wide tasks it performs: credential-free device recognition
    /// and warranty tracking.</summary>
    public class ScanServer
    {
        public string ServerName;
        public bool EnableAssetRecognition;
        public bool EnableWarrantyScanning;
    }
}
