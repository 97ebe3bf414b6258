/*
 * Builds one Chrome OS device section as a list of model objects, plus the column keys and headers
 * the markup shows for them. Page_Load chooses the section from subdet and records its image and
 * columns. It then reads that device's rows and maps each row to the section's model type through
 * the null-aware Text and Date helpers. DataList therefore holds objects of a single type per
 * request, and ShownColumns and MemoryColumns must match that type's properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS;
using LS.Models.ChromeOs;

/// <summary>Code-behind of ~/Asset/ChromeOs/ConfigListView.aspx: one section (Request["subdet"]) of a Chrome OS device
/// (Request["AssetID"]) as rows, the columns shown (property name in lower case, header) and those of them that are
/// sizes in bytes. An unknown section has no rows and no columns.</summary>
public class Asset_ChromeOs_ConfigDataTableView : System.Web.UI.Page
{
    /// <summary>
    /// Read from the cache when the page object is created, before Page_Load runs; Page_Load itself
    /// does not use it.
    /// </summary>
    public License Licence = (License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
    /// <summary>
    /// Typed as object so every section can share it; the element type depends on subdet.
    /// </summary>
    public List<object> DataList = new List<object>();
    /// <summary>
    /// The key is the lower-cased property name and the value is the header, kept in the order
    /// Columns receives them.
    /// </summary>
    public List<KeyValuePair<string, string>> ShownColumns = new List<KeyValuePair<string, string>>();
    public List<string> MemoryColumns = new List<string>();
    public string ImagePath;

    protected void Page_Load(object sender, EventArgs e)
    {
        int assetId;
        // A missing or non-numeric AssetID leaves 0, which is passed to the query as is.
        int.TryParse(Request["AssetID"], out assetId);
        // Matching is case-sensitive. Any other value leaves ImagePath null and all three lists
        // empty.
        switch (Request["subdet"])
        {
            case "ChromeOsEntity":
                ImagePath = General.PathPrefix() + "images/ChromeOs16.png";
                // Twelve key and header pairs, one per selected column, in the order the columns
                // are shown.
                Columns("serialnumber", "Serial number", "model", "Model", "osversion", "OS version", "platformversion", "Platform version",
                    "firmwareversion", "Firmware version", "bootmode", "Boot mode", "status", "Status", "orgunitpath", "OU",
                    "annotateduser", "Annotated user", "macaddress", "MAC address", "lastsync", "Last sync",
                    "lastenrollmenttime", "Last enrollment");
                // There is no ORDER BY, so if an asset has more than one row, their order is the
                // database's.
                foreach (DataRow row in Rows(@"SELECT SerialNumber, Model, OsVersion, PlatformVersion, FirmwareVersion, BootMode, Status,
                    OrgUnitPath, AnnotatedUser, MacAddress, LastSync, LastEnrollmentTime FROM tblChromeOs WHERE AssetID = @assetId", assetId))
                    DataList.Add(new ChromeOsEntity
                    {
                        SerialNumber = Text(row["SerialNumber"]),
                        Model = Text(row["Model"]),
                        OsVersion = Text(row["OsVersion"]),
                        PlatformVersion = Text(row["PlatformVersion"]),
                        FirmwareVersion = Text(row["FirmwareVersion"]),
                        BootMode = Text(row["BootMode"]),
                        Status = Text(row["Status"]),
                        OrgUnitPath = Text(row["OrgUnitPath"]),
                        AnnotatedUser = Text(row["AnnotatedUser"]),
                        MacAddress = Text(row["MacAddress"]),
                        LastSync = Date(row["LastSync"]),
                        LastEnrollmentTime = Date(row["LastEnrollmentTime"]),
                    });
                break;
            case "RecentUsers":
                ImagePath = General.PathPrefix() + "images/users.png";
                Columns("user", "User", "type", "Type");
                // The LEFT JOIN keeps a recent user whose email matches no directory user. That
                // user's Username, Userdomain and Displayname come back DBNull, and Text turns
                // them into null.
                foreach (DataRow row in Rows(@"SELECT tblChromeOsRecentUsers.Email, tblChromeOsRecentUsers.Type, tblADusers.Username,
                    tblADusers.Userdomain, tblADusers.Displayname FROM tblChromeOsRecentUsers LEFT JOIN tblADusers
                    ON tblADusers.Email = tblChromeOsRecentUsers.Email WHERE tblChromeOsRecentUsers.AssetID = @assetId
                    ORDER BY tblChromeOsRecentUsers.RecentUserID", assetId))
                    DataList.Add(new ChromeOsRecentUser
                    {
                        Email = Text(row["Email"]),
                        Type = Text(row["Type"]),
                        Username = Text(row["Username"]),
                        Userdomain = Text(row["Userdomain"]),
                        Displayname = Text(row["Displayname"]),
                    });
                break;
            case "Tpm":
                ImagePath = General.PathPrefix() + "images/tpm.png";
                Columns("family", "Family", "speclevel", "Spec level", "manufacturer", "Manufacturer", "tpmmodel", "Model",
                    "firmwareversion", "Firmware version", "vendorspecific", "Vendor specific");
                foreach (DataRow row in Rows(@"SELECT Family, SpecLevel, Manufacturer, TpmModel, FirmwareVersion, VendorSpecific
                    FROM tblChromeOsTpm WHERE AssetID = @assetId", assetId))
                    DataList.Add(new ChromeOsTpm
                    {
                        Family = Text(row["Family"]),
                        SpecLevel = Text(row["SpecLevel"]),
                        Manufacturer = Text(row["Manufacturer"]),
                        TpmModel = Text(row["TpmModel"]),
                        FirmwareVersion = Text(row["FirmwareVersion"]),
                        VendorSpecific = Text(row["VendorSpecific"]),
                    });
                break;
            case "Volumes":
                ImagePath = General.PathPrefix() + "images/diskpartition.png";
                Columns("volume", "Volume", "storagefree", "Free", "storagetotal", "Total");
                // Listed by the same keys as in ShownColumns, so they line up with the shown free
                // and total columns.
                MemoryColumns.Add("storagefree");
                MemoryColumns.Add("storagetotal");
                foreach (DataRow row in Rows(@"SELECT Volume, StorageFree, StorageTotal FROM tblChromeOsVolumes WHERE AssetID = @assetId
                    ORDER BY Volume", assetId))
                    DataList.Add(new ChromeOsVolume
                    {
                        Volume = Text(row["Volume"]),
                        StorageFree = row["StorageFree"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["StorageFree"]),
                        StorageTotal = row["StorageTotal"] == DBNull.Value ? (long?)null : Convert.ToInt64(row["StorageTotal"]),
                    });
                break;
            case "Uptime":
                ImagePath = General.PathPrefix() + "images/book.png";
                Columns("date", "Date", "activetime", "Active time");
                // Newest day first. A NULL ActiveTime stays null rather than becoming 0.
                foreach (DataRow row in Rows("SELECT Date, ActiveTime FROM tblChromeOsActiveTimes WHERE AssetID = @assetId ORDER BY Date DESC", assetId))
                    DataList.Add(new ChromeOsActiveTime
                    {
                        Date = Date(row["Date"]),
                        ActiveTime = row["ActiveTime"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["ActiveTime"]),
                    });
                break;
        }
    }

    /// <summary>Adds the shown columns, given as key, header, key, header...</summary>
    private void Columns(params string[] keysAndHeaders)
    {
        // Steps by two, reading the key at i and the header at i + 1. With an odd argument count,
        // the last i + 1 is past the end and throws IndexOutOfRangeException. Example: ("date",
        // "Date", "activetime", "Active time") gives two entries.
        for (int i = 0; i < keysAndHeaders.Length; i += 2)
            ShownColumns.Add(new KeyValuePair<string, string>(keysAndHeaders[i], keysAndHeaders[i + 1]));
    }

    private static DataRowCollection Rows(string sql, int assetId)
    {
        // Binds the parsed id to @assetId, the parameter name every section query uses.
        return DB.ExecuteDataset(sql, DB.NewDBParameter("@assetId", assetId)).Rows;
    }

    private static string Text(object value)
    {
        // DBNull becomes null instead of the empty string Convert.ToString gives for it.
        return value == DBNull.Value ? null : Convert.ToString(value);
    }

    private static DateTime? Date(object value)
    {
        // Convert.ToDateTime throws on DBNull, so NULL dates are turned into null first.
        return value == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(value);
    }
}
