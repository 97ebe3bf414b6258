using LS.DAL;
using LS.Models.Office365;

namespace LS.Controllers.Office365
{
    /// <summary>The scanned Microsoft 365 organizations (tenants), from the repository.</summary>
    public class Office365OrganizationController
    {
        private readonly Office365Repository repository;

        public Office365OrganizationController(Office365Repository repository)
        {
            this.repository = repository;
        }

        /// <summary>The organization with this tenant id and all its data; null when there is none.</summary>
        public Office365Organization GetAllOrganizationData(string tenantId)
        {
            return repository.GetAllOrganizationData(tenantId);
        }
    }
}
