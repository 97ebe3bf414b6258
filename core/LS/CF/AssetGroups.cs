using System.Collections.Generic;
using System.Data;
using System.Web;
using LS.Models.ViewModels.AssetGroups;

namespace LS.CF
{
    /// <summary>Data of the asset groups pages (~/configuration/Assetgroups/): the groups (tblAssetGroups) with their
    /// members (tblAssetGroupLink), the assets in or not in a group as the pages' paged tables ask for them, and the IP
    /// address range locations (tsysIPLocations).</summary>
    public static class AssetGroups
    {
        // How many assets each group holds.
        const string GroupsSql = "SELECT tblAssetGroups.AssetGroupID, tblAssetGroups.AssetGroup, (SELECT COUNT(*) FROM tblAssetGroupLink WHERE tblAssetGroupLink.AssetGroupID = tblAssetGroups.AssetGroupID) AS NumberOfAssets FROM tblAssetGroups ";

        public static AssetGroupsViewModel Load()
        {
            var model = new AssetGroupsViewModel();
            model.AssetStandardGroups = DB.ExecuteDataset(GroupsSql + "WHERE tblAssetGroups.Builtin = 1 ORDER BY tblAssetGroups.AssetGroup");
            model.AssetGroups = DB.ExecuteDataset(GroupsSql + "WHERE tblAssetGroups.Builtin = 0 AND (tblAssetGroups.Dynamic = 0 OR tblAssetGroups.Dynamic IS NULL) ORDER BY tblAssetGroups.AssetGroup");
            model.AssetGroupsDynamic = DB.ExecuteDataset(GroupsSql + "WHERE tblAssetGroups.Dynamic = 1 ORDER BY tblAssetGroups.AssetGroup");
            model.AssetTypes = AssetTypes();
            model.Servername = DB.GetFirstFieldValueString("SELECT servername FROM tsysasservers ORDER BY servername");
            model.MigrateToNetworkDiscovery = General.MigrateToNetworkDiscovery;
            return model;
        }

        public static DataTable AssetTypes()
        {
            return DB.ExecuteDataset("SELECT AssetTypename FROM tsysAssetTypes ORDER BY AssetTypename");
        }

        // The asset tables' columns from the third on (the first two are the check box and the icon): the filters s0-s7
        // and the sort column (orderby = column index, 2-9) name them in this order. s2 is the asset type list.
        static readonly string[] AssetColumns = { "tblAssets.AssetName", "tblAssets.Domain", "tsysAssetTypes.AssetTypename", "tblADComputers.OU",
            "tblAssets.IPAddress", "tblAssetCustom.Model", "tblAssetCustom.Manufacturer", "tsysOS.OSname" };

        /// <summary>One page of the assets in the group (inGroup; each row's id is its tblAssetGroupLink row) or not in
        /// it (each row's id is the AssetID), filtered and sorted as the request's top, page, s0-s7, orderby and dir
        /// say. A row: id, icon, then the eight columns. total: all the rows that the filters leave.</summary>
        public static List<object[]> Assets(int groupId, bool inGroup, HttpRequest request, out int total)
        {
            string from = " FROM tblAssets" +
                (inGroup ? " INNER JOIN tblAssetGroupLink ON tblAssetGroupLink.AssetID = tblAssets.AssetID" : "") +
                " LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype" +
                " LEFT JOIN tblADComputers ON tblADComputers.AssetID = tblAssets.AssetID" +
                " LEFT JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID" +
                " LEFT JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode" +
                (inGroup ? " WHERE tblAssetGroupLink.AssetGroupID = @group"
                         : " WHERE tblAssets.AssetID NOT IN (SELECT AssetID FROM tblAssetGroupLink WHERE AssetGroupID = @group)");
            var values = new Dictionary<string, object> { { "@group", groupId } };
            for (int i = 0; i < AssetColumns.Length; i++)
            {
                string filter = request["s" + i];
                if (string.IsNullOrEmpty(filter)) continue;
                from += " AND " + AssetColumns[i] + (i == 2 ? " = @s" + i : " LIKE @s" + i);
                values["@s" + i] = i == 2 ? filter : "%" + filter + "%";
            }
            total = (int)DB.ExecuteScalar("SELECT COUNT(*)" + from, Parameters(values));

            int orderby = int.Parse(request["orderby"]) - 2;
            string order = (orderby >= 0 && orderby < AssetColumns.Length ? AssetColumns[orderby] : AssetColumns[0]) +
                (request["dir"] == "desc" ? " DESC" : " ASC");
            int top = int.Parse(request["top"]);
            values["@first"] = (int.Parse(request["page"]) - 1) * top;
            values["@last"] = int.Parse(request["page"]) * top;
            DataTable page = DB.ExecuteDataset("SELECT * FROM (SELECT " + (inGroup ? "tblAssetGroupLink.AssetGroupLinkID" : "tblAssets.AssetID") +
                " AS id, tsysAssetTypes.AssetTypeIcon10 AS icon, " + string.Join(", ", AssetColumns) +
                ", ROW_NUMBER() OVER (ORDER BY " + order + ", tblAssets.AssetID) AS rownr" + from +
                ") paged WHERE rownr > @first AND rownr <= @last ORDER BY rownr", Parameters(values));

            var rows = new List<object[]>();
            foreach (DataRow row in page.Rows)
            {
                var cells = new object[10];
                for (int i = 0; i < cells.Length; i++) cells[i] = row.IsNull(i) ? "" : row[i].ToString();
                rows.Add(cells);
            }
            return rows;
        }

