/*
 * Stores ASP.NET profile values per user name in tsysprofilevalues, one row per property. Each
 * value is converted to and from an invariant string with the TypeDescriptor converter of the
 * property's type. GetPropertyValues fetches all of the user's rows in one query and matches them
 * to the requested properties by name, ignoring case. SetPropertyValues writes only dirty values,
 * deleting the old row before inserting the new one.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Web.Profile;

namespace LS
{
    /// <summary>Profile provider that keeps each user's profile values as text (the type's invariant string) in the
    /// console's own database (tsysprofilevalues), through LS.DB; web.config system.web/profile names it. Only reading
    /// and saving a user's values is done; the profile management calls are not.</summary>
    public class DBProfileProvider : ProfileProvider
    {
        /// <summary>
        /// ApplicationName appears in no query, so every application using this database reads and
        /// writes the same rows for a given user name.
        /// </summary>
        public override string ApplicationName { get; set; } = "/";

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            // The user name comes from the context's UserName entry, and all of that user's stored
            // rows are fetched once for every property.
            DataTable stored = DB.ExecuteDataset("SELECT propertyname, propertyvalue FROM tsysprofilevalues WHERE username = @username",
                DB.NewDBParameter("@username", (string)context["UserName"]));
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                // A property with no stored row, or with only a NULL value, keeps what
                // SettingsPropertyValue gives when no value is set.
                var value = new SettingsPropertyValue(property);
                // Every stored row is checked against each property. If two rows match one name,
                // the later row wins, because each match overwrites the value.
                foreach (DataRow row in stored.Rows)
                    if (string.Equals((string)row["propertyname"], property.Name, StringComparison.OrdinalIgnoreCase) && row["propertyvalue"] != DBNull.Value)
                    {
                        value.PropertyValue = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)row["propertyvalue"]);
                        // Setting PropertyValue marks the value dirty. Clearing the flag stops a
                        // value that was only loaded from being written back on the next save.
                        value.IsDirty = false;
                    }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            foreach (SettingsPropertyValue value in collection)
            {
                // Values unchanged since loading are skipped, so their rows stay as they are.
                if (!value.IsDirty) continue;
                // Deleting before inserting leaves one row for this user and property after the
                // save. The delete and the insert are two separate calls.
                DB.ExecuteSQL("DELETE FROM tsysprofilevalues WHERE username = @username AND propertyname = @propertyname",
                    DB.NewDBParameter("@username", (string)context["UserName"]), DB.NewDBParameter("@propertyname", value.Name));
                // The converter writes the value as an invariant string, for example an int 42 as
                // "42", which GetPropertyValues reads back with ConvertFromInvariantString.
                DB.ExecuteSQL("INSERT INTO tsysprofilevalues (username, propertyname, propertyvalue) VALUES (@username, @propertyname, @propertyvalue)",
                    DB.NewDBParameter("@username", (string)context["UserName"]), DB.NewDBParameter("@propertyname", value.Name),
                    DB.NewDBParameter("@propertyvalue", TypeDescriptor.GetConverter(value.Property.PropertyType).ConvertToInvariantString(value.PropertyValue)));
            }
        }

        /// <summary>
        /// Listing, finding, counting and deleting profiles are not supported: each of these
        /// members throws NotSupportedException.
        /// </summary>
        public override int DeleteProfiles(ProfileInfoCollection profiles) => throw new NotSupportedException();
        public override int DeleteProfiles(string[] usernames) => throw new NotSupportedException();
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) => throw new NotSupportedException();
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) => throw new NotSupportedException();
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) => throw new NotSupportedException();
    }
}
