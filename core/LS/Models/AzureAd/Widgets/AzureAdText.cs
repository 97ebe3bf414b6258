namespace LS.Models.AzureAd.Widgets
{
    /// <summary>The name under which the console shows Azure AD.</summary>
    public static class AzureAdText
    {
        public const string TEXT = "Microsoft Entra ID (Azure Active Directory)";
    }
}
