namespace LS.Enums
{
    public static class FeatureErrorTypeExtensions
    {
        /// <summary>The image (under ~/images/) that FeatureError.aspx shows beside the banner: the error icon when
        /// the asset limit is reached, the warning icon for a warning, else the info icon of a disabled feature.</summary>
        public static string GetIcon(this FeatureErrorType error)
        {
            switch (error)
            {
                case FeatureErrorType.AssetLimitReached:
                case FeatureErrorType.AssetLimitReachedHard:
                    return "Error24.png";
                case FeatureErrorType.AssetLimitNear:
                case FeatureErrorType.PartialCredentialsExceeded:
                case FeatureErrorType.AutoUpdateHours:
                    return "Warning32.png";
                default:
                    return "info2.png";
            }
        }
    }
}
