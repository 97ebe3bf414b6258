/*
 * Looks up one scanned local account by computer name and account name, and maps its row to a
 * LocalUser. NULL columns stay null, except BuildInAdmin.
 */
using System;
using System.Data;
using LS.Models.ActiveDirectory;

namespace LS.DAL
{
    /// <summary>Reads the local accounts that the scans found on computers (tblLocalUsers).</summary>
    public class LocalUserRepository
    {
        /// <summary>The account with this name on the computer named domain; null when there is none.</summary>
        public LocalUser GetLocalUser(string domain, string name)
        {
            // A null domain or name is sent as an empty string, so it matches only rows stored
            // with an empty value. The query sets no order, so when several rows match,
            // DB.GetFirstDataRow decides which row is used.
            DataRow row = DB.GetFirstDataRow(@"SELECT AssetID, Name, Fullname, Disabled, Lockout, PasswordChangeable, PasswordExpires,
                PasswordRequired, SID, Status, BuildInAdmin FROM tblLocalUsers WHERE Domain = @domain AND Name = @name",
                DB.NewDBParameter("@domain", domain ?? ""), DB.NewDBParameter("@name", name ?? ""));
            // No matching account returns null rather than an empty LocalUser.
            if (row == null) return null;
            // AssetID and the five account flags keep NULL as null, but BuildInAdmin reads NULL as
            // false.
            return new LocalUser
            {
                AssetId = row["AssetID"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["AssetID"]),
                Name = Convert.ToString(row["Name"]),
                Fullname = Convert.ToString(row["Fullname"]),
                Disabled = ToBool(row["Disabled"]),
                Lockout = ToBool(row["Lockout"]),
                PasswordChangeable = ToBool(row["PasswordChangeable"]),
                PasswordExpires = ToBool(row["PasswordExpires"]),
                PasswordRequired = ToBool(row["PasswordRequired"]),
                Sid = Convert.ToString(row["SID"]),
                Status = Convert.ToString(row["Status"]),
                BuildInAdmin = row["BuildInAdmin"] != DBNull.Value && Convert.ToBoolean(row["BuildInAdmin"]),
            };
        }

        /// <summary>
        /// Turns a nullable bit column into bool?: DBNull gives null, and any other value goes
        /// through Convert.ToBoolean, so a bit of 1 gives true.
        /// </summary>
        private static bool? ToBool(object value)
        {
            return value == DBNull.Value ? (bool?)null : Convert.ToBoolean(value);
        }
    }
}
