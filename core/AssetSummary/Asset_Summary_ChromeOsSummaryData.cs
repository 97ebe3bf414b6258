/*
 * Reads one asset's device record, its first recent user and the directory users matching its
 * annotated user into three public fields for the page. The three queries share the same AssetID
 * and run before base.OnLoad, so the fields are set before the Load event fires. A field whose
 * query finds nothing stays null, or for UserData holds an empty table.
 */
using System;
using System.Data;
using LS;
using LS.Models.ChromeOs;

/// <summary>~/Asset/Summary/ChromeOsSummaryData.aspx?AssetID=N: the Chrome OS device that the asset is (tblChromeOs), the
/// user who last signed in on it (its first recent user, with the directory user of that email) and the directory user
/// whose email is the device's annotated user.</summary>
public partial class Asset_Summary_ChromeOsSummaryData
{
    public ChromeOsEntity ChromeOsEntity;
    public ChromeOsRecentUser ChromeOsLastUser;
    public DataTable UserData;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        // A missing or non-numeric AssetID leaves assetId at 0, and every query below then runs
        // with 0.
        int.TryParse(Request["AssetID"], out assetId);
        DataRow device = DB.GetFirstDataRow(@"SELECT OsVersion, PlatformVersion, FirmwareVersion, BootMode, Status, OrgUnitPath, AnnotatedUser,
            LastSync, LastEnrollmentTime, Meid, Notes, DeviceId, OrderNumber, SupportEndDate, WillAutoRenew FROM tblChromeOs WHERE AssetID = @assetId",
            DB.NewDBParameter("@assetId", assetId));
        // ChromeOsEntity stays null when the asset has no tblChromeOs row; the `as DateTime?`
        // casts turn a DBNull date into null instead of throwing.
        if (device != null)
            ChromeOsEntity = new ChromeOsEntity
            {
                OsVersion = Utils.FixDbNull<string>(device["OsVersion"]),
                PlatformVersion = Utils.FixDbNull<string>(device["PlatformVersion"]),
                FirmwareVersion = Utils.FixDbNull<string>(device["FirmwareVersion"]),
                BootMode = Utils.FixDbNull<string>(device["BootMode"]),
                Status = Utils.FixDbNull<string>(device["Status"]),
                OrgUnitPath = Utils.FixDbNull<string>(device["OrgUnitPath"]),
                AnnotatedUser = Utils.FixDbNull<string>(device["AnnotatedUser"]),
                LastSync = device["LastSync"] as DateTime?,
                LastEnrollmentTime = device["LastEnrollmentTime"] as DateTime?,
                Meid = Utils.FixDbNull<string>(device["Meid"]),
                Notes = Utils.FixDbNull<string>(device["Notes"]),
                DeviceId = Utils.FixDbNull<string>(device["DeviceId"]),
                OrderNumber = Utils.FixDbNull<string>(device["OrderNumber"]),
                SupportEndDate = device["SupportEndDate"] as DateTime?,
                WillAutoRenew = device["WillAutoRenew"] == DBNull.Value ? (bool?)null : Convert.ToBoolean(device["WillAutoRenew"]),
            };
        // Recent users come ordered by RecentUserID and only the first row is kept. The LEFT JOIN
        // keeps that user even when no tblADusers row has its email, and then Username, Userdomain
        // and Displayname have no directory value. If several directory users share the email, the
        // first recent user yields several rows and only one of them is used.
        DataRow last = DB.GetFirstDataRow(@"SELECT tblChromeOsRecentUsers.Email, tblChromeOsRecentUsers.Type, tblADusers.Username,
            tblADusers.Userdomain, tblADusers.Displayname FROM tblChromeOsRecentUsers LEFT JOIN tblADusers
            ON tblADusers.Email = tblChromeOsRecentUsers.Email WHERE tblChromeOsRecentUsers.AssetID = @assetId
            ORDER BY tblChromeOsRecentUsers.RecentUserID", DB.NewDBParameter("@assetId", assetId));
        // Displayname gets an empty string in place of a null converted value.
        if (last != null)
            ChromeOsLastUser = new ChromeOsRecentUser
            {
                Email = Utils.FixDbNull<string>(last["Email"]),
                Type = Utils.FixDbNull<string>(last["Type"]),
                Username = Utils.FixDbNull<string>(last["Username"]),
                Userdomain = Utils.FixDbNull<string>(last["Userdomain"]),
                Displayname = Utils.FixDbNull<string>(last["Displayname"]) ?? "",
            };
        // An unset AnnotatedUser, or an email with no directory match, gives an empty table
        // because of the INNER JOIN; an email shared by several directory users gives one row for
        // each of them.
        UserData = DB.ExecuteDataset(@"SELECT tblADusers.Userdomain AS ChromeUserdomain, tblADusers.Username AS ChromeUsername,
            tblADusers.Displayname AS ChromeDisplayname FROM tblChromeOs INNER JOIN tblADusers ON tblADusers.Email = tblChromeOs.AnnotatedUser
            WHERE tblChromeOs.AssetID = @assetId", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
