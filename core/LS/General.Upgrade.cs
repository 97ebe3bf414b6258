using System;

namespace LS
{
    public static partial class General
    {
        /// <summary>The database schema version that this build of the console needs; UpgradeInProgress.aspx counts
        /// the database's version (tsysupgradestatus.schemaversion) up to it.</summary>
        public static int GetRequiredSchemaVersion()
        {
            return 1;
        }

        /// <summary>A database value as text for a page: empty for NULL.</summary>
        public static string MakeTextok(object value)
        {
            return value == null || value is DBNull ? "" : value.ToString();
        }
    }
}
