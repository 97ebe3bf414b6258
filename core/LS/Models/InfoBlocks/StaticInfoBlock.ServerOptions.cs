namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The help blocks of the server options page (~/configuration/ServerOptions/Default.aspx): cleanup actions,
        /// asset and user cleanup done by a linked cloud site, credential-free device recognition, warranty tracking,
        /// lifecycle data, proxy settings, event log scanning, fallback scanning and the service restart that some options need.</summary>
        public static readonly StaticInfoBlock CleanupActions = new StaticInfoBlock(60);
        public static readonly StaticInfoBlock AssetCleanupInCloud = new StaticInfoBlock(61);
        public static readonly StaticInfoBlock UserCleanupInCloud = new StaticInfoBlock(62);
        public static readonly StaticInfoBlock AssetRecognition = new StaticInfoBlock(63);
        public static readonly StaticInfoBlock WarrantyTracking = new StaticInfoBlock(64);
        public static readonly StaticInfoBlock LifecycleData = new StaticInfoBlock(65);
        public static readonly StaticInfoBlock ProxySettings = new StaticInfoBlock(66);
        public static readonly StaticInfoBlock EventlogScanning = new StaticInfoBlock(67);
        public static readonly StaticInfoBlock FallbackScanning = new StaticInfoBlock(68);
        public static readonly StaticInfoBlock RestartRequired = new StaticInfoBlock(69);
    }
}
