using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Models.ActiveDirectory;

namespace LS.DAL
{
    /// <summary>Reads the scanned directory users (tblADusers), their groups (tblADGroups, tblADMembership), further
    /// values (tblADUserProperties) and the computers users logged on to (tblCPlogoninfo with tblAssets). A user is
    /// found by domain and name when both are given, else by e-mail, else by user principal name.</summary>
    public class ActiveDirectoryRepository
    {
        private static readonly int[] PhoneKinds = Enum.GetValues(typeof(AdPropertyType)).Cast<int>().ToArray();

        /// <summary>The user with the user's groups and last computer logons; null when there is none.</summary>
        public AdUser GetAdUser(string userdomain, string username, string email, string upn)
        {
            DataRow row = FindUser(@"SELECT ADUserID, Username, Userdomain, Firstname, Initials, Lastname, Name, Displayname, UPN, Email,
                Webpages, Description, OU, ObjectSID, ProfilePath, LogonScript, HomeDirectory, WhenCreated, WhenChanged, Lastchanged, Picture
                FROM tblADusers", userdomain, username, email, upn);
            if (row == null) return null;
            var user = new AdUser
            {
                AdUserId = Convert.ToInt32(row["ADUserID"]),
                Username = Convert.ToString(row["Username"]),
                Userdomain = Convert.ToString(row["Userdomain"]),
                FirstName = Convert.ToString(row["Firstname"]),
                Initials = Convert.ToString(row["Initials"]),
                LastName = Convert.ToString(row["Lastname"]),
                Name = Convert.ToString(row["Name"]),
                DisplayName = Convert.ToString(row["Displayname"]),
                Upn = Convert.ToString(row["UPN"]),
                Email = Convert.ToString(row["Email"]),
                WebPages = Convert.ToString(row["Webpages"]).Split(',').Select(page => page.Trim()).Where(page => page != "").ToList(),
                Description = Convert.ToString(row["Description"]),
                Ou = Convert.ToString(row["OU"]),
                ObjectSid = Convert.ToString(row["ObjectSID"]),
                ProfilePath = Convert.ToString(row["ProfilePath"]),
                LogonScript = Convert.ToString(row["LogonScript"]),
                HomeDirectory = Convert.ToString(row["HomeDirectory"]),
                WhenCreated = ToDate(row["WhenCreated"]),
                WhenChanged = ToDate(row["WhenChanged"]),
                LastChanged = ToDate(row["Lastchanged"]),
                Picture = row["Picture"] is byte[] picture && picture.Length > 0 ? Convert.ToBase64String(picture) : null,
            };
            foreach (DataRow group in DB.ExecuteDataset(@"SELECT tblADGroups.ADObjectID, tblADGroups.Name, tblADGroups.Type, tblADGroups.Description
                FROM tblADGroups INNER JOIN tblADMembership ON tblADMembership.ADObjectID = tblADGroups.ADObjectID
                WHERE tblADMembership.ADUserID = @userId ORDER BY tblADGroups.Name", DB.NewDBParameter("@userId", user.AdUserId)).Rows)
                user.AdGroups.Add(new AdGroup
                {
                    AdObjectId = Convert.ToInt32(group["ADObjectID"]),
                    Name = Convert.ToString(group["Name"]),
                    Type = Convert.ToString(group["Type"]),
                    Description = Convert.ToString(group["Description"]),
                });
            user.LastComputerLogons = GetLastComputerLogons(user.Userdomain, user.Username);
            return user;
        }

        /// <summary>The id of the user (tblADusers.ADUserID); null when there is none.</summary>
        public int? GetAdUserId(string userdomain, string username, string email, string upn)
        {
            DataRow row = FindUser("SELECT ADUserID FROM tblADusers", userdomain, username, email, upn);
            return row == null ? (int?)null : Convert.ToInt32(row["ADUserID"]);
        }

        /// <summary>The 50 computers that the account last logged on to, the latest first: AssetID, AssetUnique, OS, SP,
        /// Domain (the computer's), lastlogon and Description.</summary>
        public DataTable GetLastComputerLogons(string userdomain, string username)
        {
            return DB.ExecuteDataset(@"SELECT TOP 50 tblAssets.AssetID, tblAssets.AssetUnique, tsysOS.OSname AS OS, tblAssets.SP, tblAssets.Domain,
                tblCPlogoninfo.Logontime AS lastlogon, tblAssets.Description
                FROM tblCPlogoninfo INNER JOIN tblAssets ON tblAssets.AssetID = tblCPlogoninfo.AssetID
                LEFT JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode
                WHERE tblCPlogoninfo.Domain = @domain AND tblCPlogoninfo.Username = @username
                ORDER BY tblCPlogoninfo.Logontime DESC", DB.NewDBParameter("@domain", userdomain ?? ""), DB.NewDBParameter("@username", username ?? ""));
        }

        /// <summary>The user's phone numbers (columns Telephone, Homephone, Mobile, IpPhone, Fax, Pager) and notes (Info):
        /// one row, none when there is no such user.</summary>
        public DataTable GetPhoneUserData(string userdomain, string username, string email, string upn)
        {
            var where = Where(userdomain, username, email, upn, out IDbDataParameter[] parameters);
            if (where == null) return new DataTable();
            return DB.ExecuteDataset("SELECT Phone AS Telephone, Homephone, Mobile, IpPhone, Fax, Pager, Info FROM tblADusers" + where, parameters);
        }

        /// <summary>The user's further values, of the phone kinds (phones true) or of the other kinds.</summary>
        public List<AdProperty> GetProperties(int adUserId, bool phones)
        {
            var properties = new List<AdProperty>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT TypeID, Value FROM tblADUserProperties WHERE ADUserID = @userId ORDER BY TypeID, Value",
                DB.NewDBParameter("@userId", adUserId)).Rows)
            {
                var property = new AdProperty { TypeId = Convert.ToInt32(row["TypeID"]), Value = Convert.ToString(row["Value"]) };
                if (PhoneKinds.Contains(property.TypeId) == phones) properties.Add(property);
            }
            return properties;
        }

        private static DataRow FindUser(string select, string userdomain, string username, string email, string upn)
        {
            var where = Where(userdomain, username, email, upn, out IDbDataParameter[] parameters);
            return where == null ? null : DB.GetFirstDataRow(select + where, parameters);
        }

        /// <summary>The WHERE clause that finds the user: by domain and name when both are given, else by e-mail, else by
        /// user principal name; null when none is given.</summary>
        private static string Where(string userdomain, string username, string email, string upn, out IDbDataParameter[] parameters)
        {
            if (!string.IsNullOrEmpty(userdomain) && !string.IsNullOrEmpty(username))
            {
                parameters = new[] { DB.NewDBParameter("@domain", userdomain), DB.NewDBParameter("@username", username) };
                return " WHERE Userdomain = @domain AND Username = @username";
            }
            if (!string.IsNullOrEmpty(email))
            {
                parameters = new[] { DB.NewDBParameter("@email", email) };
                return " WHERE Email = @email";
            }
            if (!string.IsNullOrEmpty(upn))
            {
                parameters = new[] { DB.NewDBParameter("@upn", upn) };
                return " WHERE UPN = @upn";
            }
            parameters = new IDbDataParameter[0];
            return null;
        }

        private static DateTime? ToDate(object value)
        {
            return value == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(value);
        }

        /// <summary>The domains of the directory users, in name order.</summary>
        public List<string> GetAllUserdomains()
        {
            var domains = new List<string>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT DISTINCT Userdomain FROM tblADusers WHERE Userdomain IS NOT NULL ORDER BY Userdomain").Rows)
                domains.Add(Convert.ToString(row["Userdomain"]));
            return domains;
        }
    }
}
