/*
 * Lists custom OID scanning targets one page at a time. GetPage turns each set filter field into
 * an AND condition with its own parameter, using AddLike for the text fields. It then runs one
 * query that joins the target type for its icon and pages the rows in memory, so count covers
 * every match. The ORDER BY text only ever comes from SortColumns and the fixed words ASC or DESC.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LS.Models.CustomOidScanning
{
    /// <summary>A custom OID scanning target (tsysCustomOidScanningTargets), shown with its type's icon. The OIDs mapped
    /// to it stand in tsysCustomOidScanningMappings.</summary>
    public class OidTarget
    {
        public int TargetID;
        public int TargetTypeID;
        /// <summary>
        /// Filled from the joined target type row, not from the target itself.
        /// </summary>
        public string Icon;
        public string Target;
        public string Manufacturer;
        public string Model;
        public bool Enabled;
        public bool DeleteOnRescan;
        public string Description;

        /// <summary>
        /// Keys are the filter's Sort indexes; any index not listed, such as 6, falls back to key
        /// 3, the target column.
        /// </summary>
        private static readonly Dictionary<int, string> SortColumns = new Dictionary<int, string>
        {
            { 2, "tt.Name" }, { 3, "t.Target" }, { 4, "t.Manufacturer" }, { 5, "t.Model" },
            { 7, "t.Enabled" }, { 8, "t.DeleteOnRescan" }, { 9, "t.Description" },
        };

        /// <summary>The page of targets that the filter asks for (PageSize a page), sorted as it asks; count is the
        /// number of targets that match the filter on all pages.</summary>
        public static List<OidTarget> GetPage(OidTargetFilter filter, out int count)
        {
            // Each condition starts with " AND ", and the fixed WHERE 1 = 1 lets every condition
            // be appended the same way, with no special case for the first one.
            string where = "";
            var parameters = new List<IDbDataParameter>();
            // TargetType 0 adds no condition, so targets of every type match.
            if (filter.TargetType != 0)
            {
                where += " AND t.TargetTypeID = @type";
                parameters.Add(DB.NewDBParameter("@type", filter.TargetType));
            }
            AddLike(ref where, parameters, "t.Target", "@target", filter.Target);
            AddLike(ref where, parameters, "t.Manufacturer", "@manufacturer", filter.Manufacturer);
            AddLike(ref where, parameters, "t.Model", "@model", filter.Model);
            AddLike(ref where, parameters, "t.Description", "@description", filter.Description);
            // EXISTS keeps a target with several matching mappings to one row, where a join would
            // repeat it and inflate count.
            if (!string.IsNullOrEmpty(filter.OidFilter))
            {
                where += " AND EXISTS (SELECT m.TargetID FROM tsysCustomOidScanningMappings m WHERE m.TargetID = t.TargetID AND m.Oid LIKE @oid)";
                parameters.Add(DB.NewDBParameter("@oid", "%" + filter.OidFilter + "%"));
            }
            // -1 skips the test; 1 asks for true, and any other value, 0 or 2 alike, asks for
            // false.
            if (filter.Enabled != -1)
            {
                where += " AND t.Enabled = @enabled";
                parameters.Add(DB.NewDBParameter("@enabled", filter.Enabled == 1));
            }
            if (filter.DeleteOnRescan != -1)
            {
                where += " AND t.DeleteOnRescan = @deleteonrescan";
                parameters.Add(DB.NewDBParameter("@deleteonrescan", filter.DeleteOnRescan == 1));
            }

            string column;
            if (!SortColumns.TryGetValue(filter.Sort, out column)) column = SortColumns[3];
            // Only the exact text DESC sorts descending; "desc" or an empty order sorts ascending.
            string order = filter.Order == "DESC" ? "DESC" : "ASC";

            // t.TargetID breaks ties, so rows with equal sort values keep one order from page to
            // page.
            DataTable rows = DB.ExecuteDataset(
                "SELECT t.TargetID, t.TargetTypeID, tt.Icon, t.Target, t.Manufacturer, t.Model, t.Enabled, t.DeleteOnRescan, t.Description " +
                "FROM tsysCustomOidScanningTargets t LEFT JOIN tsysCustomOidScanningTargetTypes tt ON tt.TargetTypeID = t.TargetTypeID " +
                "WHERE 1 = 1" + where + " ORDER BY " + column + " " + order + ", t.TargetID",
                parameters.ToArray());
            count = rows.Rows.Count;
            // Page 2 skips 200 rows and takes the next 100; a page past the last match gives an
            // empty list.
            return rows.Rows.Cast<DataRow>().Skip(filter.Page * OidTargetFilter.PageSize).Take(OidTargetFilter.PageSize)
                .Select(row => new OidTarget
                {
                    TargetID = Utils.FixDbNull<int>(row["TargetID"]),
                    TargetTypeID = Utils.FixDbNull<int>(row["TargetTypeID"]),
                    Icon = Utils.FixDbNull<string>(row["Icon"]),
                    Target = Utils.FixDbNull<string>(row["Target"]),
                    Manufacturer = Utils.FixDbNull<string>(row["Manufacturer"]),
                    Model = Utils.FixDbNull<string>(row["Model"]),
                    Enabled = Utils.FixDbNull<bool>(row["Enabled"]),
                    DeleteOnRescan = Utils.FixDbNull<bool>(row["DeleteOnRescan"]),
                    Description = Utils.FixDbNull<string>(row["Description"]),
                }).ToList();
        }

        private static void AddLike(ref string where, List<IDbDataParameter> parameters, string column, string name, string value)
        {
            // Null or empty filter text adds neither a condition nor a parameter.
            if (string.IsNullOrEmpty(value)) return;
            where += " AND " + column + " LIKE " + name;
            parameters.Add(DB.NewDBParameter(name, "%" + value + "%"));
        }
    }
}
