namespace LS.Enums
{
    /// <summary>The kinds of a user's data, one group of tabs each; the value is the tabs' data-parent-id. The first
    /// commit gives Office365 no number: the directory tabs use 1 and the Azure AD tabs 2, so it is 3 here (own).</summary>
    public enum UserDataType
    {
        Office365 = 3,
    }
}
