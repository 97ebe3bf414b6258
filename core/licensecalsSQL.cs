using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS;
using LS.Enums;

/// <summary>Code-behind of ~/Software/licenses/licensecalcSQL.aspx, the SQL Server licence compliance: the SQL Server
/// installations (tblSqlServers) of each edition (tsysSqlServerEditions) against the SQL Server licences
/// (tblSqlLicenses) that cover those editions (tblSqlLicenseEditions).
/// licenseTypes: the licence types in TypeID order (1 per server, 2 per processor, 3 per core, 4 server + CAL,
/// 5 per month). missingLicenses: the installations whose edition no licence covers (Name, AssetID, AssetName).
/// dscomputers: per licence, sorted by TypeID and LicenseID, one row per edition in use (Name, nrofservers), or one
/// row with an empty Name when none of its editions is installed, each with the licence's counts:
/// ServersInUse/ServersPurchased/ServersMissing (types 1 and 4) and InUse/Purchased/Missing in the type's unit
/// (processors, cores, CALs (users or devices per installation), months each installation has run since it was
/// first seen). Missing is in use minus purchased; below zero is a surplus.</summary>
public class licensecalsSQL : System.Web.UI.Page
{
    public DataTable licenseTypes;
    public DataTable missingLicenses;
    public DataTable dscomputers;

    protected void Page_Load(object sender, EventArgs e)
    {
        licenseTypes = DB.ExecuteDataset("SELECT TypeID, LicenseTypeName FROM tsysSqlLicenseTypes ORDER BY TypeID");

        DataTable installations = DB.ExecuteDataset(@"SELECT tblSqlServers.AssetID, tblAssets.AssetName, tblSqlServers.EditionID,
            tsysSqlServerEditions.Name, tblSqlServers.Processors, tblSqlServers.Cores, tblSqlServers.Clients, tblSqlServers.Firstseen
            FROM tblSqlServers JOIN tblAssets ON tblAssets.AssetID = tblSqlServers.AssetID
            JOIN tsysSqlServerEditions ON tsysSqlServerEditions.EditionID = tblSqlServers.EditionID
            ORDER BY tsysSqlServerEditions.Name, tblAssets.AssetName");
        DataTable licenses = DB.ExecuteDataset(@"SELECT LicenseID, License, TypeID, PricePerServer, PricePerTerm, ServersPurchased, Purchased,
            LicenseOwner, LicenseContact FROM tblSqlLicenses ORDER BY TypeID, LicenseID");
        DataTable covered = DB.ExecuteDataset("SELECT LicenseID, EditionID FROM tblSqlLicenseEditions");

        var coveredEditions = new HashSet<int>(covered.Rows.Cast<DataRow>().Select(r => Utils.FixDbNull<int>(r["EditionID"])));
        missingLicenses = new DataTable();
        missingLicenses.Columns.Add("Name");
        missingLicenses.Columns.Add("AssetID", typeof(int));
        missingLicenses.Columns.Add("AssetName");
        foreach (DataRow server in installations.Rows)
            if (!coveredEditions.Contains(Utils.FixDbNull<int>(server["EditionID"])))
                missingLicenses.Rows.Add(server["Name"], server["AssetID"], server["AssetName"]);

        dscomputers = new DataTable();
        foreach (string column in new[] { "TypeID", "LicenseID", "ServersInUse", "ServersPurchased", "ServersMissing", "InUse", "Purchased", "Missing", "nrofservers" })
            dscomputers.Columns.Add(column, typeof(int));
        dscomputers.Columns.Add("PricePerServer", typeof(double));
        dscomputers.Columns.Add("PricePerTerm", typeof(double));
        foreach (string column in new[] { "license", "LicenseOwner", "LicenseContact", "Name" })
            dscomputers.Columns.Add(column);

        foreach (DataRow license in licenses.Rows)
        {
            int type = Utils.FixDbNull<int>(license["TypeID"]);
            int licenseId = Utils.FixDbNull<int>(license["LicenseID"]);
            var editions = new HashSet<int>(covered.Rows.Cast<DataRow>().Where(r => Utils.FixDbNull<int>(r["LicenseID"]) == licenseId)
                .Select(r => Utils.FixDbNull<int>(r["EditionID"])));
            List<DataRow> servers = installations.Rows.Cast<DataRow>().Where(r => editions.Contains(Utils.FixDbNull<int>(r["EditionID"]))).ToList();

            object serversPurchased = DBNull.Value, serversMissing = DBNull.Value, inUse = DBNull.Value, purchased = DBNull.Value, missing = DBNull.Value;
            if (type == 1 || type == 4)
            {
                int bought = Utils.FixDbNull<int>(license["ServersPurchased"]);
                serversPurchased = bought;
                serversMissing = servers.Count - bought;
            }
            if (type != 1)
            {
                int used = servers.Sum(r => UnitsInUse(type, r));
                int bought = Utils.FixDbNull<int>(license["Purchased"]);
                inUse = used;
                purchased = bought;
                missing = used - bought;
            }

            var groups = servers.GroupBy(r => r["Name"].ToString()).Select(g => new { Name = g.Key, Count = g.Count() }).ToList();
            if (groups.Count == 0) groups.Add(new { Name = "", Count = 0 });
            foreach (var group in groups)
                dscomputers.Rows.Add(type, licenseId, servers.Count, serversPurchased, serversMissing, inUse, purchased, missing, group.Count,
                    Utils.FixDbNull<double>(license["PricePerServer"]), Utils.FixDbNull<double>(license["PricePerTerm"]),
                    license["License"], license["LicenseOwner"], license["LicenseContact"], group.Name);
        }
    }

    /// <summary>What one installation uses of a licence of the type: processors (2), cores (3), CALs (4), months (other).</summary>
    static int UnitsInUse(int type, DataRow server)
    {
        switch (type)
        {
            case 2: return Utils.FixDbNull<int>(server["Processors"]);
            case 3: return Utils.FixDbNull<int>(server["Cores"]);
            case 4: return Utils.FixDbNull<int>(server["Clients"]);
            default:
                if (server["Firstseen"] == DBNull.Value) return 0;
                DateTime first = Convert.ToDateTime(server["Firstseen"]), now = DateTime.Now;
                return Math.Max(0, (now.Year - first.Year) * 12 + now.Month - first.Month + 1);
        }
    }
}
