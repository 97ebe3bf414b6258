/*
 * Describes a custom OID scanning target type and loads every type from the database in one query,
 * turning each row into a new object.
 */
using System.Collections.Generic;
using System.Data;

namespace LS.Models.CustomOidScanning
{
    /// <summary>A kind of custom OID scanning target (tsysCustomOidScanningTargetTypes), with its icon under images/.</summary>
    public class OidTargetType
    {
        public int TargetTypeID;
        public string Name;
        public string Icon;

        /// <summary>Every target type, by name.</summary>
        public static List<OidTargetType> GetAll()
        {
            var types = new List<OidTargetType>();
            // The query sorts by Name, so the list keeps that order, and each column goes through
            // Utils.FixDbNull before it is stored.
            foreach (DataRow row in DB.ExecuteDataset("SELECT TargetTypeID, Name, Icon FROM tsysCustomOidScanningTargetTypes ORDER BY Name").Rows)
                types.Add(new OidTargetType
                {
                    TargetTypeID = Utils.FixDbNull<int>(row["TargetTypeID"]),
                    Name = Utils.FixDbNull<string>(row["Name"]),
                    Icon = Utils.FixDbNull<string>(row["Icon"]),
                });
            return types;
        }
    }
}
