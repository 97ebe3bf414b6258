using System;

namespace LS
{
    public static partial class General
    {
        /// <summary>The database's schema version (tsysupgradestatus.schemaversion); 0 when none is recorded.</summary>
        public static int GetSchemaVersion()
        {
            object version = DB.ExecuteScalar("SELECT schemaversion FROM tsysupgradestatus");
            return version == null || version is DBNull ? 0 : Convert.ToInt32(version);
        }
    }
}
