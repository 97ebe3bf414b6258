namespace LS.Enums
{
    /// <summary>The kinds of an Exchange user's data, one tab each. Part 041 shows BASIC's icon on the Azure AD user's
    /// address and organization tabs.</summary>
    public enum ExchangeUserDataType
    {
        BASIC = 1,
    }

    public static class ExchangeUserDataTypeMethods
    {
        /// <summary>The image (under ~/images/) beside the kind's tab heading.</summary>
        public static string GetIcon(this ExchangeUserDataType type)
        {
            return "user.png";
        }
    }
}
