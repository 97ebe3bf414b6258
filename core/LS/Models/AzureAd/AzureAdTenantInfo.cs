using System;

namespace LS.Models.AzureAd
{
    /// <summary>The Azure AD tenant (tblAzureAdTenant) that a user belongs to.</summary>
    public class AzureAdTenantInfo
    {
        public Guid TenantId;
        public string TenantName;
        public string Type;
    }
}
