using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.CF.Models.Fields;

namespace LS.Models.Assets
{
    /// <summary>What the asset list (~/Assets.aspx) shows besides its rows, which its script asks AssetActions.aspx for:
    /// the licence and the number of assets it counts, the banners, the custom fields that have a name, and the choices
    /// of its filter lists.</summary>
    public class AssetListViewModel
    {
        /// <summary>An asset custom field (tsysCustomNames): CustomName is its tblAssetCustom column (Custom1 ... Custom20). The
        /// list has a column for each of the twenty.</summary>
        public class CustomField
        {
            public string CustomName;
            public string DisplayName;
            public FieldType Type;
            /// <summary>A choice field's values, comma separated.</summary>
            public string Values;
        }

        /// <summary>The profile value (tsysprofilevalues, by the user's DOMAIN\name) of a user who asked not to see the mass edit
        /// help again.</summary>
        public const string MassEditInfoSeen = "MassEditInfoSeen";

        public License License;
        public int LicensedAssets;
        public bool CdrScanningInProgress;
        public bool ShowAddCredentialsBanner;
        public bool ScanningIssues;
        public bool ShowMassEditInfo;
        public bool ContainsSccmScans;
        public List<AssetState> States;
        public DataTable Assettypes;
        public DataTable Scanservers;
        public DataTable Sensors;
        public DataTable Domains;
        public DataTable IpLocations;
        public List<CustomField> CustomFields;
        /// <summary>The operating systems by name, with the group (the kind of system) that the filter list heads them with.</summary>
        public List<Tuple<string, string>> Oses;
        public List<string> Models;
        public List<string> Manufacturers;
        public List<string> Locations;
        public List<string> Buildings;

        public static AssetListViewModel Load()
        {
            DataRow config = DB.GetFirstDataRow("SELECT CdrScanningInProgress, ScanningCredentialsMissing FROM tsysconfig WHERE Config = @config",
                DB.NewDBParameter("@config", "LSW"));
            var model = new AssetListViewModel
            {
                License = (License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License),
                LicensedAssets = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssets")),
                CdrScanningInProgress = config != null && Flag(config["CdrScanningInProgress"]),
                ShowAddCredentialsBanner = config != null && Flag(config["ScanningCredentialsMissing"]),
                ScanningIssues = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssets WHERE ScanningIssues > 0")) > 0,
                ShowMassEditInfo = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tsysprofilevalues WHERE username = @user AND propertyname = @name",
                    DB.NewDBParameter("@user", System.Web.HttpContext.Current.User.Identity.Name), DB.NewDBParameter("@name", MassEditInfoSeen))) == 0,
                States = DB.ExecuteDataset("SELECT State, Statename FROM tblState ORDER BY State").Rows.Cast<DataRow>()
                    .Select(r => new AssetState { State = Convert.ToInt32(r["State"]), StateName = Convert.ToString(r["Statename"]) }).ToList(),
                Assettypes = DB.ExecuteDataset("SELECT AssetType, AssetTypename FROM tsysAssetTypes ORDER BY AssetTypename"),
                Scanservers = DB.ExecuteDataset("SELECT servername AS Servername FROM tsysasservers ORDER BY servername"),
                Sensors = DB.ExecuteDataset("SELECT servername AS Name FROM tsysasservers ORDER BY servername"),
                Domains = DB.ExecuteDataset("SELECT DISTINCT Domain FROM tblAssets WHERE Domain IS NOT NULL AND Domain <> '' ORDER BY Domain"),
                IpLocations = DB.ExecuteDataset("SELECT LocationID, IPLocation AS ipLocation FROM tsysIPLocations ORDER BY IPLocation"),
                CustomFields = Enumerable.Range(1, 20).Select(i => LoadCustomField("Custom" + i)).ToList(),
                Oses = DB.ExecuteDataset("SELECT DISTINCT tsysOS.OSname FROM tblAssets INNER JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode ORDER BY tsysOS.OSname")
                    .Rows.Cast<DataRow>().Select(r => Tuple.Create(Convert.ToString(r["OSname"]), OsGroup(Convert.ToString(r["OSname"])))).OrderBy(t => t.Item2).ToList(),
                Models = Distinct("tblAssetCustom", "Model"),
                Manufacturers = Distinct("tblAssetCustom", "Manufacturer"),
                Locations = Distinct("tblAssetCustom", "Location"),
                Buildings = Distinct("tblAssetCustom", "Building"),
            };
            return model;
        }

        /// <summary>The custom field of the column; one without a row in tsysCustomNames has no display name and is text.</summary>
        static CustomField LoadCustomField(string column)
        {
            DataRow row = DB.GetFirstDataRow("SELECT Displayname, Type, [Values] FROM tsysCustomNames WHERE Customname = @column", DB.NewDBParameter("@column", column));
            return new CustomField
            {
                CustomName = column,
                DisplayName = row == null ? "" : Convert.ToString(row["Displayname"]),
                Type = row == null || row["Type"] == DBNull.Value ? 0 : (FieldType)Convert.ToInt32(row["Type"]),
                Values = row == null ? "" : Convert.ToString(row["Values"]),
            };
        }

        static bool Flag(object value) => value != DBNull.Value && Convert.ToBoolean(value);

        static List<string> Distinct(string table, string column)
        {
            return DB.ExecuteDataset("SELECT DISTINCT " + column + " FROM " + table + " WHERE " + column + " IS NOT NULL AND " + column + " <> '' ORDER BY " + column)
                .Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])).ToList();
        }

        /// <summary>The group heading of an operating system in the filter list: its name's first word.</summary>
        static string OsGroup(string name)
        {
            int space = name.IndexOf(' ');
            return space < 0 ? name : name.Substring(0, space);
        }
    }
}