        static IDbDataParameter[] Parameters(Dictionary<string, object> values)
        {
            var parameters = new List<IDbDataParameter>();
            foreach (var value in values) parameters.Add(DB.NewDBParameter(value.Key, value.Value));
            return parameters.ToArray();
        }

        /// <summary>Adds the assets (AssetIDs, comma-separated) to the group.</summary>
        public static void AddAssets(int groupId, string assetIds)
        {
            foreach (string id in (assetIds ?? "").Split(','))
            {
                if (id == "") continue;
                DB.ExecuteSQL("INSERT INTO tblAssetGroupLink (AssetGroupID, AssetID) VALUES (@group, @asset)",
                    DB.NewDBParameter("@group", groupId), DB.NewDBParameter("@asset", int.Parse(id)));
            }
        }

        /// <summary>Takes assets out of their group: linkIds are tblAssetGroupLink rows, comma-separated.</summary>
        public static void DeleteFromGroup(string linkIds)
        {
            foreach (string id in (linkIds ?? "").Split(','))
            {
                if (id == "") continue;
                DB.ExecuteSQL("DELETE FROM tblAssetGroupLink WHERE AssetGroupLinkID = @id", DB.NewDBParameter("@id", int.Parse(id)));
            }
        }

        // The IP range locations' columns as the list shows them from its second on; the filters (name, start, end,
        // share, sharename) and the sort column (order = s1-s5) name them in this order.
        static readonly string[] LocationColumns = { "IPLocation", "StartIP", "EndIP", "Share", "ShareName" };
        static readonly string[] LocationFilters = { "name", "start", "end", "share", "sharename" };

        /// <summary>One page (page, from 0) of 100 IP range locations, filtered and sorted as the request's name,
        /// start, end, share, sharename, order and sort say. total: all the rows that the filters leave.</summary>
        public static DataTable IpLocations(HttpRequest request, out int total)
        {
            string where = " FROM tsysIPLocations WHERE 1 = 1";
            var values = new Dictionary<string, object>();
            for (int i = 0; i < LocationFilters.Length; i++)
            {
                string filter = request[LocationFilters[i]];
                if (string.IsNullOrEmpty(filter)) continue;
                where += " AND " + LocationColumns[i] + " LIKE @f" + i;
                values["@f" + i] = "%" + filter + "%";
            }
            total = (int)DB.ExecuteScalar("SELECT COUNT(*)" + where, Parameters(values));

            int column = System.Array.IndexOf(new[] { "s1", "s2", "s3", "s4", "s5" }, request["order"]);
            string order = LocationColumns[column < 0 ? 0 : column] + (request["sort"] == "DESC" ? " DESC" : " ASC");
            int page = string.IsNullOrEmpty(request["page"]) ? 0 : int.Parse(request["page"]);
            values["@first"] = page * 100;
            values["@last"] = (page + 1) * 100;
            return DB.ExecuteDataset("SELECT * FROM (SELECT " + string.Join(", ", LocationColumns) + ", ROW_NUMBER() OVER (ORDER BY " + order +
                ", StartIP) AS rownr" + where + ") paged WHERE rownr > @first AND rownr <= @last ORDER BY rownr", Parameters(values));
        }
    }
}
