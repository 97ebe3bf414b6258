/*
 * Looks up a scanned Azure AD user by user principal name, then serves that user's tenant and
 * sign-ins by the numeric AzureAdUserID the lookup returned. GetSignInCount and GetSignIns
 * together page through sign-ins: the count gives the total and GetSignIns returns one window of
 * the same newest-first order. Each call runs its own queries and the class holds no fields, so
 * calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.AzureAd;

namespace LS.DAL
{
    /// <summary>Reads the scanned Azure AD users (tblAzureAdUser), their tenants (tblAzureAdTenant), group memberships
    /// (tblAzureAdGroup, tblAzureAdGroupMember) and sign-ins (tblAzureAdSignIn).</summary>
    public class AzureAdRepository
    {
        /// <summary>The user with this user principal name, with address, tenant and groups; null when there is none.</summary>
        public AzureAdUser GetAzureAdUserByUpn(string upn)
        {
            // The tenant is LEFT JOINed so that a user without a tenant is still returned; only
            // the first row found is used.
            DataRow row = DB.GetFirstDataRow(@"SELECT tblAzureAdUser.AzureAdUserID, tblAzureAdUser.AzureId, tblAzureAdUser.LastChanged,
                tblAzureAdUser.GivenName, tblAzureAdUser.Surname, tblAzureAdUser.DisplayName, tblAzureAdUser.UserPrincipalName, tblAzureAdUser.Mail,
                tblAzureAdUser.OtherMails, tblAzureAdUser.ProxyAddresses, tblAzureAdUser.ImAddresses, tblAzureAdUser.CreatedDateTime,
                tblAzureAdUser.BusinessPhones, tblAzureAdUser.MobilePhone, tblAzureAdUser.FaxNumber, tblAzureAdUser.StreetAddress, tblAzureAdUser.City,
                tblAzureAdUser.PostalCode, tblAzureAdUser.State, tblAzureAdUser.Country, tblAzureAdUser.OfficeLocation, tblAzureAdUser.PreferredLanguage,
                tblAzureAdUser.UsageLocation, tblAzureAdUser.MailboxTimeZone, tblAzureAdTenant.TenantId, tblAzureAdTenant.TenantName, tblAzureAdTenant.Type
                FROM tblAzureAdUser LEFT JOIN tblAzureAdTenant ON tblAzureAdTenant.AzureAdTenantID = tblAzureAdUser.AzureAdTenantID
                WHERE tblAzureAdUser.UserPrincipalName = @upn", DB.NewDBParameter("@upn", upn));
            if (row == null) return null;
            // NULL text columns come back from Convert.ToString as empty strings, not null; the
            // two dates go through ToDate, which keeps NULL as null.
            var user = new AzureAdUser
            {
                AzureAdUserId = Convert.ToInt32(row["AzureAdUserID"]),
                AzureId = ToGuid(row["AzureId"]),
                LastChanged = ToDate(row["LastChanged"]),
                GivenName = Convert.ToString(row["GivenName"]),
                Surname = Convert.ToString(row["Surname"]),
                DisplayName = Convert.ToString(row["DisplayName"]),
                UserPrincipalName = Convert.ToString(row["UserPrincipalName"]),
                Mail = Convert.ToString(row["Mail"]),
                OtherMails = Convert.ToString(row["OtherMails"]),
                ProxyAddresses = Convert.ToString(row["ProxyAddresses"]),
                ImAddresses = Convert.ToString(row["ImAddresses"]),
                CreatedDateTime = ToDate(row["CreatedDateTime"]),
                BusinessPhones = Convert.ToString(row["BusinessPhones"]),
                MobilePhone = Convert.ToString(row["MobilePhone"]),
                FaxNumber = Convert.ToString(row["FaxNumber"]),
                AzureAdUserAddress = new AzureAdUserAddress
                {
                    StreetAddress = Convert.ToString(row["StreetAddress"]),
                    City = Convert.ToString(row["City"]),
                    PostalCode = Convert.ToString(row["PostalCode"]),
                    State = Convert.ToString(row["State"]),
                    Country = Convert.ToString(row["Country"]),
                    OfficeLocation = Convert.ToString(row["OfficeLocation"]),
                    PreferredLanguage = Convert.ToString(row["PreferredLanguage"]),
                    UsageLocation = Convert.ToString(row["UsageLocation"]),
                    MailboxSettings = new AzureAdMailboxSettings { TimeZone = Convert.ToString(row["MailboxTimeZone"]) },
                },
            };
            // A user without a tenant shows here as a NULL TenantId from the LEFT JOIN, and
            // AzureAdTenantInfo is then left unset.
            if (row["TenantId"] != DBNull.Value)
                user.AzureAdTenantInfo = new AzureAdTenantInfo
                {
                    TenantId = ToGuid(row["TenantId"]),
                    TenantName = Convert.ToString(row["TenantName"]),
                    Type = Convert.ToString(row["Type"]),
                };
            // Groups are found through the member table by the user's AzureAdUserID and ordered by
            // display name; for a user in no group nothing is added.
            foreach (DataRow group in DB.ExecuteDataset(@"SELECT tblAzureAdGroup.DisplayName, tblAzureAdGroup.Description, tblAzureAdGroup.AzureId
                FROM tblAzureAdGroup INNER JOIN tblAzureAdGroupMember ON tblAzureAdGroupMember.AzureAdGroupID = tblAzureAdGroup.AzureAdGroupID
                WHERE tblAzureAdGroupMember.AzureAdUserID = @userId ORDER BY tblAzureAdGroup.DisplayName",
                DB.NewDBParameter("@userId", user.AzureAdUserId)).Rows)
                user.AdGroups.Add(new AzureAdGroup
                {
                    DisplayName = Convert.ToString(group["DisplayName"]),
                    Description = Convert.ToString(group["Description"]),
                    AzureId = ToGuid(group["AzureId"]),
                });
            // Address, mailbox time zone, tenant and groups are all filled by this one call;
            // sign-ins are read separately.
            return user;
        }

        /// <summary>The id and name of the user's tenant; null when the user has none.</summary>
        public AzureAdTenantInfo GetTenantIdAndNameByAdObjectId(int azureAdUserId)
        {
            // INNER JOIN, so a user without a tenant, or an id with no user, gives no row.
            DataRow row = DB.GetFirstDataRow(@"SELECT tblAzureAdTenant.TenantId, tblAzureAdTenant.TenantName FROM tblAzureAdTenant
                INNER JOIN tblAzureAdUser ON tblAzureAdUser.AzureAdTenantID = tblAzureAdTenant.AzureAdTenantID
                WHERE tblAzureAdUser.AzureAdUserID = @userId", DB.NewDBParameter("@userId", azureAdUserId));
            if (row == null) return null;
            // Type is not selected here, so it stays unset, unlike in GetAzureAdUserByUpn.
            return new AzureAdTenantInfo { TenantId = ToGuid(row["TenantId"]), TenantName = Convert.ToString(row["TenantName"]) };
        }

        /// <summary>How many sign-ins the user has.</summary>
        public int GetSignInCount(int azureAdUserId)
        {
            // Counts the same rows that GetSignIns pages over, so a caller can work out how many
            // pages there are.
            return Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAzureAdSignIn WHERE AzureAdUserID = @userId",
                DB.NewDBParameter("@userId", azureAdUserId)));
        }

        /// <summary>The user's sign-ins, newest first, from the first'th (0 the newest) on, at most count of them.</summary>
        public List<AzureAdLog> GetSignIns(int azureAdUserId, int first, int count)
        {
            var logs = new List<AzureAdLog>();
            // ROW_NUMBER numbers the user's sign-ins from 1, newest first, with AzureAdSignInID
            // breaking ties on equal times so the numbering stays the same between calls on
            // unchanged data. The window keeps numbers above first and up to first + count: first
            // 20 and count 10 give rows 21 to 30, and count 0 gives an empty list. NULL Mobile
            // reads as false and NULL ErrorCode as 0.
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT DateTimeUtc, IpAddress, CityName, CountryName, Summary, OperatingSystem, Mobile,
                ErrorCode, FailureDetails, Location, AppDisplayName FROM (SELECT tblAzureAdSignIn.*,
                ROW_NUMBER() OVER (ORDER BY DateTimeUtc DESC, AzureAdSignInID DESC) AS RowNumber
                FROM tblAzureAdSignIn WHERE AzureAdUserID = @userId) AS signins
                WHERE RowNumber > @first AND RowNumber <= @last ORDER BY RowNumber",
                DB.NewDBParameter("@userId", azureAdUserId), DB.NewDBParameter("@first", first), DB.NewDBParameter("@last", first + count)).Rows)
                logs.Add(new AzureAdLog
                {
                    DateTimeUtc = Convert.ToDateTime(row["DateTimeUtc"]),
                    IpAddress = Convert.ToString(row["IpAddress"]),
                    CityName = Convert.ToString(row["CityName"]),
                    CountryName = Convert.ToString(row["CountryName"]),
                    Summary = Convert.ToString(row["Summary"]),
                    OperatingSystem = Convert.ToString(row["OperatingSystem"]),
                    Mobile = row["Mobile"] != DBNull.Value && Convert.ToBoolean(row["Mobile"]),
                    ErrorCode = row["ErrorCode"] == DBNull.Value ? 0 : Convert.ToInt32(row["ErrorCode"]),
                    FailureDetails = Convert.ToString(row["FailureDetails"]),
                    Location = Convert.ToString(row["Location"]),
                    AppDisplayName = Convert.ToString(row["AppDisplayName"]),
                });
            return logs;
        }

        private static Guid ToGuid(object value)
        {
            Guid id;
            // Reads the value as text and parses it, so a NULL column or text that is not a GUID
            // yields Guid.Empty instead of throwing.
            return Guid.TryParse(Convert.ToString(value), out id) ? id : Guid.Empty;
        }

        private static DateTime? ToDate(object value)
        {
            // Keeps NULL as null; any other value goes through Convert.ToDateTime.
            return value == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(value);
        }
    }
}
