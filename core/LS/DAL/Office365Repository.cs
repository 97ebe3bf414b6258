/*
 * Loads one Microsoft 365 organization by tenant id with three queries: first the organization
 * row, then its users, then its domains. The user and domain queries are keyed by the
 * organization's numeric OrganizationId. Global administrators are added to both Users and
 * Administrators, so each of them is one object held in two lists. Text turns NULL text columns
 * into null and Flag turns NULL domain flags into null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Office365;

namespace LS.DAL
{
    /// <summary>Reads the scanned Microsoft 365 organizations (tblOffice365Organization) with their users
    /// (tblOffice365User; licensed: a row in tblOffice365UserLicense) and domains (tblOffice365Domain).</summary>
    public class Office365Repository
    {
        /// <summary>The organization with this tenant id, its global administrators, domains and users; null when there is none.</summary>
        public Office365Organization GetAllOrganizationData(string tenantId)
        {
            DataRow row = DB.GetFirstDataRow(@"SELECT OrganizationId, TenantId, Displayname, Country, CountryName, City, PostalCode, State, Street,
                TelephoneNumber, DirSyncEnabled, CompanyLastDirSyncTime, LastScan FROM tblOffice365Organization WHERE TenantId = @tenantId",
                DB.NewDBParameter("@tenantId", tenantId));
            // With no matching organization the method returns null at once, and the user and
            // domain queries never run.
            if (row == null) return null;
            // This numeric key, not the tenant guid, links the users and domains to the
            // organization.
            int organizationId = Convert.ToInt32(row["OrganizationId"]);
            // A TenantId that does not parse as a guid gives Guid.Empty. A NULL LastScan gives
            // DateTime.MinValue, while the other nullable columns give null.
            var organization = new Office365Organization
            {
                TenantId = Guid.TryParse(Convert.ToString(row["TenantId"]), out Guid id) ? id : Guid.Empty,
                Displayname = Text(row["Displayname"]),
                Country = Text(row["Country"]),
                CountryName = Text(row["CountryName"]),
                City = Text(row["City"]),
                PostalCode = row["PostalCode"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["PostalCode"]),
                State = Text(row["State"]),
                Street = Text(row["Street"]),
                TelephoneNumber = Text(row["TelephoneNumber"]),
                DirSyncEnabled = row["DirSyncEnabled"] == DBNull.Value ? (bool?)null : Convert.ToBoolean(row["DirSyncEnabled"]),
                CompanyLastDirSyncTime = row["CompanyLastDirSyncTime"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["CompanyLastDirSyncTime"]),
                LastScan = row["LastScan"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["LastScan"]),
            };
            // The EXISTS subquery turns licensing into 1 or 0, so each user comes back as one row
            // however many license rows they have. Users are sorted by DisplayName.
            foreach (DataRow user in DB.ExecuteDataset(@"SELECT UserId, DisplayName, UserPrincipalName, Userdomain, Username, Mail,
                IsGlobalAdministrator, PasswordPolicies, CASE WHEN EXISTS (SELECT LicenseId FROM tblOffice365UserLicense
                WHERE tblOffice365UserLicense.UserId = tblOffice365User.UserId) THEN 1 ELSE 0 END AS IsLicensed
                FROM tblOffice365User WHERE OrganizationId = @organizationId ORDER BY DisplayName",
                DB.NewDBParameter("@organizationId", organizationId)).Rows)
            {
                // IsGlobalAdministrator reads NULL as false. OrganizationId is copied from the
                // organization row, not read from the user row.
                var o365User = new Office365User
                {
                    UserId = Convert.ToInt32(user["UserId"]),
                    OrganizationId = organizationId,
                    DisplayName = Text(user["DisplayName"]),
                    UserPrincipalName = Text(user["UserPrincipalName"]),
                    Userdomain = Text(user["Userdomain"]),
                    Username = Text(user["Username"]),
                    Mail = Text(user["Mail"]),
                    IsGlobalAdministrator = user["IsGlobalAdministrator"] != DBNull.Value && Convert.ToBoolean(user["IsGlobalAdministrator"]),
                    PasswordPolicies = Text(user["PasswordPolicies"]),
                    IsLicensed = Convert.ToInt32(user["IsLicensed"]) == 1,
                };
                organization.Users.Add(o365User);
                // Administrators holds the same objects as Users, so a change made through one
                // list shows in the other.
                if (o365User.IsGlobalAdministrator) organization.Administrators.Add(o365User);
            }
            // Domains are sorted by DomainName, and each flag stays null when its column is NULL.
            foreach (DataRow domain in DB.ExecuteDataset(@"SELECT DomainName, AuthenticationType, IsAdminManaged, IsDefault, IsInitial, IsRoot,
                IsVerified, SupportedServices FROM tblOffice365Domain WHERE OrganizationId = @organizationId ORDER BY DomainName",
                DB.NewDBParameter("@organizationId", organizationId)).Rows)
                organization.Domains.Add(new Office365Domain
                {
                    DomainName = Text(domain["DomainName"]),
                    AuthenticationType = Text(domain["AuthenticationType"]),
                    IsAdminManaged = Flag(domain["IsAdminManaged"]),
                    IsDefault = Flag(domain["IsDefault"]),
                    IsInitial = Flag(domain["IsInitial"]),
                    IsRoot = Flag(domain["IsRoot"]),
                    IsVerified = Flag(domain["IsVerified"]),
                    SupportedServices = Text(domain["SupportedServices"]),
                });
            // An organization with no users or domains is still returned, with those collections
            // left as they were before the loops.
            return organization;
        }

        /// <summary>
        /// Keeps a NULL column as null, apart from an empty string, which Convert.ToString alone
        /// would not do.
        /// </summary>
        private static string Text(object value)
        {
            return value == DBNull.Value ? null : Convert.ToString(value);
        }

        /// <summary>
        /// Same rule as for text: DBNull gives null, and any other value goes through
        /// Convert.ToBoolean.
        /// </summary>
        private static bool? Flag(object value)
        {
            return value == DBNull.Value ? (bool?)null : Convert.ToBoolean(value);
        }
    }
}
