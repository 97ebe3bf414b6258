/*
 * Assembles one Microsoft 365 user from the scanned tables with a chain of separate queries. The
 * user row is read first by user principal name; the organization is then found by the user's
 * OrganizationId, the mailboxes by the same principal name, and the groups, licences and assigned
 * plans by the user's UserId. Each later query depends on ids from that first row, so it must come
 * first. Text and Number turn database NULLs into null and 0 for the many nullable columns.
 */
using System;
using System.Data;
using LS.Models.Office365;

namespace LS.Controllers.Office365
{
    /// <summary>Microsoft 365 users as scanned: tblOffice365User with the organization (tblOffice365Organization),
    /// mailboxes (tblOffice365Mailbox), groups (tblOffice365Group, tblOffice365GroupMember), licences
    /// (tblOffice365License, tblOffice365UserLicense) and assigned plans (tblOffice365AssignedPlan).</summary>
    public static class Office365UserController
    {
        /// <summary>The user with this user principal name and all of the user's data; null when there is none.</summary>
        public static Office365User GetAllUserData(string upn)
        {
            DataRow row = DB.GetFirstDataRow(@"SELECT UserId, OrganizationId, AccountEnabled, Department, DistinguishedName, IsGlobalAdministrator,
                Mail, ManagerDisplayName, ManagerUpn, ManagerUserdomain, ManagerUsername, PasswordPolicies, PasswordProfile, RefreshTokensValidFromDateTime
                FROM tblOffice365User WHERE UserPrincipalName = @upn", DB.NewDBParameter("@upn", upn));
            // An unknown principal name ends the call with null before any other query runs.
            if (row == null) return null;
            // UserId and OrganizationId are converted without a NULL check because the later
            // queries need them, and a NULL there would throw InvalidCastException. The two flags
            // read NULL as false, while a NULL RefreshTokensValidFromDateTime stays a null date.
            var user = new Office365User
            {
                UserId = Convert.ToInt32(row["UserId"]),
                OrganizationId = Convert.ToInt32(row["OrganizationId"]),
                AccountEnabled = row["AccountEnabled"] != DBNull.Value && Convert.ToBoolean(row["AccountEnabled"]),
                Department = Text(row["Department"]),
                DistinguishedName = Text(row["DistinguishedName"]),
                IsGlobalAdministrator = row["IsGlobalAdministrator"] != DBNull.Value && Convert.ToBoolean(row["IsGlobalAdministrator"]),
                Mail = Text(row["Mail"]),
                ManagerDisplayName = Text(row["ManagerDisplayName"]),
                ManagerUpn = Text(row["ManagerUpn"]),
                ManagerUserdomain = Text(row["ManagerUserdomain"]),
                ManagerUsername = Text(row["ManagerUsername"]),
                PasswordPolicies = Text(row["PasswordPolicies"]),
                PasswordProfile = Text(row["PasswordProfile"]),
                RefreshTokensValidFromDateTime = row["RefreshTokensValidFromDateTime"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["RefreshTokensValidFromDateTime"]),
            };
            // The organization is looked up by the id just read; when no row matches,
            // user.Organization is not set here.
            DataRow organization = DB.GetFirstDataRow(@"SELECT TenantId, Displayname, Country, CountryName, City, PostalCode, State, Street,
                TelephoneNumber, DirSyncEnabled, CompanyLastDirSyncTime, LastScan FROM tblOffice365Organization WHERE OrganizationId = @organizationId",
                DB.NewDBParameter("@organizationId", user.OrganizationId));
            // A TenantId that is not a parsable GUID becomes Guid.Empty; this includes NULL, which
            // Convert.ToString turns into an empty string. A NULL LastScan becomes
            // DateTime.MinValue, unlike the other dates here, which become null.
            if (organization != null)
                user.Organization = new Office365Organization
                {
                    TenantId = Guid.TryParse(Convert.ToString(organization["TenantId"]), out Guid tenantId) ? tenantId : Guid.Empty,
                    Displayname = Text(organization["Displayname"]),
                    Country = Text(organization["Country"]),
                    CountryName = Text(organization["CountryName"]),
                    City = Text(organization["City"]),
                    PostalCode = organization["PostalCode"] == DBNull.Value ? (int?)null : Convert.ToInt32(organization["PostalCode"]),
                    State = Text(organization["State"]),
                    Street = Text(organization["Street"]),
                    TelephoneNumber = Text(organization["TelephoneNumber"]),
                    DirSyncEnabled = organization["DirSyncEnabled"] == DBNull.Value ? (bool?)null : Convert.ToBoolean(organization["DirSyncEnabled"]),
                    CompanyLastDirSyncTime = organization["CompanyLastDirSyncTime"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(organization["CompanyLastDirSyncTime"]),
                    LastScan = organization["LastScan"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(organization["LastScan"]),
                };
            // Mailboxes are matched on the principal name rather than the user id and come sorted
            // by display name. Add is called on user.Mailboxes straight away, so the model must
            // supply that list non-null, as it must for Groups, Licenses and AssignedPlans below.
            foreach (DataRow mailbox in DB.ExecuteDataset(@"SELECT MailboxId, OrganizationId, UserPrincipalName, DisplayName, Alias, PrimaryEmail,
                EmailAddresses, RecipientType, RecipientTypeDetails FROM tblOffice365Mailbox WHERE UserPrincipalName = @upn ORDER BY DisplayName",
                DB.NewDBParameter("@upn", upn)).Rows)
                user.Mailboxes.Add(new Office365Mailbox
                {
                    MailboxId = Convert.ToInt32(mailbox["MailboxId"]),
                    OrganizationId = Convert.ToInt32(mailbox["OrganizationId"]),
                    UserPrincipalName = Text(mailbox["UserPrincipalName"]),
                    DisplayName = Text(mailbox["DisplayName"]),
                    Alias = Text(mailbox["Alias"]),
                    PrimaryEmail = Text(mailbox["PrimaryEmail"]),
                    EmailAddresses = Text(mailbox["EmailAddresses"]),
                    RecipientType = Text(mailbox["RecipientType"]),
                    RecipientTypeDetails = Text(mailbox["RecipientTypeDetails"]),
                });
            // Groups come through the membership table, joined on GroupId and filtered by the
            // user's UserId, so a group with two membership rows for this user appears twice.
            foreach (DataRow group in DB.ExecuteDataset(@"SELECT tblOffice365Group.GroupId, tblOffice365Group.DisplayName, tblOffice365Group.Description,
                tblOffice365Group.GroupType, tblOffice365Group.Mail, tblOffice365Group.MailNickname, tblOffice365Group.ProxyAddresses
                FROM tblOffice365Group INNER JOIN tblOffice365GroupMember ON tblOffice365GroupMember.GroupId = tblOffice365Group.GroupId
                WHERE tblOffice365GroupMember.UserId = @userId ORDER BY tblOffice365Group.DisplayName", DB.NewDBParameter("@userId", user.UserId)).Rows)
                user.Groups.Add(new Office365Group
                {
                    GroupId = Convert.ToInt32(group["GroupId"]),
                    DisplayName = Text(group["DisplayName"]),
                    Description = Text(group["Description"]),
                    GroupType = Text(group["GroupType"]),
                    Mail = Text(group["Mail"]),
                    MailNickname = Text(group["MailNickname"]),
                    ProxyAddresses = Text(group["ProxyAddresses"]),
                });
            // Licences are joined the same way through tblOffice365UserLicense; the four unit
            // counts go through Number, so NULL reads as 0.
            foreach (DataRow license in DB.ExecuteDataset(@"SELECT tblOffice365License.LicenseId, tblOffice365License.DisplayName, tblOffice365License.SkuPartNumber,
                tblOffice365License.CapabilityStatus, tblOffice365License.ConsumedUnits, tblOffice365License.PrepaidUnitsEnabled,
                tblOffice365License.PrepaidUnitsSuspended, tblOffice365License.PrepaidUnitsWarning, tblOffice365License.AppliesTo
                FROM tblOffice365License INNER JOIN tblOffice365UserLicense ON tblOffice365UserLicense.LicenseId = tblOffice365License.LicenseId
                WHERE tblOffice365UserLicense.UserId = @userId ORDER BY tblOffice365License.DisplayName", DB.NewDBParameter("@userId", user.UserId)).Rows)
                user.Licenses.Add(new Office365License
                {
                    LicenseId = Convert.ToInt32(license["LicenseId"]),
                    DisplayName = Text(license["DisplayName"]),
                    SkuPartNumber = Text(license["SkuPartNumber"]),
                    CapabilityStatus = Text(license["CapabilityStatus"]),
                    ConsumedUnits = Number(license["ConsumedUnits"]),
                    PrepaidUnitsEnabled = Number(license["PrepaidUnitsEnabled"]),
                    PrepaidUnitsSuspended = Number(license["PrepaidUnitsSuspended"]),
                    PrepaidUnitsWarning = Number(license["PrepaidUnitsWarning"]),
                    AppliesTo = Text(license["AppliesTo"]),
                });
            // Plans are read by UserId and sorted by service; AssignedTimeStamp has no NULL check,
            // so a NULL there throws InvalidCastException.
            foreach (DataRow plan in DB.ExecuteDataset(@"SELECT Service, CapabilityStatus, AssignedTimeStamp FROM tblOffice365AssignedPlan
                WHERE UserId = @userId ORDER BY Service", DB.NewDBParameter("@userId", user.UserId)).Rows)
                user.AssignedPlans.Add(new Office365AssignedPlan
                {
                    Service = Text(plan["Service"]),
                    CapabilityStatus = Text(plan["CapabilityStatus"]),
                    AssignedTimeStamp = Convert.ToDateTime(plan["AssignedTimeStamp"]),
                });
            // Every call builds a new object from the database; nothing here is cached.
            return user;
        }

        // A database NULL is null, so that the General tab leaves the property out.
        private static string Text(object value)
        {
            return value == DBNull.Value ? null : Convert.ToString(value);
        }

        /// <summary>
        /// A database NULL counts as 0, so no recorded units and zero units look the same.
        /// Convert.ToInt32 rounds a fractional value to the nearest even number on ties: 2.5
        /// becomes 2 and 3.5 becomes 4.
        /// </summary>
        private static int Number(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
