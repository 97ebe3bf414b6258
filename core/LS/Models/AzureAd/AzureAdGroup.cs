using System;

namespace LS.Models.AzureAd
{
    /// <summary>An Azure AD group (tblAzureAdGroup) that a user is a member of.</summary>
    public class AzureAdGroup
    {
        public string DisplayName;
        public string Description;
        public Guid AzureId;
    }
}
