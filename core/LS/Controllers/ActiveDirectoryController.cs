using System.Collections.Generic;
using System.Data;
using LS.DAL;
using LS.Models.ActiveDirectory;

namespace LS.Controllers
{
    /// <summary>Directory users and their tabs' data, from the repository. A user is found by domain and name when both
    /// are given, else by e-mail, else by user principal name.</summary>
    public class ActiveDirectoryController
    {
        private readonly ActiveDirectoryRepository repository;

        public ActiveDirectoryController(ActiveDirectoryRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>The user with groups and last computer logons; null when there is none.</summary>
        public AdUser GetAdUser(string userdomain, string username, string email, string upn)
        {
            return repository.GetAdUser(userdomain, username, email, upn);
        }

        /// <summary>The user's organization data; null when there is no such user.</summary>
        public AdUserOrganization GetAdUserOrganization(string userdomain, string username, string email, string upn)
        {
            return repository.GetAdUserId(userdomain, username, email, upn) == null ? null : new AdUserOrganization();
        }

        /// <summary>The user's address; null when there is no such user.</summary>
        public AdUserAddress GetAdUserAddress(string userdomain, string username, string email, string upn)
        {
            return repository.GetAdUserId(userdomain, username, email, upn) == null ? null : new AdUserAddress();
        }

        /// <summary>The user's audit data; null when there is no such user.</summary>
        public AdUserAudit GetAdUserAudit(string userdomain, string username, string email, string upn)
        {
            return repository.GetAdUserId(userdomain, username, email, upn) == null ? null : new AdUserAudit();
        }

        /// <summary>The user's further values that are no phone numbers; empty when there is no such user.</summary>
        public List<AdProperty> GetExtensionAttributes(string userdomain, string username, string email, string upn)
        {
            int? userId = repository.GetAdUserId(userdomain, username, email, upn);
            return userId == null ? new List<AdProperty>() : repository.GetProperties(userId.Value, false);
        }

        /// <summary>The user's further phone numbers (AdPropertyType kinds); empty when there is no such user.</summary>
        public List<AdProperty> GetPhonesList(string userdomain, string username, string email, string upn)
        {
            int? userId = repository.GetAdUserId(userdomain, username, email, upn);
            return userId == null ? new List<AdProperty>() : repository.GetProperties(userId.Value, true);
        }

        /// <summary>The user's phone numbers and notes: one row (Telephone, Homephone, Mobile, IpPhone, Fax, Pager, Info),
        /// none when there is no such user.</summary>
        public DataTable GetPhoneUserData(string userdomain, string username, string email, string upn)
        {
            return repository.GetPhoneUserData(userdomain, username, email, upn);
        }

        /// <summary>The domains of the directory users.</summary>
        public List<string> GetAllUserdomains()
        {
            return repository.GetAllUserdomains();
        }
    }
}
