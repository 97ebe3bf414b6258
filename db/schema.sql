-- The web console's database: the tables, views and procedures that its jobs use, in a form that
-- SQL Server and the SQLite stand-in both take. Batches are separated by GO.
CREATE TABLE tsyspermissions (permissionid int PRIMARY KEY, permission nvarchar(100))
GO
CREATE TABLE tsysroles (roleid int IDENTITY(1,1) PRIMARY KEY, rolename nvarchar(100))
GO
CREATE TABLE tsysrolepermissions (roleid int, permissionid int)
GO
CREATE TABLE htblusers (userid int IDENTITY(1,1) PRIMARY KEY, username nvarchar(150), userdomain nvarchar(150), displayname nvarchar(250), roleid int, darkmode bit DEFAULT 0)
GO
CREATE TABLE tblAssets (AssetID int IDENTITY(1,1) PRIMARY KEY, AssetName nvarchar(150), Assettype int)
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (1, 'ViewAssets')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (2, 'ChangeSettings')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (3, 'EditServerConfiguration')
GO
-- Licence keys as entered in the console; their validation rests on code that the first commit hides.
CREATE TABLE tsyslicensekeys (keyid int IDENTITY(1,1) PRIMARY KEY, licensekey nvarchar(max))
GO
-- ~/configuration/Default.aspx (LS.CF.Default.Load)
-- The scan servers with the version of their scanning service.
CREATE TABLE tsysasservers (servername nvarchar(150), version nvarchar(50))
GO
-- The console's settings, one row (Config = 'LSW'); Updates: check for updates once a week.
CREATE TABLE tsysconfig (Config nvarchar(50), Updates bit)
GO
-- Agent licence keys as entered, with their order data.
CREATE TABLE tblagentlicenses (licenseid int IDENTITY(1,1) PRIMARY KEY, licensekey nvarchar(max), agentorderreference nvarchar(100), agentOrderedby nvarchar(250), agentlicensequantity int, agentvalidto datetime)
GO
CREATE TABLE tblapikeys (keyid int IDENTITY(1,1) PRIMARY KEY, description nvarchar(250), [key] nvarchar(100))
GO
CREATE TABLE htblagents (agentid int IDENTITY(1,1) PRIMARY KEY, userid int, active bit)
GO
-- h097 (part 097: scannedpc.aspx, UpgradeInProgress.aspx, RemoveTab.aspx).
-- Scan items and their wait times; the scanning service (082) and Extradata.aspx (066) read them too (066 also reads Mode).
CREATE TABLE TsysWaittime (CFGCode int PRIMARY KEY, CFGname nvarchar(150), Waitdays int)
GO
-- When each scan item last ran for an asset, and how long it took (the scanning service writes AssetID, CFGcode, lasttime, Scantime).
CREATE TABLE TsysLastscan (AssetID int, CFGcode int, Lasttime datetime, Scantime float)
GO
-- scannedpc.aspx: every scan item with the asset's last scan of it (NULL Lasttime when it never ran).
CREATE PROCEDURE dbo.web50lastscancomp @comp int AS
SELECT TsysWaittime.CFGname, TsysWaittime.Waitdays, TsysLastscan.Lasttime, TsysLastscan.Scantime
FROM TsysWaittime LEFT JOIN TsysLastscan ON TsysLastscan.CFGcode = TsysWaittime.CFGCode AND TsysLastscan.AssetID = @comp
ORDER BY TsysWaittime.CFGname
GO
-- UpgradeInProgress.aspx: the database's schema version (General.GetRequiredSchemaVersion() is the one the console needs)
-- and the scan server that is updating the installation, NULL when none is.
CREATE TABLE tsysupgradestatus (schemaversion int, updatingserver nvarchar(150))
GO
INSERT INTO tsysupgradestatus (schemaversion, updatingserver) VALUES (1, NULL)
GO
-- LS.DBProfileProvider: each user's profile values (RemoveTab.aspx: the profile group TABS).
CREATE TABLE tsysprofilevalues (username nvarchar(300), propertyname nvarchar(256), propertyvalue nvarchar(max))
GO
-- Seeding, last: the Administrator role gets every permission above.
INSERT INTO tsysroles (rolename) VALUES ('Administrator')
GO
INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT 1, permissionid FROM tsyspermissions
GO
-- The user who installed the console; the sign-in stand-in's default user (appSetting SignInStandInUser).
INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('admin', 'CONSOLE', 'Administrator', 1)
GO
