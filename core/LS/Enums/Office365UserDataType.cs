namespace LS.Enums
{
    /// <summary>The kinds of a Microsoft 365 user's data, one tab each; the value is the tab's data-id (General, as
    /// the other General tabs: 1).</summary>
    public enum Office365UserDataType
    {
        General = 1,
    }

    public static class Office365UserDataTypeMethods
    {
        /// <summary>The image (under ~/images/) beside the kind's tab heading.</summary>
        public static string GetIcon(this Office365UserDataType type)
        {
            return "office365_16.png";
        }
    }
}
