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
-- Part 097 (scannedpc.aspx, UpgradeInProgress.aspx, RemoveTab.aspx).
-- Scan items and their wait times; the scanning service (082) and Extradata.aspx (066) read them too (066 also reads Mode).
CREATE TABLE TsysWaittime (CFGCode int PRIMARY KEY, CFGname nvarchar(150), Waitdays int, Mode int)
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
-- Part 066 (Extradata.aspx, AssetComments.aspx; ~/asset.master).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (5, 'EditComments')
GO
-- AssetComments.aspx: the comments on an asset, newest first (AssetActions.aspx adds, edits and deletes them).
CREATE TABLE tblAssetComments (CommentID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Comment nvarchar(max), AddedBy nvarchar(250), Added datetime)
GO
-- ~/asset.master and Extradata.aspx: the PowerShell scripts whose output the scanning service stores per asset, by
-- category; each result is one property (Name, Value) of an output object, RowIndex its place in the object (1 first).
CREATE TABLE tsysPowershellCategories (CategoryId int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(150), Icon nvarchar(150))
GO
CREATE TABLE tblPowershellDefinitions (PowershellDefinitionId int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(150), Icon nvarchar(150), CategoryId int)
GO
CREATE TABLE tblPowershellResults (PowershellResultId int IDENTITY(1,1) PRIMARY KEY, PowershellDefinitionId int, AssetId int, RowIndex int, Name nvarchar(250), Value nvarchar(max))
GO
-- When a definition last ran for an asset; Scantime in milliseconds.
CREATE TABLE tblPowershellResultLastscan (PowershellDefinitionId int, AssetId int, Lasttime datetime, Scantime int)
GO
-- The scan item PowerShell (CFGCode 82), scanned (Mode 1) every day.
INSERT INTO TsysWaittime (CFGCode, CFGname, Waitdays, Mode) VALUES (82, 'Powershell', 1, 1)
GO
-- Part 004 (~/Asset/Relations/EditRelations.aspx: LS.DAL.AssetRelationRepository).
-- Relation types; AppliesTo: the kinds of relation (LS.Enums.RelationType bit flags) the type is offered for.
-- Parts 044 and 086 read RelationTypeID, Name, ReverseName and RelationTypeIcon10 too.
CREATE TABLE tsysAssetRelationTypes (RelationTypeID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100), ReverseName nvarchar(100), RelationTypeIcon10 nvarchar(100), AppliesTo int)
GO
-- Relations between assets: the parent, the child and the relation type.
CREATE TABLE tblAssetRelations (RelationID int IDENTITY(1,1) PRIMARY KEY, ParentAssetID int, ChildAssetID int, Type int)
GO
-- Relations between an asset and a user (part 044 reads AssetID, Username, Userdomain and Type too).
CREATE TABLE tblAssetUserRelations (RelationID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Username nvarchar(150), Userdomain nvarchar(150), Type int)
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (6, 'Read')
GO
-- Part 081 (Default.aspx, the dashboard). EditTablesPages: edit the global (shared) tabs and their widgets.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (4, 'EditTablesPages')
GO
-- Each user's dashboard page (LS.User.PageId); the user's own tabs belong to it.
CREATE TABLE tsyswebpages (pageid int IDENTITY(1,1) PRIMARY KEY, userid int)
GO
-- The dashboard's tabs: a page's own, or global ones (globaltabs = 1) that every user sees; negative ids are special
-- tabs (fixed in place). template: the layout, 1 to 8; lastsync: when a synchronized tab's data last came in (UTC).
CREATE TABLE tsyswebtabs (tabid int IDENTITY(1,1) PRIMARY KEY, pageid int, tabname nvarchar(150), globaltabs bit DEFAULT 0, taborder int DEFAULT 0, template int DEFAULT 1, lastsync datetime)
GO
-- The widget catalogue: each widget's name, icon and the page that renders its body (?TabControlID=).
CREATE TABLE tsyswebwidgets (controlid int IDENTITY(1,1) PRIMARY KEY, controlname nvarchar(150), icon nvarchar(250), url nvarchar(250))
GO
-- The widgets placed on a tab (tabcontrolid is the TabControlID), by column and row.
CREATE TABLE tsyswebtabwidgets (tabcontrolid int IDENTITY(1,1) PRIMARY KEY, tabid int, controlid int, columnnr int DEFAULT 1, rownr int DEFAULT 1)
GO
-- Seeding, last: the Administrator role gets every permission above.
INSERT INTO tsysroles (rolename) VALUES ('Administrator')
GO
INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT 1, permissionid FROM tsyspermissions
GO
-- The user who installed the console; the sign-in stand-in's default user (appSetting SignInStandInUser).
INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('admin', 'CONSOLE', 'Administrator', 1)
GO
