namespace LS.Enums
{
    /// <summary>The kinds of an Active Directory user's data, one tab each; the value is the tab's data-id (part 061's
    /// Phones tab: 3). PHONES (part 041) is Phone (part 061).</summary>
    public enum OnPremisesAdUserDataType
    {
        Phone = 3,
        PHONES = Phone,
    }

    public static class OnPremisesAdUserDataTypeMethods
    {
        /// <summary>The image (under ~/images/) beside the kind's tab heading.</summary>
        public static string GetIcon(this OnPremisesAdUserDataType type)
        {
            return "mobile-phone.png";
        }
    }
}
