using System;
using System.Collections.Generic;

namespace LS.Models.AzureAd
{
    /// <summary>A Microsoft Entra ID (Azure AD) user as scanned (tblAzureAdUser), with the user's address, tenant and
    /// group memberships. OtherMails, ProxyAddresses, ImAddresses and BusinessPhones are comma-separated lists.</summary>
    public class AzureAdUser
    {
        public int AzureAdUserId;
        public Guid AzureId;
        public DateTime? LastChanged;
        public string GivenName;
        public string Surname;
        public string DisplayName;
        public string UserPrincipalName;
        public string Mail;
        public string OtherMails;
        public string ProxyAddresses;
        public string ImAddresses;
        public DateTime? CreatedDateTime;
        public string BusinessPhones;
        public string MobilePhone;
        public string FaxNumber;
        public AzureAdUserAddress AzureAdUserAddress;
        public AzureAdTenantInfo AzureAdTenantInfo;
        public List<AzureAdGroup> AdGroups = new List<AzureAdGroup>();
    }
}
