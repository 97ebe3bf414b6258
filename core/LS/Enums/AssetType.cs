namespace LS.Enums
{
    /// <summary>Kinds of asset (tblAssets.Assettype). The first commit gives EXCHANGE no number; its value is own.</summary>
    public enum AssetType
    {
        EXCHANGE = 1,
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
