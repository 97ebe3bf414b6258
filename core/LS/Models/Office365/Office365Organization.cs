/*
 * Holds one scanned Microsoft 365 tenant as settable properties plus lists of its users,
 * administrators and domains; nothing here fills or cross-checks them.
 */
using System;
using System.Collections.Generic;

namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 organization (tenant) as scanned (tblOffice365Organization), with its users, the global
    /// administrators among them, and its domains (~/Software/OrganizationOffice365.aspx).</summary>
    public class Office365Organization
    {
        public Guid TenantId { get; set; }
        public string Displayname { get; set; }
        public string Country { get; set; }
        public string CountryName { get; set; }
        public string City { get; set; }
        /// <summary>
        /// An int, so leading zeros are lost and codes with letters cannot be held; null means none
        /// was set.
        /// </summary>
        public int? PostalCode { get; set; }
        public string State { get; set; }
        public string Street { get; set; }
        public string TelephoneNumber { get; set; }
        public bool? DirSyncEnabled { get; set; }
        public DateTime? CompanyLastDirSyncTime { get; set; }
        public DateTime LastScan { get; set; }
        /// <summary>
        /// Starts empty, as Domains and Users do, so callers can add or loop without a null check;
        /// nothing here keeps it in step with Users.
        /// </summary>
        public List<Office365User> Administrators { get; set; } = new List<Office365User>();
        public List<Office365Domain> Domains { get; set; } = new List<Office365Domain>();
        public List<Office365User> Users { get; set; } = new List<Office365User>();
    }
}
