using LS.DAL;
using LS.Models.ActiveDirectory;

namespace LS.Controllers
{
    /// <summary>Local accounts of computers, from the repository.</summary>
    public class LocalUserController
    {
        private readonly LocalUserRepository repository;

        public LocalUserController(LocalUserRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>The account with this name on the computer named domain; null when there is none.</summary>
        public LocalUser GetLocalUser(string domain, string name)
        {
            return repository.GetLocalUser(domain, name);
        }
    }
}
