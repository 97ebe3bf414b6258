using System.Collections.Generic;
using LS.DAL;
using LS.Models.AzureAd;

namespace LS.Controllers
{
    /// <summary>Azure AD users, their tenants and sign-ins, from the repository.</summary>
    public class AzureAdController
    {
        private readonly AzureAdRepository repository;

        public AzureAdController(AzureAdRepository repository)
        {
            this.repository = repository;
        }

        public AzureAdUser GetAzureAdUserByUpn(string upn)
        {
            return repository.GetAzureAdUserByUpn(upn);
        }

        /// <summary>The tenant of the user with this AzureAdUserId.</summary>
        public AzureAdTenantInfo GetTenantIdAndNameByAdObjectId(int azureAdUserId)
        {
            return repository.GetTenantIdAndNameByAdObjectId(azureAdUserId);
        }

        public int GetSignInCount(int azureAdUserId)
        {
            return repository.GetSignInCount(azureAdUserId);
        }

        /// <summary>One page (pageNumber, from 0) of the user's sign-ins, newest first.</summary>
        public List<AzureAdLog> GetSignIns(int azureAdUserId, int pageNumber, int pageSize)
        {
            return repository.GetSignIns(azureAdUserId, pageNumber * pageSize, pageSize);
        }
    }
}
