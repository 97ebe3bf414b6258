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
INSERT INTO tsysroles (rolename) VALUES ('Administrator')
GO
INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT 1, permissionid FROM tsyspermissions
GO
-- The user who installed the console; the sign-in stand-in's default user (appSetting SignInStandInUser).
INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('admin', 'CONSOLE', 'Administrator', 1)
GO
-- Licence keys as entered in the console; their validation rests on code that the first commit hides.
CREATE TABLE tsyslicensekeys (keyid int IDENTITY(1,1) PRIMARY KEY, licensekey nvarchar(max))
GO
