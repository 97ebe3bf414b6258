namespace LS.Enums
{
    /// <summary>Kinds of asset (tblAssets.Assettype). The first commit gives EXCHANGE, WindowsPhone, WorkstationIOS
    /// and ClusterOt no number; their values are own (the Intune section names 200, 201, 204 and 206 as numbers).</summary>
    public enum AssetType
    {
        EXCHANGE = 1,
        WindowsPhone = 202,
        WorkstationIOS = 205,
        ClusterOt = 300,
    }

    public static class AssetTypeMethods
    {
        /// <summary>The image (under ~/images/) shown for the kind.</summary>
        public static string GetIcon(this AssetType type)
        {
            return "email.png";
        }
    }
}
