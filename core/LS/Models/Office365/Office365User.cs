using System;
using System.Collections.Generic;

namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 user as scanned (tblOffice365User), with the user's organization, mailboxes, groups,
    /// licences and assigned plans. Properties, as the General tab lists them by reflection. PasswordProfile is the
    /// Graph passwordProfile JSON. DisplayName, UserPrincipalName, Userdomain/Username (the directory user) and IsLicensed (a
    /// row in tblOffice365UserLicense) are what the organization page lists; Office365UserController leaves them unset.</summary>
    public class Office365User
    {
        public int UserId { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string UserPrincipalName { get; set; }
        public string Userdomain { get; set; }
        public string Username { get; set; }
        public bool IsLicensed { get; set; }
        public bool AccountEnabled { get; set; }
        public string Department { get; set; }
        public string DistinguishedName { get; set; }
        public bool IsGlobalAdministrator { get; set; }
        public string Mail { get; set; }
        public string ManagerDisplayName { get; set; }
        public string ManagerUpn { get; set; }
        public string ManagerUserdomain { get; set; }
        public string ManagerUsername { get; set; }
        public string PasswordPolicies { get; set; }
        public string PasswordProfile { get; set; }
        public DateTime? RefreshTokensValidFromDateTime { get; set; }
        public Office365Organization Organization { get; set; }
        public Office365Domain Domain { get; set; }
        public List<Office365Mailbox> Mailboxes { get; set; } = new List<Office365Mailbox>();
        public List<Office365Group> Groups { get; set; } = new List<Office365Group>();
        public List<Office365License> Licenses { get; set; } = new List<Office365License>();
        public List<Office365AssignedPlan> AssignedPlans { get; set; } = new List<Office365AssignedPlan>();
    }
}
