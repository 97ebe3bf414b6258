-- The web console's database: the tables, views and procedures that its jobs use, in a form that
-- SQL Server and the SQLite stand-in both take. Batches are separated by GO.
CREATE TABLE tsyspermissions (permissionid int PRIMARY KEY, permission nvarchar(100), name nvarchar(100), icon nvarchar(100))
GO
CREATE TABLE tsysroles (roleid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(100))
GO
CREATE TABLE tsysrolepermissions (roleid int, permissionid int)
GO
-- active: 1 for the users that 023's user saves add; whether an agent is active is htblagents.active. name: the display name again, under the name that the helpdesk pages read.
CREATE TABLE htblusers (userid int IDENTITY(1,1) PRIMARY KEY, username nvarchar(150), userdomain nvarchar(150), displayname nvarchar(250), name AS (displayname), roleid int, darkmode bit DEFAULT 0, dateformat nvarchar(50) DEFAULT '{YEAR}-{MONTH}-{DAY}', [language] int DEFAULT 1, firstdayofweek int DEFAULT 1, sortascending bit DEFAULT 0, nomail bit DEFAULT 0, email nvarchar(250), department nvarchar(250), address nvarchar(max), phone nvarchar(100), telephone nvarchar(100), mobile nvarchar(100), fax nvarchar(100), title nvarchar(250), description nvarchar(max), rate nvarchar(50), company nvarchar(250), info nvarchar(max), profileurl nvarchar(500), boss int, bosscomment nvarchar(max), teamlead bit, password nvarchar(250), salt nvarchar(250), version int, img nvarchar(500), metrocolor nvarchar(20), upn nvarchar(250), active bit DEFAULT 1)
GO
-- Firstseen: when the asset was first found (hist.aspx's "firstseen" row); OScode: its operating system (tsysOS).
CREATE TABLE tblAssets (AssetID int IDENTITY(1,1) PRIMARY KEY, AssetName nvarchar(150), Assettype int, Firstseen datetime, OScode nvarchar(50), Domain nvarchar(150), IPAddress nvarchar(50), AssetUnique nvarchar(300), SP nvarchar(100), Description nvarchar(500), Mac nvarchar(50), Lastseen datetime, Lasttried datetime, Username nvarchar(150), Userdomain nvarchar(150), FQDN nvarchar(250), DNSName nvarchar(250), Scanserver nvarchar(150), LocationID int, PreventCleanup bit DEFAULT 0, ScanningIssues int DEFAULT 0)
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
CREATE TABLE tsysasservers (servername nvarchar(150), version nvarchar(50), MAKEACTIVE bit, MAKEACTIVEINDIRECT bit, NACOMP bit, NACOMPDAYS int, DELCOMP bit, DELCOMPDAYS int, NonActiveAssetRadarComp bit, NonActiveAssetRadarCompDays int, DelAssetRadarComp bit, DelAssetRadarDays int, NonActiveAssetRadarCompUnknownOnly bit, NonActiveAssetRadarCompUnknownOnlyDays int, DelAssetRadarCompUnknownOnly bit, DelAssetRadarCompUnknownOnlyDays int, RMADCOMP bit, NAADCOMP bit, RMDICOMP bit, NADICOMP bit, DELSCCMCOMP bit, DELSCCMCOMPDAYS int, RMADUSER bit, RMDIUSER bit, RemoveNotFoundAdGroups bit, RemoveNotFoundAzureAdUsers bit, RemoveDisabledAzureAdUsers bit, RemoveNotFoundAzureAdGroups bit, DELHIST bit, DELHISTDAYS int, DELEVENTDAYS int, DELSYSLOGDAYS int, DELLOGONINFO int, DELUptimeDays int, DELDEPLOYMENTLOGDAYS int, delconfigurationlogdays int, delloginlogdays int, delPerformanceCounterDays int, delWindowsClusterLogsDays int, delHyperVLogsDays int, DelAssetRadarLogDays int, DelLapsDays int, UniTableCleanupDays int, CleanSoftwareUnis bit, CleanAssetServiceUnis bit, CleanBootConfigurationUnis bit, CleanExtendedDisplayUnis bit, CleanFeatureUnis bit, CleanGroupUnis bit, CleanQuickFixEngineeringUnis bit, CleanShareUnis bit, CleanAutorunUnis bit, CleanDriverUnis bit, KEEPSCANLOGS bit, DELETESCANLOGS bit, KEEPSCANLOGSDAYS int, EnableProxy bit, ProxyName nvarchar(100), ProxyPort int, ProxyTimeout int, EnableProxyAuth bit, ProxyLogin nvarchar(255), ProxyDomain nvarchar(255), ProxyPassword nvarchar(max), ProxyKeyHash nvarchar(max), EnableAssetRecognition bit, enableWarrantyScanning bit, CheckWarrantyPrerequisitesNow bit DEFAULT 0, WarrantyPrerequisitesResult int, chkscanevwarning bit, chkscanevinformation bit, chkscanevsuccess bit, chkscanevfailure bit, Listenport int, ConcurrentThreads int, IPscanThreads int, MaxDeploymentThreads int, NumberOfDevicesToSetInterfaceAsUplink int, renamedComputerDetection bit, renamedComputerDetectionWithoutMac bit, fallbackScanning bit, Computerscanned int, Servicestarted datetime, Servicelastpolled datetime, ClearQueue bit DEFAULT 0, IsAssetRadarEnabled int DEFAULT 0, IsAssetRadarCompatible bit DEFAULT 0, AssetRadarCompatibleLastScanned datetime, CheckAssetRadarCompatibilityNow bit DEFAULT 0, InstallAssetRadarDriverNow bit DEFAULT 0, SMTPServer nvarchar(250), SMTPFrom nvarchar(250), SMTPFromDisplay nvarchar(250), Protocol nvarchar(50), Alertprotocol int, SendAlertReports bit DEFAULT 0, SendEventAlerts bit DEFAULT 0, MailError int DEFAULT 0)
GO
-- The console's settings, one row (Config = 'LSW'); Updates: check for updates once a week.
CREATE TABLE tsysconfig (Config nvarchar(50), Updates bit, UseFileEncryption bit, Actionpath nvarchar(500), wolport int, Qrcodehostname nvarchar(500), CdrScanningInProgress bit DEFAULT 0, CdrHasInternetAccess bit DEFAULT 1, ScanningCredentialsMissing bit DEFAULT 0, DeploymentRunMode int DEFAULT 1, DefaultPackageShare nvarchar(500), DefaultShareUsername nvarchar(250), DefaultSharePassword nvarchar(max), DefaultShareKeyHash nvarchar(max), MigrateToNetworkDiscovery bit)
GO
-- Agent licence keys as entered, with their order data.
CREATE TABLE tblagentlicenses (licenseid int IDENTITY(1,1) PRIMARY KEY, licensekey nvarchar(max), agentorderreference nvarchar(100), agentOrderedby nvarchar(250), agentlicensequantity int, agentvalidto datetime)
GO
CREATE TABLE tblapikeys (keyid int IDENTITY(1,1) PRIMARY KEY, description nvarchar(250), [key] nvarchar(100))
GO
CREATE TABLE htblagents (agentid int IDENTITY(1,1) PRIMARY KEY, userid int, active bit, ticketssort nvarchar(10), roleid int, defaultrole bit, dateformat nvarchar(50), footer nvarchar(max))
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
-- The shipped relation types: one between assets and one with users. The asset list's Add relation dialog offers the
-- types for Ticket (32), the asset relation pages the user ones (User 1, OU 2, AdGroup 4, AdUser 8, AzureUser 16).
INSERT INTO tsysAssetRelationTypes (Name, ReverseName, AppliesTo) VALUES ('Connected to', 'Connected from', 32)
GO
INSERT INTO tsysAssetRelationTypes (Name, ReverseName, AppliesTo) VALUES ('Used by', 'Uses', 63)
GO
-- Relations between assets: the parent, the child and the relation type.
CREATE TABLE tblAssetRelations (RelationID int IDENTITY(1,1) PRIMARY KEY, ParentAssetID int, ChildAssetID int, Type int, StartDate datetime, EndDate datetime, Comments nvarchar(max))
GO
-- Relations between an asset and a user (part 044 reads AssetID, Username, Userdomain and Type too), or an OU (OU) or an
-- AD group (ADObjectID, tblADGroups) picked in the Add relation dialog.
CREATE TABLE tblAssetUserRelations (RelationID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Username nvarchar(150), Userdomain nvarchar(150), Type int, StartDate datetime, EndDate datetime, Comments nvarchar(max), OU nvarchar(max), ADObjectID int)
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
-- The widgets that the site serves (~/Widgets/*.aspx).
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('All reports', 'images/widget.png', 'Widgets/AllReports.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('AWS overview', 'images/widget.png', 'Widgets/AwsOverview.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Chart', 'images/widget.png', 'Widgets/Chart.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Chrome OS OU overview', 'images/widget.png', 'Widgets/ChromeOsOUOverview.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Alert reports', 'images/widget.png', 'Widgets/DashBoard.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Helpdesk news', 'images/widget.png', 'Widgets/HelpdeskNews.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Connected hubs', 'images/widget.png', 'Widgets/NumberOfConnectedHubs.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('OS overview', 'images/widget.png', 'Widgets/OSOverview.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Scan status', 'images/widget.png', 'Widgets/ScanStatus.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Calendar events', 'images/widget.png', 'Widgets/Tasks.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('Unresolved tickets', 'images/widget.png', 'Widgets/Unresolved.aspx')
GO
INSERT INTO tsyswebwidgets (controlname, icon, url) VALUES ('vCenter overview', 'images/widget.png', 'Widgets/vCenterOverview.aspx')
GO
-- The widgets placed on a tab (tabcontrolid is the TabControlID), by column and row.
CREATE TABLE tsyswebtabwidgets (tabcontrolid int IDENTITY(1,1) PRIMARY KEY, tabid int, controlid int, columnnr int DEFAULT 1, rownr int DEFAULT 1)
GO
-- Part 024 (events.aspx, hist.aspx, configcitrixguest.aspx; ~/asset.master).
-- Permissions that hist.aspx (CanView) and configcitrixguest.aspx (Visible) check.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (8, 'Visible')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (9, 'CanView')
GO
-- events.aspx: the event-log entries scanned from each asset. Eventtype: 1 error, 2 warning, 3 information,
-- 4 audit success, 5 audit failure.
CREATE TABLE tblNtlog (EventlogID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Logfile nvarchar(150), Sourcename nvarchar(250), Eventcode int, Eventtype int, TimeGenerated datetime, Username nvarchar(250), Message nvarchar(max))
GO
-- hist.aspx: the asset's change history, one table per scanned item. Each row is one change (Action 1 added,
-- 2 removed) found at Lastchanged; Trackercode names the row, and the page reads the row's details by it.
-- Software, updates (QFE), autorun entries, shares and groups name their item in a table of unique items (...Uni).
CREATE TABLE tblSoftwareuni (SoftID int IDENTITY(1,1) PRIMARY KEY, softwareName nvarchar(250), SoftwarePublisher nvarchar(250), IsAntivirus bit DEFAULT 0)
GO
CREATE TABLE tblSoftwareHist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, softid int, softwareVersion nvarchar(150), Installdate datetime, Action int, Lastchanged datetime)
GO
CREATE TABLE tblusersingrouphist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Domainname nvarchar(150), Username nvarchar(150), Groupname nvarchar(150), Action int, Lastchanged datetime)
GO
CREATE TABLE tblQuickFixEngineeringuni (QFEID int IDENTITY(1,1) PRIMARY KEY, Description nvarchar(250), HotFixID nvarchar(150))
GO
CREATE TABLE tblQuickFixEngineeringhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, QFEID int, Action int, Lastchanged datetime)
GO
CREATE TABLE tblieactivexhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Codebase nvarchar(500), Action int, Lastchanged datetime)
GO
CREATE TABLE tblIEExtensionshist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Control nvarchar(250), Buttontext nvarchar(250), Action int, Lastchanged datetime)
GO
CREATE TABLE tblAutorunUni (AutorunUNI int IDENTITY(1,1) PRIMARY KEY, Caption nvarchar(250), Command nvarchar(500))
GO
CREATE TABLE tblAutorunhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, AutorunUNI int, Action int, Lastchanged datetime)
GO
CREATE TABLE tblSharesUni (ShareUniqueID int IDENTITY(1,1) PRIMARY KEY, Caption nvarchar(250), Name nvarchar(250), Path nvarchar(500), Type int)
GO
CREATE TABLE tblSharesHist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, ShareUniqueID int, Action int, Lastchanged datetime)
GO
CREATE TABLE tblGroupUni (GroupID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(250))
GO
CREATE TABLE tblGroupsHist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, GroupID int, Action int, Lastchanged datetime)
GO
CREATE TABLE tblmonitorhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, MonitorModel nvarchar(250), MonitorManufacturer nvarchar(250), Action int, Lastchanged datetime)
GO
CREATE TABLE tblidecontrollerhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Caption nvarchar(250), Action int, Lastchanged datetime)
GO
-- Capacity in bytes (the page divides a float); MaxCapacity as a decimal.
CREATE TABLE tblphysicalmemoryhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, DeviceLocator nvarchar(150), Capacity float, Action int, Lastchanged datetime)
GO
CREATE TABLE tblphysicalmemoryarrayhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, MemoryDevices int, MaxCapacity numeric(18,0), Action int, Lastchanged datetime)
GO
CREATE TABLE tblIEbhohist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Control nvarchar(250), Action int, Lastchanged datetime)
GO
CREATE TABLE tblIEbarshist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Control nvarchar(250), Action int, Lastchanged datetime)
GO
CREATE TABLE tblProcessorhist (Trackercode int IDENTITY(1,1) PRIMARY KEY, AssetID int, Action int, Lastchanged datetime)
GO
-- hist.aspx: the asset's history, newest first: item (the kind, which names the table hist.aspx reads the row from),
-- Trackercode, Action, Lastchanged and byhour (Lastchanged to the hour, the page's grouping).
CREATE PROCEDURE dbo.web50comphistory @comp int AS
SELECT 'firstseen' AS item, NULL AS trackercode, NULL AS action, Firstseen AS lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Firstseen), 0) AS byhour FROM tblAssets WHERE AssetID = @comp AND Firstseen IS NOT NULL
UNION ALL SELECT 'software', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblSoftwareHist WHERE AssetID = @comp
UNION ALL SELECT 'usersingroup', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblusersingrouphist WHERE AssetID = @comp
UNION ALL SELECT 'quickfixengineering', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblQuickFixEngineeringhist WHERE AssetID = @comp
UNION ALL SELECT 'ieactivex', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblieactivexhist WHERE AssetID = @comp
UNION ALL SELECT 'ieextensions', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblIEExtensionshist WHERE AssetID = @comp
UNION ALL SELECT 'autorun', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblAutorunhist WHERE AssetID = @comp
UNION ALL SELECT 'shares', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblSharesHist WHERE AssetID = @comp
UNION ALL SELECT 'groups', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblGroupsHist WHERE AssetID = @comp
UNION ALL SELECT 'monitor', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblmonitorhist WHERE AssetID = @comp
UNION ALL SELECT 'idecontroller', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblidecontrollerhist WHERE AssetID = @comp
UNION ALL SELECT 'physicalmemory', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblphysicalmemoryhist WHERE AssetID = @comp
UNION ALL SELECT 'physicalmemoryarray', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblphysicalmemoryarrayhist WHERE AssetID = @comp
UNION ALL SELECT 'iebho', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblIEbhohist WHERE AssetID = @comp
UNION ALL SELECT 'iebars', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblIEbarshist WHERE AssetID = @comp
UNION ALL SELECT 'processor', Trackercode, Action, Lastchanged, DATEADD(hh, DATEDIFF(hh, 0, Lastchanged), 0) FROM tblProcessorhist WHERE AssetID = @comp
ORDER BY lastchanged DESC
GO
-- configcitrixguest.aspx (behind the Citrix feature): the Citrix guest that an asset is, its appliance, the kinds of
-- extra information and the guest's rows of each kind (the page leaves out the result's first column, the row's id,
-- for a kind that is no dictionary).
CREATE TABLE tblCitrixAppliance (ApplianceId int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(250), Description nvarchar(500), PoolAssetId int)
GO
CREATE TABLE tblCitrixGuest (GuestId int IDENTITY(1,1) PRIMARY KEY, AssetId int, ApplianceId int, PoolAssetId int, HostAssetId int, Name nvarchar(250), Description nvarchar(500), State nvarchar(50), Icon nvarchar(150), Live bit, CpuCount int, Memory bigint, LastUpdated datetime)
GO
CREATE TABLE tsysCitrixGuestExtraInfoTypes (InfoTypeId int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(150), ExtraInfoTypeIcon16 nvarchar(150), IsDictionary bit)
GO
CREATE TABLE tblCitrixGuestExtraInfo (ExtraInfoId int IDENTITY(1,1) PRIMARY KEY, GuestId int, InfoTypeId int, Name nvarchar(250), Value nvarchar(max))
GO
CREATE PROCEDURE dbo.Web50configcitrixguestExtraInfo @guestId int, @infoTypeId int AS
SELECT ExtraInfoId, Name, Value FROM tblCitrixGuestExtraInfo WHERE GuestId = @guestId AND InfoTypeId = @infoTypeId ORDER BY Name
GO
-- Part 041 (~/User/Tabs/AzureAd/*.aspx: LS.DAL.AzureAdRepository, LS.ExchangeSetting).
-- Microsoft Entra ID (Azure AD) tenants as scanned; TenantId is the tenant's GUID as text.
CREATE TABLE tblAzureAdTenant (AzureAdTenantID int IDENTITY(1,1) PRIMARY KEY, TenantId nvarchar(36), TenantName nvarchar(256), Type nvarchar(100))
GO
-- Azure AD users as scanned: names, mail, phones, address and locale, the tenant; AzureId is the user's object GUID as
-- text; OtherMails, ProxyAddresses, ImAddresses and BusinessPhones are comma-separated lists; LastChanged: last scan.
CREATE TABLE tblAzureAdUser (AzureAdUserID int IDENTITY(1,1) PRIMARY KEY, AzureAdTenantID int, AzureId nvarchar(36), GivenName nvarchar(256), Surname nvarchar(256), DisplayName nvarchar(256), UserPrincipalName nvarchar(256), Mail nvarchar(256), OtherMails nvarchar(max), ProxyAddresses nvarchar(max), ImAddresses nvarchar(max), CreatedDateTime datetime, BusinessPhones nvarchar(max), MobilePhone nvarchar(100), FaxNumber nvarchar(100), StreetAddress nvarchar(256), City nvarchar(256), PostalCode nvarchar(50), State nvarchar(256), Country nvarchar(256), OfficeLocation nvarchar(256), PreferredLanguage nvarchar(50), UsageLocation nvarchar(50), MailboxTimeZone nvarchar(100), LastChanged datetime)
GO
-- Azure AD groups, and which users are members of them.
CREATE TABLE tblAzureAdGroup (AzureAdGroupID int IDENTITY(1,1) PRIMARY KEY, AzureId nvarchar(36), DisplayName nvarchar(256), Description nvarchar(max))
GO
CREATE TABLE tblAzureAdGroupMember (AzureAdGroupMemberID int IDENTITY(1,1) PRIMARY KEY, AzureAdGroupID int, AzureAdUserID int)
GO
-- Azure AD users' sign-ins: when (UTC), from where, the result (ErrorCode 0 a success, else FailureDetails) and the
-- application.
CREATE TABLE tblAzureAdSignIn (AzureAdSignInID int IDENTITY(1,1) PRIMARY KEY, AzureAdUserID int, DateTimeUtc datetime, IpAddress nvarchar(50), CityName nvarchar(256), CountryName nvarchar(256), Summary nvarchar(256), OperatingSystem nvarchar(256), Mobile bit, ErrorCode int, FailureDetails nvarchar(max), Location nvarchar(256), AppDisplayName nvarchar(256))
GO
-- How sign-ins are shown and judged (one row; none: the defaults): Args holds letters (P: show each sign-in's source);
-- BlockMobile: mobile sign-ins are blocked; BlockedIps, ExcludedFailures (error codes) and ExcludedFailureTypes
-- (failure details): comma-separated lists.
CREATE TABLE tsysExchangeSettings (Args nvarchar(50), BlockMobile bit, BlockedIps nvarchar(max), ExcludedFailures nvarchar(max), ExcludedFailureTypes nvarchar(max))
GO
-- Part 087 (~/usersettings.aspx, the user settings panel).
-- An agent's mail options (on = no mail of that kind) and personal shortcuts switch, one row an agent (made with
-- every option off when the agent first opens the panel).
CREATE TABLE htblagentconfig (agentid int PRIMARY KEY, emailoncreation bit DEFAULT 0, emailonassigned bit DEFAULT 0, emailonstatechange bit DEFAULT 0, emailonteamchange bit DEFAULT 0, emailonmyupdate bit DEFAULT 0, emailonagentupdate bit DEFAULT 0, emailonclientupdate bit DEFAULT 0, shortcuts bit DEFAULT 0)
GO
-- Helpdesk e-mail templates; replytype: the kind of mail (LS.Enums.ReplyType); the panel warns an agent of kinds
-- 7, 3, 10 and 8 that have no template.
CREATE TABLE htblemailtemplates (templateid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(150), replytype int, subject nvarchar(250), text nvarchar(max), addnotehistory bit DEFAULT 1, enabled bit DEFAULT 1)
GO
-- The console's languages (CacheItem.Languages), by LS.Enums.Language value; only enabled ones are offered. The
-- interface texts are English only.
CREATE TABLE tsyslanguages (languageid int PRIMARY KEY, name nvarchar(100), englishname nvarchar(100), enabled bit)
GO
INSERT INTO tsyslanguages (languageid, name, englishname, enabled) VALUES (1, 'English', 'English', 1)
GO
-- The helpdesk setup, one row, kept in Application["hdsetup"] (and personalfooter in Application["personalfooter"]):
-- shortcuts: helpdesk shortcuts in use; personalfooter: agents may set a personal signature; maxkbarticles: the
-- knowledge base's start page.
CREATE TABLE htblsetup (shortcuts bit DEFAULT 0, personalfooter bit DEFAULT 0, maxkbarticles int DEFAULT 10, disablehelpdesk bit DEFAULT 0, allowattachments bit DEFAULT 0, ticketshover int DEFAULT 0, usecustomfolder bit DEFAULT 0, attachmentsfolder nvarchar(max) DEFAULT '', attfolderlogin nvarchar(250) DEFAULT '', attfolderkeyhash nvarchar(100) DEFAULT '', interfacelinks bit DEFAULT 0, interfacelinkhostname nvarchar(250) DEFAULT '', allowkblinks bit DEFAULT 0, autoticketlink bit DEFAULT 0, actionlinks bit DEFAULT 0, allowselectotheruser bit DEFAULT 0, clientcc bit DEFAULT 0, selectsamelocation bit DEFAULT 0, selectunrelated bit DEFAULT 0, showpriority bit DEFAULT 0, clientclose bit DEFAULT 0, clientsaddemail bit DEFAULT 0, autoassign bit DEFAULT 0, assigntocreator bit DEFAULT 0, assigntoeditor bit DEFAULT 0, assigntype int DEFAULT 1, pasteventsdeletion int DEFAULT -1, kbenabled bit DEFAULT 1, kbagentonly bit DEFAULT 0, allowmerging bit DEFAULT 1)
GO
INSERT INTO htblsetup (shortcuts, personalfooter) VALUES (0, 0)
GO
-- Parts 020 and 055 (dashboard widgets, ~/Widgets/*.aspx).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (10, 'general_LsOnline')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (11, 'report_builder')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (12, 'edit_report')
GO
-- PageBase.Config: the settings of a placed widget (tabcontrolid), one row a value; name in lower case.
CREATE TABLE tsyswebwidgetsettings (tabcontrolid int, name nvarchar(100), value nvarchar(max))
GO
-- AllReports.aspx: the reports (det= Reportquery) and the widget's "display empty reports" flag (id = TabControlID).
CREATE TABLE report (reportid int IDENTITY(1,1) PRIMARY KEY, ReportTitle nvarchar(250), Reportquery nvarchar(250), Name AS (ReportTitle), loginid int DEFAULT 0)
GO
CREATE TABLE widgetallreports (id int, empty bit)
GO
-- DashBoard.aspx (alert reports): the alert pages, and the reports on each page (homepagePage) with their priority
-- (1 high, 2 important, 3 informational); hreq is the report's query name, hshowcolor whether it is marked ok/nok.
CREATE TABLE alertReportPages (pageid int IDENTITY(1,1) PRIMARY KEY, pagename nvarchar(250))
GO
CREATE TABLE home (homeid int IDENTITY(1,1) PRIMARY KEY, hreq nvarchar(250), htitle nvarchar(250), hshowcolor nvarchar(10), homePagePriority int, homepagePage int)
GO
-- The shipped alert page (the widget's page 1 until one is chosen) and its reports, each counted on the widget.
CREATE VIEW web50AssetsWithScanningIssues AS
SELECT AssetID, AssetName, Domain, IPAddress, Lastseen, ScanningIssues FROM tblAssets WHERE ScanningIssues > 0
GO
CREATE VIEW web50AssetsNotSeenIn30Days AS
SELECT AssetID, AssetName, Domain, IPAddress, Lastseen FROM tblAssets WHERE Lastseen < DATEADD(day, -30, GETDATE())
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets with scanning issues', 'web50AssetsWithScanningIssues')
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets not seen in the last 30 days', 'web50AssetsNotSeenIn30Days')
GO
INSERT INTO alertReportPages (pagename) VALUES ('Default')
GO
INSERT INTO home (hreq, htitle, hshowcolor, homePagePriority, homepagePage) VALUES ('web50AssetsWithScanningIssues', 'Assets with scanning issues', '1', 1, 1)
GO
INSERT INTO home (hreq, htitle, hshowcolor, homePagePriority, homepagePage) VALUES ('web50AssetsNotSeenIn30Days', 'Assets not seen in the last 30 days', '1', 2, 1)
GO
-- Unresolved.aspx: helpdesk tickets (ticketstateid 1 is closed) with their SLA deadlines; resolvecalc 0 waits for the
-- initial response (slainitial), 1 for the resolution (slaresolved).
CREATE TABLE htblticket (ticketid int IDENTITY(1,1) PRIMARY KEY, subject nvarchar(max), ticketstateid int, resolvecalc bit DEFAULT 0, slaname nvarchar(250), slainitial datetime, slaresolved datetime, tickettypeid int, userid int, agentid int, spam bit DEFAULT 0, priority int, fromuserid int, sourceid int, [date] datetime)
GO
-- OSOverview.aspx: the operating systems (tblAssets.OScode) and how many assets run each.
CREATE TABLE tsysOS (OScode nvarchar(50), OSname nvarchar(250), Image nvarchar(150))
GO
CREATE PROCEDURE dbo.web50OSOverview AS
SELECT tsysOS.OSname AS Description, COUNT(tblAssets.AssetID) AS Total, tsysOS.Image
FROM tblAssets INNER JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode
GROUP BY tsysOS.OSname, tsysOS.Image
ORDER BY tsysOS.OSname
GO
-- Parts 101 (Asset/Bitlocker.aspx) and 088 (Asset/Intune/SummarySections/IntuneDeviceActionResults.aspx).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (14, 'GroupView')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (15, 'AssetCloakedDevicesRW')
GO
-- Asset/Bitlocker.aspx: when the directory scan last read the asset's computer object (no row: never).
CREATE TABLE tblADComputers (AssetID int PRIMARY KEY, Lastchanged datetime, OU nvarchar(500), Comment nvarchar(max), Company nvarchar(250), Description nvarchar(max), Location nvarchar(250), ManagerUsername nvarchar(150), ManagerUserdomain nvarchar(150), IsEnabled bit)
GO
-- Asset/Bitlocker.aspx: the BitLocker recovery keys that the directory scan found for the asset.
CREATE TABLE tblBitLockerRecoveryKeys (RecoveryKeyID int IDENTITY(1,1) PRIMARY KEY, AssetID int, RecoveryKey nvarchar(100))
GO
-- IntuneDeviceActionResults.aspx: the results of remote actions on the asset's Intune device.
CREATE TABLE tblIntuneDeviceActionResults (ActionResultID int IDENTITY(1,1) PRIMARY KEY, AssetID int, ActionName nvarchar(150), ActionState nvarchar(50), StartDateTime datetime, LastUpdatedDateTime datetime)
GO
-- Parts 017/030/034/095/105/109 (the knowledge-base start page ~/Knowledgebase/Default.aspx and
-- ~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (13, 'Helpdesk')
GO
-- KBCategoryController: the knowledge-base categories (CacheItem.KbCategories).
CREATE TABLE htblknowledgebasecategories (kbcategoryid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250), useraccess bit DEFAULT 1)
GO
-- Part 111 (Software/licenses/licensecalcSQL.aspx, SQL Server licence compliance). The licence types, in the order of
-- the page's tabs: 1 per server, 2 per processor, 3 per core, 4 server + CAL, 5 per month.
CREATE TABLE tsysSqlLicenseTypes (TypeID int PRIMARY KEY, LicenseTypeName nvarchar(100))
GO
INSERT INTO tsysSqlLicenseTypes (TypeID, LicenseTypeName) VALUES (1, 'Per server')
GO
INSERT INTO tsysSqlLicenseTypes (TypeID, LicenseTypeName) VALUES (2, 'Per processor')
GO
INSERT INTO tsysSqlLicenseTypes (TypeID, LicenseTypeName) VALUES (3, 'Per core')
GO
INSERT INTO tsysSqlLicenseTypes (TypeID, LicenseTypeName) VALUES (4, 'Server + CAL')
GO
INSERT INTO tsysSqlLicenseTypes (TypeID, LicenseTypeName) VALUES (5, 'Per month')
GO
-- SQL Server editions (e.g. 'SQL Server 2019 Standard'); a licence covers editions, and the page groups servers by them.
CREATE TABLE tsysSqlServerEditions (EditionID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(250))
GO
-- SQL Server installations on assets: the server's processors and cores, the users or devices that use it (CALs),
-- and when it was first seen (months in use).
CREATE TABLE tblSqlServers (SqlServerID int IDENTITY(1,1) PRIMARY KEY, AssetID int, EditionID int, Processors int, Cores int, Clients int, Firstseen datetime)
GO
-- SQL Server licences: servers purchased (types 1, 4) and units purchased in the type's unit (processors, cores, CALs,
-- months), with the price of each.
CREATE TABLE tblSqlLicenses (LicenseID int IDENTITY(1,1) PRIMARY KEY, License nvarchar(250), TypeID int, PricePerServer float, PricePerTerm float, ServersPurchased int, Purchased int, LicenseOwner nvarchar(250), LicenseContact nvarchar(250))
GO
CREATE TABLE tblSqlLicenseEditions (LicenseID int, EditionID int)
GO
-- Parts 025/071 (~/configuration/AutoUpdate/: Default.aspx, AutoUpdateActions.aspx, AutoUpdateHistory.aspx,
-- AutoUpdatesFound.aspx). The auto-update settings, one row: AutoUpdateType (0 off, 1 install automatically),
-- the maintenance period (MaintenanceDays: DayOfWeek numbers, Sunday 0, comma-separated; hours 0-23), the primary scan
-- server, and the check (IsFetcherCheckingForUpdates) or install (IsAutoUpdateTriggeredByUser) that a user asked the
-- scan servers for, which they clear when done; LastTimeCheckedForUpdates is when they last checked.
CREATE TABLE tsysautoupdateconfig (AutoUpdateType int, MaintenanceDays nvarchar(50), MaintenanceStartHour int, MaintenanceEndHour int, PrimaryServer nvarchar(150), IsFetcherCheckingForUpdates bit, IsAutoUpdateTriggeredByUser bit, LastTimeCheckedForUpdates datetime)
GO
INSERT INTO tsysautoupdateconfig (AutoUpdateType, MaintenanceDays, MaintenanceStartHour, MaintenanceEndHour, PrimaryServer, IsFetcherCheckingForUpdates, IsAutoUpdateTriggeredByUser, LastTimeCheckedForUpdates) VALUES (0, '0', 1, 5, '', 0, 0, NULL)
GO
-- The versions of the console that the scan servers found to install.
CREATE TABLE tsysautoupdateversions (Version nvarchar(50), ReleaseDate datetime, Description nvarchar(max))
GO
-- The steps of each update on each server, as the scan servers record them; Status is one of tsysautoupdatestatuses.
CREATE TABLE tsysautoupdatehistory (HistoryId int IDENTITY(1,1) PRIMARY KEY, Version nvarchar(50), Servername nvarchar(150), Description nvarchar(max), Status nvarchar(50), HistoryDate datetime)
GO
-- The statuses of an update step, with the name and colour the history shows (None and Downloaded are hidden unless
-- the appSetting ShowAllAutoUpdateHistory is 1).
CREATE TABLE tsysautoupdatestatuses (Status nvarchar(50), Description nvarchar(150), Color nvarchar(20))
GO
INSERT INTO tsysautoupdatestatuses (Status, Description, Color) VALUES ('None', 'None', '')
GO
INSERT INTO tsysautoupdatestatuses (Status, Description, Color) VALUES ('Downloaded', 'Downloaded', '')
GO
INSERT INTO tsysautoupdatestatuses (Status, Description, Color) VALUES ('Installing', 'Installing', '#e59400')
GO
INSERT INTO tsysautoupdatestatuses (Status, Description, Color) VALUES ('Installed', 'Installed', '#008000')
GO
INSERT INTO tsysautoupdatestatuses (Status, Description, Color) VALUES ('Failed', 'Failed', '#cc0000')
GO
-- Parts 107 (~/configuration/ServerLog/Default.aspx, LS.CF.ServerLog) and 074 (~/configuration/DatabaseServer/Default.aspx).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (16, 'ServerLog')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (17, 'ManageAgents')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (18, 'ConfigDatabaseServer')
GO
-- The server log: what each scan server's scanning service logged (Servername as in tsysasservers), when, from which
-- module.
CREATE TABLE tsysserverlog (LogID int IDENTITY(1,1) PRIMARY KEY, Servername nvarchar(150), Logtime datetime, Module nvarchar(150), Message nvarchar(max))
GO
-- The sites and their options (074 looks for the marker [ShrinkLog] in the first site's options).
CREATE TABLE tbl_Sites (options nvarchar(max))
GO
-- Asset types by number (tblAssets.Assettype) with their names.
CREATE TABLE tsysAssetTypes (AssetType int PRIMARY KEY, AssetTypename nvarchar(100), AssetTypeIcon10 nvarchar(150))
GO
-- The asset types that the code names by number (Windows -1 is what the scanning service scans as a computer).
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (-1, 'Windows')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (16, 'Printer')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (66, 'Location')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (200, 'Android')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (201, 'Cell phone')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (202, 'Windows Phone')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (204, 'iPhone')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (205, 'Apple workstation')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (206, 'iPad')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (208, 'Monitor')
GO
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (300, 'OT cluster')
GO
-- The assets with how they are identified: their asset type's name, 'Unknown' while it has none.
CREATE VIEW assetsview AS SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Assettype, COALESCE(tsysAssetTypes.AssetTypename, 'Unknown') AS identification
FROM tblAssets LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
GO
-- ~/InfoBlock.aspx: the texts of the info blocks (LS.Models.InfoBlocks.StaticInfoBlock ids) that pages show.
CREATE TABLE tsysinfoblocks (infoblockid int PRIMARY KEY, title nvarchar(250), text nvarchar(max))
GO
-- ~/configuration/Assetgroups/ (parts 050 and 083): asset groups, their members, IP address range locations.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (19, 'AssetConfiguration')
GO
-- Asset groups: Builtin = a standard group; Dynamic = a dynamic group (its filters belong to the larger program).
-- Part 087 reads AssetGroupID, AssetGroup, Builtin and Dynamic too.
CREATE TABLE tblAssetGroups (AssetGroupID int IDENTITY(1,1) PRIMARY KEY, AssetGroup nvarchar(150), Builtin bit DEFAULT 0, Dynamic bit DEFAULT 0)
GO
-- The assets of the static groups; the groups page removes members by this row's id.
CREATE TABLE tblAssetGroupLink (AssetGroupLinkID int IDENTITY(1,1) PRIMARY KEY, AssetGroupID int, AssetID int)
GO
-- Part 082 reads Manufacturer, Model (and Serialnumber) here too.
CREATE TABLE tblAssetCustom (AssetID int PRIMARY KEY, Manufacturer nvarchar(150), Model nvarchar(150), State int DEFAULT 1, PurchaseDate datetime, Warrantydate datetime, LastPatched datetime, LastFullBackup datetime, LastFullimage datetime, Location nvarchar(250), Building nvarchar(250), Department nvarchar(250), Branchoffice nvarchar(250), BarCode nvarchar(250), Contact nvarchar(250), Serialnumber nvarchar(250), OrderNumber nvarchar(250), Custom1 nvarchar(max), Custom2 nvarchar(max), Custom3 nvarchar(max), Custom4 nvarchar(max), Custom5 nvarchar(max), Custom6 nvarchar(max), Custom7 nvarchar(max), Custom8 nvarchar(max), Custom9 nvarchar(max), Custom10 nvarchar(max), Custom11 nvarchar(max), Custom12 nvarchar(max), Custom13 nvarchar(max), Custom14 nvarchar(max), Custom15 nvarchar(max), Custom16 nvarchar(max), Custom17 nvarchar(max), Custom18 nvarchar(max), Custom19 nvarchar(max), Custom20 nvarchar(max), SystemSKU nvarchar(150), PurchaseDateLock bit, WarrantydateLock bit)
GO
-- IP address range locations: name, start and end address, share and share name (the list's columns and filters).
CREATE TABLE tsysIPLocations (LocationID int IDENTITY(1,1) PRIMARY KEY, IPLocation nvarchar(250), StartIP nvarchar(50), EndIP nvarchar(50), Share nvarchar(500), ShareName nvarchar(250), SharePassword nvarchar(max), PackageSharePass nvarchar(max))
GO
-- Part 086 (~/configuration/HelpdeskSetup/Default.aspx, "General Helpdesk Settings").
-- Business hours, one row: start (xxx) and end (xxx2) time of each weekday (the date part is 1900-01-01) and whether
-- it is no workday (xxxnot).
CREATE TABLE htblbusinesshours (mon datetime, mon2 datetime, monnot bit DEFAULT 0, tue datetime, tue2 datetime, tuenot bit DEFAULT 0, wed datetime, wed2 datetime, wednot bit DEFAULT 0, thu datetime, thu2 datetime, thunot bit DEFAULT 0, fri datetime, fri2 datetime, frinot bit DEFAULT 0, sat datetime, sat2 datetime, satnot bit DEFAULT 0, sun datetime, sun2 datetime, sunnot bit DEFAULT 0)
GO
INSERT INTO htblbusinesshours (mon, mon2, monnot, tue, tue2, tuenot, wed, wed2, wednot, thu, thu2, thunot, fri, fri2, frinot, sat, sat2, satnot, sun, sun2, sunnot) VALUES ('1900-01-01 08:00:00', '1900-01-01 17:00:00', 0, '1900-01-01 08:00:00', '1900-01-01 17:00:00', 0, '1900-01-01 08:00:00', '1900-01-01 17:00:00', 0, '1900-01-01 08:00:00', '1900-01-01 17:00:00', 0, '1900-01-01 08:00:00', '1900-01-01 17:00:00', 0, '1900-01-01 00:00:00', '1900-01-01 00:00:00', 1, '1900-01-01 00:00:00', '1900-01-01 00:00:00', 1)
GO
-- Helpdesk keyboard shortcuts (LS.Controllers.Helpdesk.HDShortcutController): what each does, its key and key code.
CREATE TABLE htblshortcuts (shortcutid int PRIMARY KEY, effect nvarchar(100), [key] nvarchar(20), code int)
GO
-- The asset relation types whose assets users may pick for a ticket (044 joins it too).
CREATE TABLE htblshownclientrelations (RelationTypeID int)
GO
-- Auto-assign exclusions: type 1 an agent, 2 a team, 3 a ticket type, 4 a ticket state, 5 a priority; typeid its id.
CREATE TABLE htblassignexclusions (assignexclusionid int IDENTITY(1,1) PRIMARY KEY, type int, typeid int)
GO
-- What the exclusions name (only the columns that the settings page reads).
CREATE TABLE htblteams (teamid int IDENTITY(1,1) PRIMARY KEY, teamname nvarchar(250), color nvarchar(20))
GO
CREATE TABLE htbltickettypes (tickettypeid int IDENTITY(1,1) PRIMARY KEY, typename nvarchar(250), icon nvarchar(250), initialdescription nvarchar(10) DEFAULT '1', agentid int)
GO
CREATE TABLE htblticketstates (ticketstateid int IDENTITY(1,1) PRIMARY KEY, statename nvarchar(100), color nvarchar(20))
GO
-- The helpdesk names state 1 Closed (open tickets are those whose state is not 1); the other states are made on the
-- ticket-content page.
INSERT INTO htblticketstates (statename, color) VALUES ('Closed', '#808080')
GO
CREATE TABLE htblpriorities (priorityid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(100), color nvarchar(20))
GO
-- SLAs in dispatching order (sortorder): hours 0 calendar, 1 business hours; initial and resolved are durations
-- after 1900-01-01 00:00.
CREATE TABLE htblsla (slaid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250), hours int DEFAULT 0, initial datetime, resolved datetime, enabled bit DEFAULT 1, sortorder int DEFAULT 0)
GO
-- Calendar event types (htblschedule.typeid): name, colour (CSS) and the default one.
CREATE TABLE htblscheduletypes (typeid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(100), color nvarchar(20), isdefault bit DEFAULT 0)
GO
-- The scans that each scanning service runs or has queued (its own SQL, part 082): ScanType 1 a queued Windows
-- computer scan, 2 a running one, 3 a queued IP-range scan, 4 a running one.
CREATE TABLE tsysCurrentScans (ScanID int IDENTITY(1,1) PRIMARY KEY, target nvarchar(250), scanserver nvarchar(150), priority bit DEFAULT 0, scantype int, IPAddress nvarchar(50))
GO
-- ~/Scanning/AssetRadar/Interfaces.aspx: each scan server's network interfaces and whether Asset Radar listens on them.
CREATE TABLE tsysAssetRadarInterfaces (InterfaceID int IDENTITY(1,1) PRIMARY KEY, Servername nvarchar(150), Description nvarchar(250), Enabled bit DEFAULT 0)
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (20, 'Scanning_Queue')
GO
-- Part 061: the scanned directory users (LS.DAL.ActiveDirectoryRepository). Webpages: a comma-separated list; Picture:
-- the directory picture; Phone, Homephone, Mobile, IpPhone, Fax, Pager and Info: the Phones tab; Street, Zip, City and
-- Telephone: 044's requester dialog (edittickclient).
CREATE TABLE tblADusers (ADUserID int IDENTITY(1,1) PRIMARY KEY, Username nvarchar(150), Userdomain nvarchar(150), Firstname nvarchar(150), Initials nvarchar(20), Lastname nvarchar(150), Name nvarchar(250), Displayname nvarchar(250), UPN nvarchar(250), Email nvarchar(250), Webpages nvarchar(max), Description nvarchar(max), OU nvarchar(max), ObjectSID nvarchar(100), ProfilePath nvarchar(500), LogonScript nvarchar(500), HomeDirectory nvarchar(500), WhenCreated datetime, WhenChanged datetime, Lastchanged datetime, Picture varbinary(max), Phone nvarchar(100), Homephone nvarchar(100), Mobile nvarchar(100), IpPhone nvarchar(100), Fax nvarchar(100), Pager nvarchar(100), Info nvarchar(max), Profileurl nvarchar(500), Title nvarchar(250), Department nvarchar(250), Address nvarchar(max), Company nvarchar(250), Enabled bit DEFAULT 1, Street nvarchar(250), Zip nvarchar(50), City nvarchar(150), Telephone nvarchar(100))
GO
-- Part 061: the directory groups and their members.
CREATE TABLE tblADGroups (ADObjectID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(250), Type nvarchar(100), Description nvarchar(max))
GO
CREATE TABLE tblADMembership (ADObjectID int, ADUserID int)
GO
-- Part 061: a directory user's further values: more phone numbers of a kind (TypeID: LS.Models.ActiveDirectory.AdPropertyType)
-- and extension attributes (other TypeIDs).
CREATE TABLE tblADUserProperties (ADUserID int, TypeID int, Value nvarchar(max))
GO
-- Part 061: the computers (AssetID) that an account (Domain\Username) logged on to, with the last logon.
CREATE TABLE tblCPlogoninfo (AssetID int, Domain nvarchar(150), Username nvarchar(150), Logontime datetime)
GO
-- Part 061: the local accounts that scans found on computers; Domain is the computer's name.
CREATE TABLE tblLocalUsers (LocalUserID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Domain nvarchar(150), Name nvarchar(150), Fullname nvarchar(250), Disabled bit, Lockout bit, PasswordChangeable bit, PasswordExpires bit, PasswordRequired bit, SID nvarchar(100), Status nvarchar(50), BuildInAdmin bit)
GO
-- Part 065/078 (~/User/Tabs/Office365/General.aspx, LS.Controllers.Office365.Office365UserController): the scanned
-- Microsoft 365 users, their organization, mailboxes, groups, licences and assigned plans.
CREATE TABLE tblOffice365User (UserId int IDENTITY(1,1) PRIMARY KEY, OrganizationId int, UserPrincipalName nvarchar(250), AccountEnabled bit, Department nvarchar(250), DistinguishedName nvarchar(max), IsGlobalAdministrator bit, Mail nvarchar(250), ManagerDisplayName nvarchar(250), ManagerUpn nvarchar(250), ManagerUserdomain nvarchar(150), ManagerUsername nvarchar(150), PasswordPolicies nvarchar(250), PasswordProfile nvarchar(max), RefreshTokensValidFromDateTime datetime, DisplayName nvarchar(250), Userdomain nvarchar(150), Username nvarchar(150))
GO
CREATE TABLE tblOffice365Organization (OrganizationId int IDENTITY(1,1) PRIMARY KEY, TenantId nvarchar(36), Displayname nvarchar(250), Country nvarchar(100), CountryName nvarchar(100), City nvarchar(150), PostalCode int, State nvarchar(150), Street nvarchar(250), TelephoneNumber nvarchar(100), DirSyncEnabled bit, CompanyLastDirSyncTime datetime, LastScan datetime)
GO
CREATE TABLE tblOffice365Mailbox (MailboxId int IDENTITY(1,1) PRIMARY KEY, OrganizationId int, UserPrincipalName nvarchar(250), DisplayName nvarchar(250), Alias nvarchar(250), PrimaryEmail nvarchar(250), EmailAddresses nvarchar(max), RecipientType nvarchar(100), RecipientTypeDetails nvarchar(100))
GO
CREATE TABLE tblOffice365Group (GroupId int IDENTITY(1,1) PRIMARY KEY, OrganizationId int, DisplayName nvarchar(250), Description nvarchar(max), GroupType nvarchar(100), Mail nvarchar(250), MailNickname nvarchar(250), ProxyAddresses nvarchar(max))
GO
CREATE TABLE tblOffice365GroupMember (GroupId int, UserId int)
GO
CREATE TABLE tblOffice365License (LicenseId int IDENTITY(1,1) PRIMARY KEY, OrganizationId int, DisplayName nvarchar(250), SkuPartNumber nvarchar(250), CapabilityStatus nvarchar(100), ConsumedUnits int, PrepaidUnitsEnabled int, PrepaidUnitsSuspended int, PrepaidUnitsWarning int, AppliesTo nvarchar(100))
GO
CREATE TABLE tblOffice365UserLicense (LicenseId int, UserId int)
GO
CREATE TABLE tblOffice365AssignedPlan (AssignedPlanId int IDENTITY(1,1) PRIMARY KEY, UserId int, Service nvarchar(250), CapabilityStatus nvarchar(100), AssignedTimeStamp datetime)
GO
-- Part 033 (~/configuration/ServerOptions/Default.aspx): the manufacturers' warranty API keys, one row a manufacturer
-- (Type, e.g. HP); KeyHash and SecretHash name the key that Key and Secret are encrypted with for the scanning service.
CREATE TABLE tsysWarrantyApiKey (WarrantyApiKeyId int IDENTITY(1,1) PRIMARY KEY, Type nvarchar(50), [Key] nvarchar(max), KeyHash nvarchar(max), Secret nvarchar(max), SecretHash nvarchar(max))
GO
-- The manufacturers whose key the scanning service looks up (082's WarrantyScraper: HP), without a key until one is entered.
INSERT INTO tsysWarrantyApiKey (Type) VALUES ('HP')
GO
-- ~/configuration/WebUsers/Default.aspx (part 047): the website access settings, one row: allow the built-in admin,
-- force https (IIS Express), show the login popup message (banner: its file in ~/customdata).
CREATE TABLE tsyswebconfig (adminlogin bit, ForceHttps bit, showbanner bit, banner nvarchar(250))
GO
INSERT INTO tsyswebconfig (adminlogin, ForceHttps, showbanner, banner) VALUES (0, 0, 0, '')
GO
-- The custom login page layout, one row (the website access page's editor; images are files in ~/customdata).
CREATE TABLE tsysloginlayout (loginlogo nvarchar(250), loginheaderheight int, loginheaderimg nvarchar(250), loginheadercolor nvarchar(20), loginfootertext nvarchar(max), loginfootertextcolor nvarchar(20), loginfooterheight int, loginfooterimg nvarchar(250), loginfootercolor nvarchar(20), loginmessage nvarchar(max), loginmessagecolor nvarchar(20), showloginmessage bit, showloginheader bit, showloginfooter bit, loginmessageposition int)
GO
INSERT INTO tsysloginlayout (loginlogo, loginheaderheight, loginheaderimg, loginheadercolor, loginfootertext, loginfootertextcolor, loginfooterheight, loginfooterimg, loginfootercolor, loginmessage, loginmessagecolor, showloginmessage, showloginheader, showloginfooter, loginmessageposition) VALUES ('', 35, '', '', '', '', 35, '', '', '', '', 0, 0, 0, 1)
GO
-- Part 022 (configuration/TicketTransfer/TicketTransfer.aspx and TicketTransferActions.aspx): Permission.ConfigurationPage.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (21, 'ConfigurationPage')
GO
-- Part 054 (~/configuration/Emailalerts/default.aspx, LS.Models.Sql.SqlData): each scan server's e-mail settings.
-- tsysasservers (above) carries the mail settings at its end: the SMTP server
-- and sender, Protocol (text; DisableAlerts turns alerts off), Alertprotocol (LS.Models.AlertMailing.AlertMailingProtocol:
-- 0 ODBC, 1 ODBCLocal, 2 DisableAlerts), report mailing and event log alerts on/off, MailError (0: the mail settings work).
-- A scan server's e-mail groups: a name and its addresses (Members, as entered).
CREATE TABLE tsysmailgroups (MailgroupID int IDENTITY(1,1) PRIMARY KEY, Servername nvarchar(150), Mailgroup nvarchar(250), Members nvarchar(max))
GO
-- A scan server's report mailings/exports, one row a report (Reportquery as in report): AlertType 1 e-mail (to
-- Mailgroup), 0 saved to the export folder; ExportType 1 Excel, 2 CSV, 3 HTML; Overwrite the saved file; DateFormat a
-- .NET date pattern; LastAlert: last sent; ExportError/ErrorDate: the last export failure; SendNow: mail or export it now.
CREATE TABLE tsysreports (Reportquery nvarchar(250), Servername nvarchar(150), AlertType bit DEFAULT 1, Mailgroup nvarchar(250), ExportType int DEFAULT 1, Overwrite bit DEFAULT 0, DateFormat nvarchar(50), LastAlert datetime, ExportError nvarchar(max), ErrorDate datetime, SendNow bit DEFAULT 0)
GO
-- Time schedules, and those set for a server's report mailing.
CREATE TABLE tsystimeschedules (TimeScheduleID int IDENTITY(1,1) PRIMARY KEY, ScheduleName nvarchar(250))
GO
CREATE TABLE tsysreporttimeschedules (Reportquery nvarchar(250), Servername nvarchar(150), TimeScheduleID int)
GO
-- A scan server's event log alerts, each mailed to an e-mail group.
CREATE TABLE tsyseventalerts (AlertID int IDENTITY(1,1) PRIMARY KEY, Servername nvarchar(150), Alertname nvarchar(250), Mailgroup nvarchar(250))
GO
-- ~/Scanning/CustomOidScanning/ (part 038): custom OID scanning targets, their kinds and the OIDs mapped to them.
-- The first commit names no table for them; OidTargets.aspx reads these.
CREATE TABLE tsysCustomOidScanningTargetTypes (TargetTypeID int PRIMARY KEY, Name nvarchar(100), Icon nvarchar(150))
GO
CREATE TABLE tsysCustomOidScanningTargets (TargetID int IDENTITY(1,1) PRIMARY KEY, TargetTypeID int, Target nvarchar(250), Manufacturer nvarchar(250), Model nvarchar(250), Enabled bit, DeleteOnRescan bit, Description nvarchar(500))
GO
CREATE TABLE tsysCustomOidScanningMappings (MappingID int IDENTITY(1,1) PRIMARY KEY, TargetID int, Oid nvarchar(500))
GO
-- Part 064 (~/configuration/AssetPages/Default.aspx and AssetpagesActions.aspx; LS.CF.AssetPages, LS.CF.AssetpagesActions).
-- The one settings row that the console's pages read and update (WHERE Config = 'LSW').
INSERT INTO tsysconfig (Config) VALUES ('LSW')
GO
-- Asset states; 1-9 are built in, custom ones are numbered from 10 on; CloudId is set on states that come from a cloud site (part 087 reads it too).
CREATE TABLE tblState (State int PRIMARY KEY, Statename nvarchar(250), CloudId nvarchar(100))
GO
-- Asset actions: the links and commands that the asset pages offer, with their icon file under ~/actions/.
CREATE TABLE tsysactions (ActionID int IDENTITY(1,1) PRIMARY KEY, Description nvarchar(250), Action nvarchar(max), Icon nvarchar(250), Sortorder int, enabled bit, confirmation bit, advanced bit, ishyperlink bit)
GO
-- The asset custom fields (Customname = the tblAssetCustom column) with their display name, info text, type and values.
CREATE TABLE tsysCustomNames (Customname nvarchar(50) PRIMARY KEY, Displayname nvarchar(250), Info nvarchar(max), Type int, [Values] nvarchar(max))
GO
-- The types a custom field can take; ids and names as the helpdesk's custom fields number them (part 044).
CREATE TABLE tsysCustomFieldTypes (typeid int PRIMARY KEY, typename nvarchar(100))
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (0, 'Textbox')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (1, 'Textarea')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (2, 'Date')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (3, 'Checkbox')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (4, 'Combobox')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (5, 'Radiobuttons')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (6, 'Hyperlink')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (7, 'Currency')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (8, 'Numeric')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (9, 'Time')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (10, 'ColorCombobox')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (11, 'DateTime')
GO
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (12, 'MultiSelect')
GO
-- Manufacturer support links: the vendor's name and the link that the asset pages show for its assets.
CREATE TABLE tsysassetlinks (Vendor nvarchar(250), Assetlink nvarchar(max))
GO
-- Part 091 (~/EmailCapture.aspx): Permission.MANAGEKEYS decides whether the key form or the contact screen is shown.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (25, 'MANAGEKEYS')
GO
-- Azure resource groups' resources (~/Asset/Azure/SummarySections/AzureResourceGroup.aspx): ResourceGroupAssetId is the
-- AssetID of the resource group; a VM's AssetId is the VM's own asset. Tags hold the JSON object Azure gives ({"name": "value"}).
CREATE TABLE tblAzureVirtualMachine (AzureVirtualMachineId int IDENTITY(1,1) PRIMARY KEY, ResourceGroupAssetId int, AssetId int, Name nvarchar(300), OsName nvarchar(300), MemoryInMb int, NumberOfCores int, Region nvarchar(100), Tags nvarchar(max))
GO
CREATE TABLE tblAzureNetworkInterface (NetworkInterfaceId int IDENTITY(1,1) PRIMARY KEY, ResourceGroupAssetId int, Name nvarchar(300), MacAddress nvarchar(50), IsPrimaryNetworkInterface bit, IsAcceleratedNetworkingEnabled bit, IsIpForwardingEnabled bit, InternalDnsNameLabel nvarchar(300), InternalDomainNameSuffix nvarchar(300), InternalFqdn nvarchar(300), DnsServers nvarchar(max), AppliedDnsServers nvarchar(max), Region nvarchar(100), Tags nvarchar(max))
GO
CREATE TABLE tblAzureIpConfiguration (IpConfigurationId int IDENTITY(1,1) PRIMARY KEY, NetworkInterfaceId int, Name nvarchar(300), IsPrimary bit, PrivateIpAddress nvarchar(50), PrivateIpAddressVersion nvarchar(20), PrivateIpAllocationMethod nvarchar(20), PublicIpAddress nvarchar(50), PublicIpAddressVersion nvarchar(20), PublicIpAllocationMethod nvarchar(20), Fqdn nvarchar(300), ReverseFqdn nvarchar(300), LeafDomainLabel nvarchar(300), IdleTimeoutInMinutes int, HasAssignedLoadBalancer bit)
GO
CREATE TABLE tblAzureDisk (DiskId int IDENTITY(1,1) PRIMARY KEY, ResourceGroupAssetId int, Name nvarchar(300), OsType nvarchar(50), DiskSizeGb int, TimeCreated datetime, CreationMethod nvarchar(50), StorageAccountType nvarchar(50), CreationSourceType nvarchar(50), Region nvarchar(100), Tags nvarchar(max))
GO
CREATE TABLE tblAzureNetworkSecurityGroup (NetworkSecurityGroupId int IDENTITY(1,1) PRIMARY KEY, ResourceGroupAssetId int, Name nvarchar(300), Region nvarchar(100), Tags nvarchar(max))
GO
CREATE TABLE tblAzureSecurityRule (SecurityRuleId int IDENTITY(1,1) PRIMARY KEY, NetworkSecurityGroupId int, Priority int, Name nvarchar(300), Description nvarchar(max), Direction nvarchar(20), RuleType nvarchar(20), Access nvarchar(20), Protocol nvarchar(20), DestinationPortRange nvarchar(300), SourcePortRange nvarchar(300), DestinationAddressPrefix nvarchar(300), SourceAddressPrefix nvarchar(300))
GO
CREATE TABLE tblAzureNetwork (NetworkId int IDENTITY(1,1) PRIMARY KEY, ResourceGroupAssetId int, Name nvarchar(300), IsDdosProtectionEnabled bit, IsVmProtectionEnabled bit, Region nvarchar(100), Tags nvarchar(max))
GO
CREATE TABLE tblAzureSubnet (SubnetId int IDENTITY(1,1) PRIMARY KEY, NetworkId int, Name nvarchar(300), AddressPrefix nvarchar(50), Region nvarchar(100))
GO
-- Part 056 (Asset/ChromeOs/ChromeOsConfig.aspx, ConfigListView.aspx): the Chrome OS device pages.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (23, 'PermUsec')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (24, 'PermComputerUptime')
GO
-- The Chrome OS device that an asset is, one row an asset.
CREATE TABLE tblChromeOs (AssetID int PRIMARY KEY, SerialNumber nvarchar(100), Model nvarchar(250), OsVersion nvarchar(100), PlatformVersion nvarchar(100), FirmwareVersion nvarchar(100), BootMode nvarchar(50), Status nvarchar(50), OrgUnitPath nvarchar(max), AnnotatedUser nvarchar(250), MacAddress nvarchar(50), LastSync datetime, LastEnrollmentTime datetime, Meid nvarchar(50), Notes nvarchar(max), DeviceId nvarchar(100), OrderNumber nvarchar(100), SupportEndDate datetime, WillAutoRenew bit)
GO
-- The users who recently signed in on a device; a directory user (tblADusers) with the same email is shown as that user.
CREATE TABLE tblChromeOsRecentUsers (RecentUserID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Email nvarchar(250), Type nvarchar(50))
GO
-- A device's trusted platform module.
CREATE TABLE tblChromeOsTpm (AssetID int PRIMARY KEY, Family nvarchar(50), SpecLevel nvarchar(50), Manufacturer nvarchar(100), TpmModel nvarchar(100), FirmwareVersion nvarchar(100), VendorSpecific nvarchar(250))
GO
-- A device's disk volumes; sizes in bytes.
CREATE TABLE tblChromeOsVolumes (ChromeOsVolumeID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Volume nvarchar(250), StorageFree bigint, StorageTotal bigint)
GO
-- How long a device was in use on a day, in milliseconds.
CREATE TABLE tblChromeOsActiveTimes (ActiveTimeID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Date datetime, ActiveTime int)
GO
-- ~/Software/OrganizationOffice365.aspx (parts 012/026/067/100, LS.DAL.Office365Repository): Permission.AllowEditing
-- shows the page's "Delete Organisation" button.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (22, 'AllowEditing')
GO
-- A Microsoft 365 organization's domains, as the organization page lists them.
CREATE TABLE tblOffice365Domain (DomainId int IDENTITY(1,1) PRIMARY KEY, OrganizationId int, DomainName nvarchar(250), AuthenticationType nvarchar(100), IsAdminManaged bit, IsDefault bit, IsInitial bit, IsRoot bit, IsVerified bit, SupportedServices nvarchar(max))
GO
-- Part 032 (~/Widgets/AwsOverview.aspx): AWS as scanned. Regions: Code is what a container's RegionCode holds, Region
-- what the reports filter on, Name the name shown, Icon an image under ~/images/. A VPC container and an instance are
-- assets (AssetId, tblAssets); subnets belong to a container, instances to a subnet, the rest to an instance.
CREATE TABLE tblAwsRegion (AwsRegionId int IDENTITY(1,1) PRIMARY KEY, Code nvarchar(50), Region nvarchar(100), Name nvarchar(300), Icon nvarchar(300))
GO
CREATE TABLE tblAwsContainer (AwsContainerId int IDENTITY(1,1) PRIMARY KEY, AssetId int, RegionCode nvarchar(50), VpcId nvarchar(100), State nvarchar(50), IsDefault bit DEFAULT 0)
GO
CREATE TABLE tblAwsSubnet (AwsSubnetId int IDENTITY(1,1) PRIMARY KEY, AwsContainerId int, SubnetId nvarchar(100), AvailabilityZone nvarchar(100))
GO
CREATE TABLE tblAwsInstance (AwsInstanceId int IDENTITY(1,1) PRIMARY KEY, AwsSubnetId int, AssetId int, InstanceId nvarchar(100), State nvarchar(50), InstanceType nvarchar(100), AwsAmiId int, Platform nvarchar(100), Architecture nvarchar(50), Kernel nvarchar(100), CoreCount int, ThreadsPerCore int, CpuCredits nvarchar(50), Environment nvarchar(100), Hypervisor nvarchar(50), InstanceProfileArn nvarchar(500), InstanceProfileId nvarchar(100), KeyPairName nvarchar(250), PublicDnsName nvarchar(250), PublicIpAddress nvarchar(50), RootDeviceName nvarchar(100), RootDeviceType nvarchar(50), VirtualizationType nvarchar(50), GroupName nvarchar(250), LifeCycle nvarchar(50), AwsHostId int, LaunchTime datetime)
GO
CREATE TABLE tblAwsSecurityGroup (AwsSecurityGroupId int IDENTITY(1,1) PRIMARY KEY, GroupId nvarchar(100), Name nvarchar(250), LastChanged datetime)
GO
CREATE TABLE tblAwsInstanceSecurityGroup (AwsInstanceSecurityGroupId int IDENTITY(1,1) PRIMARY KEY, AwsInstanceId int, AwsSecurityGroupId int)
GO
CREATE TABLE tblAwsVolume (AwsVolumeId int IDENTITY(1,1) PRIMARY KEY, AwsInstanceId int, VolumeId nvarchar(100), DeviceName nvarchar(100), VolumeType nvarchar(50), Size int, State nvarchar(50), Encrypted bit, AttachTime datetime)
GO
CREATE TABLE tblAwsElasticGpu (AwsElasticGpuId int IDENTITY(1,1) PRIMARY KEY, AwsInstanceId int, ElasticGpuId nvarchar(100), Type nvarchar(100), State nvarchar(50))
GO
CREATE TABLE tblAwsNetworkInterface (AwsNetworkInterfaceId int IDENTITY(1,1) PRIMARY KEY, AwsInstanceId int, NetworkInterfaceId nvarchar(100), PrivateIpAddress nvarchar(50), MacAddress nvarchar(50), Status nvarchar(50), Description nvarchar(500))
GO
-- Part 073 (~/Calendar/CalendarActions.aspx): the calendar's events.
-- An event: date and enddate its start and end, typeid its type (htblscheduletypes), createdby the owning agent
-- (NULL: the system), alteredby the helpdesk user (htblusers) who changed it last, ticketid its ticket, reminder minutes
-- before (-1 none), public visible to all agents, deleted whether it was deleted.
CREATE TABLE htblschedule (scheduleid int IDENTITY(1,1) PRIMARY KEY, title nvarchar(250), description nvarchar(max), [date] datetime, [enddate] datetime, typeid int, allday bit DEFAULT 0, createdby int, alteredby int, status int, ticketid int, reminder int, [public] bit DEFAULT 0, deleted bit DEFAULT 0)
GO
-- An event's repetition: repeattype 1 daily, 2 weekly, 3 monthly, 4 yearly; every amount of them; weekdays seven
-- 0/1 flags from Monday; dayofmonth 1 on day `day` of the month, 0 on the nth weekday (`day` = n then the weekday,
-- 0 Sunday); ends 1 never, 2 after occurrences, 3 on enddate.
CREATE TABLE htblschedulerepeat (repeatid int IDENTITY(1,1) PRIMARY KEY, scheduleid int, repeattype int, amount int, dayofmonth bit DEFAULT 0, ends int, occurrences int, weekdays nvarchar(7), day int, enddate datetime)
GO
-- The agents and teams an event names, and whether they may change it.
CREATE TABLE htblscheduleagents (ScheduleID int, AgentID int, editAllowed bit DEFAULT 0)
GO
CREATE TABLE htblscheduleteams (ScheduleID int, TeamID int, editAllowed bit DEFAULT 0)
GO
-- The agents of each team; webroleid 2: the agent leads the team.
CREATE TABLE htblagentteam (agentid int, teamid int, webroleid int)
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (27, 'ManagerRole')
GO
-- Part 027 (~/Knowledgebase/KnowledgebasePageActions.aspx, the knowledge-base article popups and menu entry).
-- KBArticleController: the articles (text in English, Language 1) and their texts in the other languages.
CREATE TABLE htblknowledgebase (kbid int IDENTITY(1,1) PRIMARY KEY, kbcategoryid int, name nvarchar(max), message nvarchar(max), createdby int, alteredby int, added datetime, altered datetime)
GO
CREATE TABLE htblknowledgebaseLang (kblangid int IDENTITY(1,1) PRIMARY KEY, kbid int, [language] int, name nvarchar(max), message nvarchar(max))
GO
-- Stored files (the bytes are not read by the popups), and the files attached to an article or to a ticket's note
-- (contentid: the cid: that the text's inline images name).
CREATE TABLE htblfiles (fileid int IDENTITY(1,1) PRIMARY KEY, uid nvarchar(100), bithash nvarchar(100))
GO
CREATE TABLE htblknowledgebaseattachments (kbattachmentid int IDENTITY(1,1) PRIMARY KEY, kbid int, fileid int, filename nvarchar(500), contentid nvarchar(500))
GO
CREATE TABLE htblnotes (noteid int IDENTITY(1,1) PRIMARY KEY, ticketid int, note nvarchar(max), date datetime, userid int, notetype int DEFAULT 1, timeworked int DEFAULT 0)
GO
CREATE TABLE htblattachements (attachmentid int IDENTITY(1,1) PRIMARY KEY, noteid int, fileid int, filename nvarchar(500), contentid nvarchar(500))
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (28, 'KnowledgebaseConfiguration')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (29, 'HelpdeskKnowledgebase')
GO
-- EditConfiguration: edit the IP range locations; EditDeploymentSecurity: edit the package shares.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (30, 'EditConfiguration')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (31, 'EditDeploymentSecurity')
GO
-- The permission edit_report views the saved reports (~/Report/report.aspx); Inventory the software reports (~/Software/report.aspx).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (32, 'Inventory')
GO
-- Part 043 (~/Widgets/HelpdeskNews.aspx; LS.Controllers.Helpdesk.NewsController): the helpdesk news items. type: 1 error,
-- 2 warning, 4 information (the widget shows images/p<type>.png for another, no image for 5); text: HTML; only enabled
-- items are shown.
CREATE TABLE htblnews (newsid int IDENTITY(1,1) PRIMARY KEY, type int, text nvarchar(max), enabled bit DEFAULT 1)
GO
-- hecho (part 031, ~/Assets/Echo/EchoAssets.aspx): the permission that the page checks (LS.Enums.Permission.ViewScanning = 26).
INSERT INTO tsyspermissions (permissionid, permission) VALUES (26, 'ViewScanning')
GO
-- Part 058 (helpdesk e-mail setup popups, ~/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx).
-- Helpdesk mailboxes: incoming (protocol: LS.Models.Helpdesk.IncomingMailProtocol, a tinyint as the code casts it to
-- byte) and outgoing (protocoloutgoing: OutgoingMailProtocol) settings; ssl*: 0 none, 1 explicit, 2 implicit TLS/SSL;
-- graphendpoint*: 1 default/GCC, 2 DoD, 3 GCC High, 4 Germany, 5 China; trashfolder: the ignored folder.
CREATE TABLE htblemailaccounts (accountid int IDENTITY(1,1) PRIMARY KEY, displayname nvarchar(250), address nvarchar(250), noincoming bit DEFAULT 0, nooutgoing bit DEFAULT 0, protocol tinyint DEFAULT 1, protocoloutgoing tinyint DEFAULT 1, incomingmailserver nvarchar(250), serverport int, sslincoming int DEFAULT 0, graphendpointincoming int DEFAULT 1, authenticationincoming bit DEFAULT 0, usernameincoming nvarchar(250), passwordincoming nvarchar(max), ClientIdIncoming nvarchar(250), TenantIdIncoming nvarchar(250), ClientSecretIncoming nvarchar(max), inboxfolders nvarchar(max), archivefolder nvarchar(250), trashfolder nvarchar(250), SMTPserver nvarchar(250), SMTPport int, ssloutgoing int DEFAULT 0, graphendpointoutgoing int DEFAULT 1, authenticationoutgoing bit DEFAULT 0, usernameoutgoing nvarchar(250), passwordoutgoing nvarchar(max), ClientIdOutgoing nvarchar(250), TenantIdOutgoing nvarchar(250), ClientSecretOutgoing nvarchar(max))
GO
-- A mailbox's other addresses (aliases).
CREATE TABLE htblemailaccountaliases (aliasid int IDENTITY(1,1) PRIMARY KEY, accountid int, displayname nvarchar(250), email nvarchar(250))
GO
-- The ticket types, states and priorities an e-mail template is for.
CREATE TABLE htblemailtemplatestickettypes (templateid int, tickettypeid int)
GO
CREATE TABLE htblemailtemplatesticketstates (templateid int, ticketstateid int)
GO
CREATE TABLE htblemailtemplatespriorities (templateid int, priority int)
GO
-- A template's inline images: the file (htblfiles) behind each src="cid:<contentid>".
CREATE TABLE htblemailtemplatesattachements (templateid int, fileid int, contentid nvarchar(250))
GO
-- The ticket types and states an automatic-close rule applies to.
CREATE TABLE htblautomaticclosetickettypes (autocloseid int, tickettypeid int)
GO
CREATE TABLE htblautomaticcloseticketstates (autocloseid int, ticketstateid int)
GO
-- Mail rules: conditions (type 1 subject, 2 description, 5 from e-mail, 6 to e-mail; condition 1 equal ... 4),
-- actions (type and the chosen value's id) and event tasks (typeid: the event type, htblscheduletypes).
CREATE TABLE htblspecialrules (ruleid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250), description nvarchar(max), stopdispatching bit DEFAULT 0)
GO
CREATE TABLE htblspecialrulesconditions (conditionid int IDENTITY(1,1) PRIMARY KEY, ruleid int, type int, condition int, text nvarchar(max))
GO
CREATE TABLE htblspecialrulesactions (actionid int IDENTITY(1,1) PRIMARY KEY, ruleid int, type int, typeid int)
GO
CREATE TABLE htblspecialrulestasks (taskid int IDENTITY(1,1) PRIMARY KEY, ruleid int, typeid int, minutesdelay int, minutesrequired int, title nvarchar(250), description nvarchar(max), allday bit DEFAULT 0, showtoteam bit DEFAULT 0)
GO
CREATE TABLE htblspecialrulestaskagents (ruletaskid int, agentid int, editAllowed bit DEFAULT 0)
GO
CREATE TABLE htblspecialrulestaskteams (ruletaskid int, TeamID int, editAllowed bit DEFAULT 0)
GO
-- Module switches and limits (Configvalue; ConfigvalueCST per company).
CREATE TABLE tblconfig (Configid int IDENTITY(1,1) PRIMARY KEY, Configname nvarchar(100), Configvalue nvarchar(max), ConfigvalueCST nvarchar(max), CompanyID int DEFAULT 0)
GO
INSERT INTO tblconfig (Configname, Configvalue, CompanyID) VALUES ('limitEnduserLic', '0', 0)
GO
INSERT INTO tblconfig (Configname, Configvalue, CompanyID) VALUES ('limitLicense', '0', 0)
GO
-- Items (knowledge-base categories, catalogs, saved views, reports ...) linked to a team (itemteamid).
CREATE TABLE tblitemteams (id int IDENTITY(1,1) PRIMARY KEY, itemteamid int, itemid int, itemtype nvarchar(50))
GO
-- Ticket types of a team (Default.aspx's teams table).
CREATE TABLE htbltickettypeteams (tickettypeid int, teamid int)
GO
-- Windows groups whose members get a user role (Default.aspx's roles table).
CREATE TABLE tsysrolemembers (roleid int, membername nvarchar(250))
GO
CREATE VIEW htblagents_view AS SELECT htblagents.agentid AS AgentID, htblagents.userid AS UserID, htblusers.username AS Username, htblusers.userdomain AS Userdomain, htblagents.active AS Licensed FROM htblagents INNER JOIN htblusers ON htblusers.userid = htblagents.userid
GO
-- Part 003 (TicketContentActions.aspx): helpdesk custom fields, their values, their place on each ticket type
-- (orderindex, collapsed, linked and the per-type flags), the values they are nested under, ticket templates and
-- their categories, and ticket sources.
CREATE TABLE htblcustomfields (fieldid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250), labeltext nvarchar(max), type int DEFAULT 0)
GO
CREATE TABLE htblcustomfieldvalues (fieldvalueid int IDENTITY(1,1) PRIMARY KEY, fieldid int, value nvarchar(max), visible bit DEFAULT 1, color nvarchar(20), color2 nvarchar(20))
GO
CREATE TABLE htbltickettypecustomfield (tickettypecustomfieldid int IDENTITY(1,1) PRIMARY KEY, tickettypeid int, fieldid int, orderindex tinyint DEFAULT 1, agentOnly bit DEFAULT 0, requiredOnCreation bit DEFAULT 0, requiredOnClosing bit DEFAULT 0, collapsed bit DEFAULT 0, linked bit DEFAULT 0)
GO
CREATE TABLE htblcustomfieldvaluelinks (linkid int IDENTITY(1,1) PRIMARY KEY, fieldid int, parentfieldid int, fieldvalueid int)
GO
CREATE TABLE htbltemplatecategories (categoryid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250))
GO
CREATE TABLE htbltemplates (templateid int IDENTITY(1,1) PRIMARY KEY, categoryid int, name nvarchar(250), text nvarchar(max))
GO
CREATE TABLE htblsources (sourceid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250), icon nvarchar(250))
GO
-- The helpdesk master and the ticket scripts: the helpdesk permissions that the frame and the ticket scripts check.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (601, 'Administrator')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (602, 'ViewSchedule')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (603, 'ManageSchedule')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (604, 'KBAddEdit')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (605, 'AddKBArticle')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (606, 'SelectTicket')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (607, 'CloseOwnTickets')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (608, 'SetTicketprio')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (609, 'EditTickettype')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (610, 'EditTicketState')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (611, 'ChangeTeam')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (612, 'ChangeSLA')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (613, 'ReAssignTickets')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (614, 'AddTicketWatch')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (615, 'AssignSelf')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (616, 'AddFollowUp')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (617, 'DeclareTicketSpam')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (618, 'SetPersonal')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (619, 'MergeTickets')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (620, 'DeleteOwnTicket')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (621, 'DuplicateTicket')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (622, 'TicketUsermanage')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (623, 'role_EditAssignedTickets')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (624, 'AssetMgmt_EditAssets')
GO
-- The helpdesk master (~/helpdesk/helpdesk.master): the helpdesk's look (one row, Application["hdlook"]): whether custom header
-- colours apply, the tab colours and the header background (singlebg: colorbg alone, else colorgradient2).
CREATE TABLE htbllook (customheader bit DEFAULT 0, selectedtabcolor nvarchar(20), selectedtabtext nvarchar(20), tabcolor nvarchar(20), tabtext nvarchar(20), singlebg bit DEFAULT 1, colorbg nvarchar(20), colorgradient2 nvarchar(20))
GO
INSERT INTO htbllook (customheader, selectedtabcolor, selectedtabtext, tabcolor, tabtext, singlebg, colorbg, colorgradient2) VALUES (0, '#ffffff', '#000000', '#e5e5e5', '#333333', 1, '#2c3e50', '#34495e')
GO
-- The saved ticket filters that the frame lists (filterid, the user who saved it, its title).
CREATE TABLE htblcustomticketfilters (filterid int IDENTITY(1,1) PRIMARY KEY, userid int, title nvarchar(250), filter nvarchar(max))
GO
-- Seeding, last: the Administrator role gets every permission above.
INSERT INTO tsysroles (name) VALUES ('Administrator')
GO
INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT 1, permissionid FROM tsyspermissions
GO
-- The user who installed the console; the sign-in stand-in's default user (appSetting SignInStandInUser).
INSERT INTO htblusers (username, userdomain, displayname, roleid) VALUES ('admin', 'CONSOLE', 'Administrator', 1)
GO
-- The report engine (LS.WS.Reportaspx, LS.Report): a report is a row of the report table whose Reportquery
-- names its query, a view, or a procedure when the page passes values (?@name=value). The Office 365 organization
-- page's tabs (~/Software/ReportInsert.aspx?det=web50Office365Tenant<X>&@tenantid=) show these; contacts and
-- ActiveSync devices have no scanned table, so their reports are not here.
CREATE PROCEDURE dbo.web50Office365TenantGroups @tenantid nvarchar(36) AS
SELECT g.DisplayName, g.Description, g.GroupType, g.Mail FROM tblOffice365Group g INNER JOIN tblOffice365Organization o ON o.OrganizationId = g.OrganizationId WHERE o.TenantId = @tenantid ORDER BY g.DisplayName
GO
CREATE PROCEDURE dbo.web50Office365TenantLicenses @tenantid nvarchar(36) AS
SELECT l.DisplayName, l.SkuPartNumber, l.CapabilityStatus, l.ConsumedUnits, l.PrepaidUnitsEnabled FROM tblOffice365License l INNER JOIN tblOffice365Organization o ON o.OrganizationId = l.OrganizationId WHERE o.TenantId = @tenantid ORDER BY l.DisplayName
GO
CREATE PROCEDURE dbo.web50Office365TenantUsers @tenantid nvarchar(36) AS
SELECT u.DisplayName, u.UserPrincipalName, u.Department, u.Mail, u.AccountEnabled FROM tblOffice365User u INNER JOIN tblOffice365Organization o ON o.OrganizationId = u.OrganizationId WHERE o.TenantId = @tenantid ORDER BY u.DisplayName
GO
CREATE PROCEDURE dbo.web50Office365TenantMailboxes @tenantid nvarchar(36) AS
SELECT m.DisplayName, m.UserPrincipalName, m.PrimaryEmail, m.RecipientTypeDetails FROM tblOffice365Mailbox m INNER JOIN tblOffice365Organization o ON o.OrganizationId = m.OrganizationId WHERE o.TenantId = @tenantid ORDER BY m.DisplayName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: groups', 'web50Office365TenantGroups')
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: licenses', 'web50Office365TenantLicenses')
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: users', 'web50Office365TenantUsers')
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: mailboxes', 'web50Office365TenantMailboxes')
GO
-- The reports that the pages link to (Report/report.aspx?det=<name>&@<field>=<value>), each a procedure run with the
-- link's values on the tables that the linking page reads: the asset list (089), the asset sections (090, 108), the
-- user tabs (061, 078), the widgets (032, 043, 055) and the SQL Server licence page (111).
CREATE PROCEDURE dbo.Web50getdomain @domain nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblAssets.IPAddress, tblAssets.Lastseen FROM tblAssets WHERE tblAssets.Domain = @domain ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in a domain', 'Web50getdomain')
GO
CREATE PROCEDURE dbo.web50findbymodel @model nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblAssetCustom.Manufacturer, tblAssetCustom.Model FROM tblAssets INNER JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID WHERE tblAssetCustom.Model = @model ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets of a model', 'web50findbymodel')
GO
CREATE PROCEDURE dbo.Web50findallbyvendor @vendor nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblAssetCustom.Manufacturer, tblAssetCustom.Model FROM tblAssets INNER JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID WHERE tblAssetCustom.Manufacturer = @vendor ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets of a manufacturer', 'Web50findallbyvendor')
GO
CREATE PROCEDURE dbo.web50get1IPlocation @iplocation nvarchar(250) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblAssets.IPAddress, tsysIPLocations.IPLocation FROM tblAssets INNER JOIN tsysIPLocations ON tsysIPLocations.LocationID = tblAssets.LocationID WHERE tsysIPLocations.IPLocation = @iplocation ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in an IP location', 'web50get1IPlocation')
GO
CREATE PROCEDURE dbo.Web50getdevicebyos @os nvarchar(250) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tsysOS.OSname FROM tblAssets INNER JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode WHERE tsysOS.OSname = @os ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets with an operating system', 'Web50getdevicebyos')
GO
CREATE PROCEDURE dbo.web50getOSbyDescription @OS nvarchar(250) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tsysOS.OSname FROM tblAssets INNER JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode WHERE tsysOS.OSname = @OS ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Operating system', 'web50getOSbyDescription')
GO
CREATE PROCEDURE dbo.Web50getdevicebytype @devicetype int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tsysAssetTypes.AssetTypename FROM tblAssets LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype WHERE tblAssets.Assettype = @devicetype ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets of an asset type', 'Web50getdevicebytype')
GO
CREATE PROCEDURE dbo.Web50getdevicebystate @state int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblState.Statename FROM tblAssets LEFT JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID LEFT JOIN tblState ON tblState.State = COALESCE(tblAssetCustom.State, 1) WHERE COALESCE(tblAssetCustom.State, 1) = CAST(@state AS int) ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in a state', 'Web50getdevicebystate')
GO
CREATE PROCEDURE dbo.web50serverassets @scanserver nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblAssets.Scanserver FROM tblAssets WHERE tblAssets.Scanserver = @scanserver ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets linked to a scan server', 'web50serverassets')
GO
CREATE PROCEDURE dbo.web50getassetgroups @assetgroupid int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblAssetGroups.AssetGroup FROM tblAssets INNER JOIN tblAssetGroupLink ON tblAssetGroupLink.AssetID = tblAssets.AssetID INNER JOIN tblAssetGroups ON tblAssetGroups.AssetGroupID = tblAssetGroupLink.AssetGroupID WHERE tblAssetGroupLink.AssetGroupID = @assetgroupid ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in an asset group', 'web50getassetgroups')
GO
CREATE PROCEDURE dbo.web50FindbyDomainandOU @ou nvarchar(500), @domain nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblADComputers.OU FROM tblAssets INNER JOIN tblADComputers ON tblADComputers.AssetID = tblAssets.AssetID WHERE tblADComputers.OU = @ou AND tblAssets.Domain = @domain ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in an OU', 'web50FindbyDomainandOU')
GO
CREATE PROCEDURE dbo.web50FindByDomainAndCompany @company nvarchar(250), @domain nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblADComputers.Company FROM tblAssets INNER JOIN tblADComputers ON tblADComputers.AssetID = tblAssets.AssetID WHERE tblADComputers.Company = @company AND tblAssets.Domain = @domain ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in an AD company', 'web50FindByDomainAndCompany')
GO
CREATE PROCEDURE dbo.web50FindByDomainAndLocation @location nvarchar(250), @domain nvarchar(150) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblADComputers.Location FROM tblAssets INNER JOIN tblADComputers ON tblADComputers.AssetID = tblAssets.AssetID WHERE tblADComputers.Location = @location AND tblAssets.Domain = @domain ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets in an AD location', 'web50FindByDomainAndLocation')
GO
CREATE PROCEDURE dbo.web50AssetsDisabledEnabledInAd @enabled bit AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssets.Domain, tblADComputers.OU FROM tblAssets INNER JOIN tblADComputers ON tblADComputers.AssetID = tblAssets.AssetID WHERE tblADComputers.IsEnabled = @enabled ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets enabled or disabled in AD', 'web50AssetsDisabledEnabledInAd')
GO
CREATE PROCEDURE dbo.web50findusersbydomain @domain nvarchar(150) AS
SELECT Username, Userdomain, Displayname, Email, OU FROM tblADusers WHERE Userdomain = @domain ORDER BY Username
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Users in a domain', 'web50findusersbydomain')
GO
CREATE PROCEDURE dbo.web50findusersbyOU @OU nvarchar(max) AS
SELECT Username, Userdomain, Displayname, Email, OU FROM tblADusers WHERE OU = @OU ORDER BY Username
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Users in an OU', 'web50findusersbyOU')
GO
CREATE PROCEDURE dbo.web50usersbyadgroup @id int AS
SELECT tblADusers.Username, tblADusers.Userdomain, tblADusers.Displayname, tblADGroups.Name AS ADGroup FROM tblADusers INNER JOIN tblADMembership ON tblADMembership.ADUserID = tblADusers.ADUserID INNER JOIN tblADGroups ON tblADGroups.ADObjectID = tblADMembership.ADObjectID WHERE tblADMembership.ADObjectID = @id ORDER BY tblADusers.Username
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Users in an AD group', 'web50usersbyadgroup')
GO
CREATE PROCEDURE dbo.Web50FindAndroidOsName @osname nvarchar(250) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tsysOS.OSname, tblIntuneDevices.OsName AS IntuneOsName, tblIntuneDevices.OsVersion FROM tblAssets LEFT JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode LEFT JOIN tblIntuneDevices ON tblIntuneDevices.AssetID = tblAssets.AssetID WHERE tblAssets.Assettype = 200 AND (tsysOS.OSname = @osname OR tblIntuneDevices.OsName = @osname) ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Android devices with an OS name', 'Web50FindAndroidOsName')
GO
CREATE PROCEDURE dbo.Web50FindAndroidOsVersion @osname nvarchar(100), @osversion nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblIntuneDevices.OsName, tblIntuneDevices.OsVersion FROM tblAssets INNER JOIN tblIntuneDevices ON tblIntuneDevices.AssetID = tblAssets.AssetID WHERE tblAssets.Assettype = 200 AND tblIntuneDevices.OsName = @osname AND tblIntuneDevices.OsVersion = @osversion ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Android devices with an OS version', 'Web50FindAndroidOsVersion')
GO
CREATE PROCEDURE dbo.Web50FindIosName @osname nvarchar(250) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tsysOS.OSname, tblIntuneDevices.OsName AS IntuneOsName, tblIntuneDevices.OsVersion FROM tblAssets LEFT JOIN tsysOS ON tsysOS.OScode = tblAssets.OScode LEFT JOIN tblIntuneDevices ON tblIntuneDevices.AssetID = tblAssets.AssetID WHERE tblAssets.Assettype IN (68, 204, 205, 206) AND (tsysOS.OSname = @osname OR tblIntuneDevices.OsName = @osname) ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('iOS devices with an OS name', 'Web50FindIosName')
GO
CREATE PROCEDURE dbo.Web50FindIosVersion @osversion nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblIntuneDevices.OsName, tblIntuneDevices.OsVersion FROM tblAssets INNER JOIN tblIntuneDevices ON tblIntuneDevices.AssetID = tblAssets.AssetID WHERE tblAssets.Assettype IN (68, 204, 205, 206) AND tblIntuneDevices.OsVersion = @osversion ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('iOS devices with an OS version', 'Web50FindIosVersion')
GO
CREATE PROCEDURE dbo.Web50FindWindowsPhoneOSVersion @osversion nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblIntuneDevices.OsName, tblIntuneDevices.OsVersion FROM tblAssets INNER JOIN tblIntuneDevices ON tblIntuneDevices.AssetID = tblAssets.AssetID WHERE tblAssets.Assettype = 202 AND tblIntuneDevices.OsVersion = @osversion ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Windows Phones with an OS version', 'Web50FindWindowsPhoneOSVersion')
GO
CREATE PROCEDURE dbo.Web50FindCellPhoneOSVersion @osversion nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblIntuneDevices.OsName, tblIntuneDevices.OsVersion FROM tblAssets INNER JOIN tblIntuneDevices ON tblIntuneDevices.AssetID = tblAssets.AssetID WHERE tblAssets.Assettype = 201 AND tblIntuneDevices.OsVersion = @osversion ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Cell phones with an OS version', 'Web50FindCellPhoneOSVersion')
GO
CREATE PROCEDURE dbo.web50getbychromeososversion @version nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblChromeOs.Model, tblChromeOs.OsVersion, tblChromeOs.Status FROM tblAssets INNER JOIN tblChromeOs ON tblChromeOs.AssetID = tblAssets.AssetID WHERE tblChromeOs.OsVersion = @version ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Chrome OS devices with an OS version', 'web50getbychromeososversion')
GO
CREATE PROCEDURE dbo.web50getbychromeosstatus @status nvarchar(50) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblChromeOs.Model, tblChromeOs.OsVersion, tblChromeOs.Status FROM tblAssets INNER JOIN tblChromeOs ON tblChromeOs.AssetID = tblAssets.AssetID WHERE tblChromeOs.Status = @status ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Chrome OS devices with a status', 'web50getbychromeosstatus')
GO
CREATE PROCEDURE dbo.web50getbychromeosou @ou nvarchar(max) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblChromeOs.Model, tblChromeOs.OsVersion, tblChromeOs.OrgUnitPath FROM tblAssets INNER JOIN tblChromeOs ON tblChromeOs.AssetID = tblAssets.AssetID WHERE tblChromeOs.OrgUnitPath = @ou ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Chrome OS devices in an OU', 'web50getbychromeosou')
GO
CREATE PROCEDURE dbo.Web50citrixguestsinappliance @applianceid int AS
SELECT tblCitrixGuest.AssetId, tblCitrixGuest.Name, tblCitrixGuest.Description, tblCitrixGuest.State FROM tblCitrixGuest WHERE tblCitrixGuest.ApplianceId = @applianceid ORDER BY tblCitrixGuest.Name
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Citrix guests in an appliance', 'Web50citrixguestsinappliance')
GO
CREATE PROCEDURE dbo.Web50citrixnetworkinterfaces @networkid int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblCitrixPhysicalInterface.DeviceName AS Device, tblCitrixPhysicalInterface.Mac FROM tblCitrixPhysicalInterface INNER JOIN tblAssets ON tblAssets.AssetID = tblCitrixPhysicalInterface.AssetId WHERE tblCitrixPhysicalInterface.NetworkId = @networkid
UNION ALL SELECT tblAssets.AssetID, tblAssets.AssetName, tblCitrixVirtualInterface.Device, tblCitrixVirtualInterface.Mac FROM tblCitrixVirtualInterface INNER JOIN tblAssets ON tblAssets.AssetID = tblCitrixVirtualInterface.AssetId WHERE tblCitrixVirtualInterface.NetworkId = @networkid
ORDER BY AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Network interfaces of a Citrix network', 'Web50citrixnetworkinterfaces')
GO
CREATE PROCEDURE dbo.web50datacenteresxis @datacenterid int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblVmwareHost.Version, tblVmwareHost.ConnectionState, tblVmwareHost.PowerState FROM tblAssets INNER JOIN tblVmwareHost ON tblVmwareHost.AssetId = tblAssets.AssetID WHERE tblVmwareHost.DatacenterId = @datacenterid ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('ESXi hosts in a datacenter', 'web50datacenteresxis')
GO
CREATE PROCEDURE dbo.web50clusteresxis @clusterid int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblVmwareHost.Version, tblVmwareHost.ConnectionState, tblVmwareHost.PowerState FROM tblAssets INNER JOIN tblVmwareHost ON tblVmwareHost.AssetId = tblAssets.AssetID WHERE tblVmwareHost.EsxiClusterId = @clusterid ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('ESXi hosts in a cluster', 'web50clusteresxis')
GO
CREATE PROCEDURE dbo.web50datastoreclusterdatastores @datastoreclusterid int AS
SELECT Name, Type, TotalSpace, FreeSpace, Accessible FROM tblVmwareDatastore WHERE DatastoreClusterId = @datastoreclusterid ORDER BY Name
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Datastores in a datastore cluster', 'web50datastoreclusterdatastores')
GO
CREATE PROCEDURE dbo.web50getinstancesbyawsregion @AwsRegion nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsInstance.InstanceId, tblAwsInstance.State, tblAwsRegion.Region FROM tblAssets INNER JOIN tblAwsInstance ON tblAwsInstance.AssetId = tblAssets.AssetID INNER JOIN tblAwsSubnet ON tblAwsSubnet.AwsSubnetId = tblAwsInstance.AwsSubnetId INNER JOIN tblAwsContainer ON tblAwsContainer.AwsContainerId = tblAwsSubnet.AwsContainerId INNER JOIN tblAwsRegion ON tblAwsRegion.Code = tblAwsContainer.RegionCode WHERE tblAwsRegion.Region = @AwsRegion ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('AWS instances in a region', 'web50getinstancesbyawsregion')
GO
CREATE PROCEDURE dbo.web50getassetsbyawsregion @AwsRegion nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsContainer.VpcId AS AwsId, tblAwsRegion.Region FROM tblAssets INNER JOIN tblAwsContainer ON tblAwsContainer.AssetId = tblAssets.AssetID INNER JOIN tblAwsRegion ON tblAwsRegion.Code = tblAwsContainer.RegionCode WHERE tblAwsRegion.Region = @AwsRegion
UNION ALL SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsInstance.InstanceId, tblAwsRegion.Region FROM tblAssets INNER JOIN tblAwsInstance ON tblAwsInstance.AssetId = tblAssets.AssetID INNER JOIN tblAwsSubnet ON tblAwsSubnet.AwsSubnetId = tblAwsInstance.AwsSubnetId INNER JOIN tblAwsContainer ON tblAwsContainer.AwsContainerId = tblAwsSubnet.AwsContainerId INNER JOIN tblAwsRegion ON tblAwsRegion.Code = tblAwsContainer.RegionCode WHERE tblAwsRegion.Region = @AwsRegion
ORDER BY AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('AWS assets in a region', 'web50getassetsbyawsregion')
GO
CREATE PROCEDURE dbo.web50getassetsbyawsavailibilityzone @AwsAvailabilityZone nvarchar(100) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsInstance.InstanceId, tblAwsSubnet.AvailabilityZone FROM tblAssets INNER JOIN tblAwsInstance ON tblAwsInstance.AssetId = tblAssets.AssetID INNER JOIN tblAwsSubnet ON tblAwsSubnet.AwsSubnetId = tblAwsInstance.AwsSubnetId WHERE tblAwsSubnet.AvailabilityZone = @AwsAvailabilityZone ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('AWS assets in an availability zone', 'web50getassetsbyawsavailibilityzone')
GO
CREATE PROCEDURE dbo.web50getassetsbyawshostid @AwsHostId int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsInstance.InstanceId, tblAwsHost.HostId FROM tblAssets INNER JOIN tblAwsInstance ON tblAwsInstance.AssetId = tblAssets.AssetID INNER JOIN tblAwsHost ON tblAwsHost.AwsHostId = tblAwsInstance.AwsHostId WHERE tblAwsInstance.AwsHostId = @AwsHostId ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('AWS assets on a host', 'web50getassetsbyawshostid')
GO
CREATE PROCEDURE dbo.Web50getassetsbyamiid @AWSAmiId int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsInstance.InstanceId, tblAwsAmi.ImageId FROM tblAssets INNER JOIN tblAwsInstance ON tblAwsInstance.AssetId = tblAssets.AssetID INNER JOIN tblAwsAmi ON tblAwsAmi.AwsAmiId = tblAwsInstance.AwsAmiId WHERE tblAwsInstance.AwsAmiId = @AWSAmiId ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('AWS assets with an AMI image', 'Web50getassetsbyamiid')
GO
CREATE PROCEDURE dbo.web50getassetsbyawssecuritygroupid @AWSSecurityGroupId int AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tblAwsInstance.InstanceId, tblAwsSecurityGroup.GroupId FROM tblAssets INNER JOIN tblAwsInstance ON tblAwsInstance.AssetId = tblAssets.AssetID INNER JOIN tblAwsInstanceSecurityGroup ON tblAwsInstanceSecurityGroup.AwsInstanceId = tblAwsInstance.AwsInstanceId INNER JOIN tblAwsSecurityGroup ON tblAwsSecurityGroup.AwsSecurityGroupId = tblAwsInstanceSecurityGroup.AwsSecurityGroupId WHERE tblAwsInstanceSecurityGroup.AwsSecurityGroupId = @AWSSecurityGroupId ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('AWS assets in a security group', 'web50getassetsbyawssecuritygroupid')
GO
CREATE PROCEDURE dbo.web50Office365Department @tenantid nvarchar(36), @department nvarchar(250) AS
SELECT u.DisplayName, u.UserPrincipalName, u.Department, u.Mail FROM tblOffice365User u INNER JOIN tblOffice365Organization o ON o.OrganizationId = u.OrganizationId WHERE o.TenantId = @tenantid AND u.Department = @department ORDER BY u.DisplayName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: users in a department', 'web50Office365Department')
GO
CREATE PROCEDURE dbo.web50Office365Group @groupid int AS
SELECT u.DisplayName, u.UserPrincipalName, u.Department, u.Mail FROM tblOffice365User u INNER JOIN tblOffice365GroupMember m ON m.UserId = u.UserId WHERE m.GroupId = @groupid ORDER BY u.DisplayName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: members of a group', 'web50Office365Group')
GO
CREATE PROCEDURE dbo.web50Office365LicenseUsers @id int AS
SELECT u.DisplayName, u.UserPrincipalName, u.Department, u.Mail FROM tblOffice365User u INNER JOIN tblOffice365UserLicense l ON l.UserId = u.UserId WHERE l.LicenseId = @id ORDER BY u.DisplayName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Office 365: users with a license', 'web50Office365LicenseUsers')
GO
CREATE PROCEDURE dbo.Web50FindSQLServerFull @name nvarchar(250) AS
SELECT tblAssets.AssetID, tblAssets.AssetName, tsysSqlServerEditions.Name AS Edition, tblSqlServers.Processors, tblSqlServers.Cores, tblSqlServers.Clients FROM tblSqlServers INNER JOIN tsysSqlServerEditions ON tsysSqlServerEditions.EditionID = tblSqlServers.EditionID INNER JOIN tblAssets ON tblAssets.AssetID = tblSqlServers.AssetID WHERE tsysSqlServerEditions.Name = @name ORDER BY tblAssets.AssetName
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('SQL Server installations of an edition', 'Web50FindSQLServerFull')
GO
-- The chart widget (~/Widgets/Chart.aspx, parts 043/055): a user's charts on the tabs (chartid = TabControlID)
-- with the report each shows by default; a report's widgets (Query: the subtotal, "@@<column>=..."), fields (fieldid:
-- a column of the report's query, in orderid order) and grouped fields; the fields' categories (one colour a field);
-- and the users' own settings (LS.Data.GetSetting/SetSetting: chart.charttype, chart.height ...).
CREATE TABLE box_chart (chartid int, loginid int, defaultreportid nvarchar(50), chartshowtop int, chartheight int, chartdatatable bit, chartShowlegend bit, chartlegendposition nvarchar(10))
GO
CREATE TABLE ReportWidget (reportid int, Enabled nvarchar(1) DEFAULT '', Query nvarchar(max))
GO
CREATE TABLE reportfield (reportid int, fieldid nvarchar(250), orderid int)
GO
CREATE TABLE ReportGroup (ReportID int, fieldid nvarchar(250))
GO
CREATE TABLE field (fieldid nvarchar(250), loginid int DEFAULT 0, categoryid int)
GO
CREATE TABLE categories (categoryid int IDENTITY(1,1) PRIMARY KEY, loginid int DEFAULT 0, color nvarchar(20), description nvarchar(250))
GO
CREATE TABLE setting (loginid int, name nvarchar(100), value nvarchar(max))
GO
-- The chart that the widget's report list offers on a new installation: the assets by type (its view, report,
-- widget, field and the field's colour).
CREATE VIEW web50chartassetsbytype AS SELECT COALESCE(tsysAssetTypes.AssetTypename, 'Unknown') AS AssetType, COUNT(*) AS Assets
FROM tblAssets LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype GROUP BY COALESCE(tsysAssetTypes.AssetTypename, 'Unknown')
GO
INSERT INTO report (ReportTitle, Reportquery) VALUES ('Assets by type', 'web50chartassetsbytype')
GO
INSERT INTO ReportWidget (reportid, Query) SELECT reportid, '' FROM report WHERE Reportquery = 'web50chartassetsbytype'
GO
INSERT INTO reportfield (reportid, fieldid, orderid) SELECT reportid, 'Assets', 1 FROM report WHERE Reportquery = 'web50chartassetsbytype'
GO
INSERT INTO categories (color, description) VALUES ('#0084b4', 'Assets')
GO
INSERT INTO field (fieldid, categoryid) SELECT 'Assets', MAX(categoryid) FROM categories
GO
-- This machine's scan server, as the installation registers it (the pages that read the first scan server),
-- with the settings that the server options page (033) requires: its listen port 9524, an uplink after 4 devices, the
-- cleanups' days (30 to set non-active, else 90), scan logs 30 days, proxy port 8080 and timeout 100 s, 10 threads each.
INSERT INTO tsysasservers (servername, NACOMPDAYS, DELCOMPDAYS, NonActiveAssetRadarCompDays, DelAssetRadarDays, NonActiveAssetRadarCompUnknownOnlyDays, DelAssetRadarCompUnknownOnlyDays, DELSCCMCOMPDAYS, DELHISTDAYS, DELEVENTDAYS, DELSYSLOGDAYS, DELLOGONINFO, DELUptimeDays, DELDEPLOYMENTLOGDAYS, delconfigurationlogdays, delloginlogdays, delPerformanceCounterDays, delWindowsClusterLogsDays, delHyperVLogsDays, DelAssetRadarLogDays, DelLapsDays, UniTableCleanupDays, KEEPSCANLOGSDAYS, ProxyPort, ProxyTimeout, Listenport, ConcurrentThreads, IPscanThreads, MaxDeploymentThreads, NumberOfDevicesToSetInterfaceAsUplink)
VALUES (@@SERVERNAME, 30, 90, 30, 90, 30, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 90, 30, 8080, 100, 9524, 10, 10, 10, 4)
GO
-- The deployment schedules that ~/deployment/DeploymentSchedules.aspx lists (ScheduleActions.aspx?action=loadSchedules).
CREATE TABLE tsysdeployschedules (ScheduleID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(250), StartDate datetime, Repeat nvarchar(100), Description nvarchar(500))
GO
-- The agent (echo) assets that ~/Assets/Echo/EchoAssets.aspx lists through ~/Assets/Echo/Assets.aspx.
CREATE TABLE tblEchoAssets (EchoAssetID int IDENTITY(1,1) PRIMARY KEY, AssetName nvarchar(150), Domain nvarchar(150), IPAddress nvarchar(50), Version nvarchar(50), LastSeen datetime, Enabled bit DEFAULT 1)
GO
-- Part 099's AWS scan-target form (~/Scanning/ScanningMethods/ScanningServerActions.aspx): the stored AWS
-- credentials (IsFreeTool: the free tool's own) and the AWS scan targets (Cloud: Ralvorix.Enums.AwsClouds).
CREATE TABLE tsysAwsCredentials (AwsCredentialId int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(250), IsFreeTool bit DEFAULT 0)
GO
CREATE TABLE tsysScanTargetAws (ScanTargetAwsId int IDENTITY(1,1) PRIMARY KEY, AwsCredentialId int, UseDiscovery bit DEFAULT 0, Cloud int DEFAULT 0)
GO
-- The warranty scanner's results and queue as part 082 reads them (the server options page's rescan buttons).
CREATE TABLE tblWarranty (WarrantyId int IDENTITY(1,1) PRIMARY KEY, AssetId int, LastWarrantyTry datetime, LastWarrantySuccess datetime, Error nvarchar(max), ForceUpdate bit DEFAULT 0, ShipDate datetime, PurchaseCountry nvarchar(100))
GO
CREATE TABLE TsysWarrantyQueue (AssetId int PRIMARY KEY)
GO
-- The cache dumps' and viewers' data (~/Cache/<X>.aspx, ~/configuration/Cache/<X>.aspx): the helpdesk reports,
-- the automatic ticket closing rules (their states and types above) and the scanning credentials' mappings to targets.
CREATE TABLE htblreports (reportid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250), description nvarchar(max))
GO
CREATE TABLE htblautomaticclose (autocloseid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250))
GO
CREATE TABLE tsysCredentialMappings (CredentialMappingID int IDENTITY(1,1) PRIMARY KEY, CredentialName nvarchar(250), Target nvarchar(250))
GO
-- The asset list (~/Assets.aspx), AssetActions.aspx and the QR label sheets (parts 081/089, 087, 097).
-- The rights that the asset list's links and actions need, granted to the Administrator role like the others.
INSERT INTO tsyspermissions (permissionid, permission) VALUES (36, 'ModifyAsset')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (33, 'Scan')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (34, 'ManageConsole')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (35, 'DeployPackage')
GO
INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT 1, permissionid FROM tsyspermissions WHERE permissionid BETWEEN 33 AND 36
GO
-- The label sheet layouts that the QR code dialog offers: columns x rows of labels on a page.
CREATE TABLE tsysLabelDocs (type nvarchar(50))
GO
INSERT INTO tsysLabelDocs (type) VALUES ('2x2')
GO
INSERT INTO tsysLabelDocs (type) VALUES ('4x3')
GO
INSERT INTO tsysLabelDocs (type) VALUES ('5x3')
GO
INSERT INTO tsysLabelDocs (type) VALUES ('5x4')
GO
INSERT INTO tsysLabelDocs (type) VALUES ('7x3')
GO
INSERT INTO tsysLabelDocs (type) VALUES ('8x2')
GO
INSERT INTO tsysLabelDocs (type) VALUES ('8x3')
GO
-- The computers' local user accounts (the user picker's "Local users" list).
CREATE TABLE tblUsers (AssetID int, Domainname nvarchar(150), Username nvarchar(150))
GO
-- Parts 090 and 108, the asset page's sections ~/Asset/Summary/<X>.aspx and ~/Asset/Aws/SummarySections/<X>.aspx.
-- Columns added in place for them: tblADComputers (the computer object's comment, company, description, location,
-- manager and whether it is enabled), tblAssetRelations and tblAssetUserRelations (start and end date, comments),
-- tblSoftwareuni.IsAntivirus (software known as antivirus), tblChromeOs (MEID, notes, device id, order number,
-- support end, auto renewal) and the AWS tables (a container's VPC id, state and default flag; an instance's
-- attributes; security group names; volume, interface and Elastic GPU details; Size of a volume in MB).
-- The local drives of an asset; sizes in bytes.
CREATE TABLE tblDiskdrives (DiskID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Caption nvarchar(50), Volumename nvarchar(250), Size bigint, Freespace bigint, Lastchanged datetime)
GO
-- The partitions that an SSH scan (df) read; sizes in kilobytes, Percentage as df writes it ("85%").
CREATE TABLE tblLinuxVolumes (VolumeID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Filesystem nvarchar(250), Size nvarchar(50), Available nvarchar(50), Used nvarchar(50), Percentage nvarchar(10), MountedOn nvarchar(500))
GO
-- The partitions of a Mac as df gave them (sizes as text, e.g. "233Gi").
CREATE TABLE tblMacPartitions (PartitionID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Filesystem nvarchar(250), Size nvarchar(50), Available nvarchar(50), Used nvarchar(50), Percentage nvarchar(10), MountedOn nvarchar(500))
GO
-- The guests of a Hyper-V host (AssetID); GuestAssetID: the asset the guest was found as. EnabledState 2 running,
-- 3 off; HealthState 5 OK; Memory in MB.
CREATE TABLE tblHyperVGuest (HyperVGuestID int IDENTITY(1,1) PRIMARY KEY, AssetID int, GuestAssetID int, Name nvarchar(250), EnabledState int, HealthState int, Memory int, Description nvarchar(500))
GO
-- Antivirus products as a client's security centre reports them, and as found on servers.
CREATE TABLE tblAntivirus (AntivirusID int IDENTITY(1,1) PRIMARY KEY, AssetID int, DisplayName nvarchar(250), onAccessScanningEnabled bit, productUpToDate bit)
GO
CREATE TABLE tblAntivirusServer (AntivirusServerID int IDENTITY(1,1) PRIMARY KEY, AssetID int, DisplayName nvarchar(250), onAccessScanningEnabled bit)
GO
-- The software installed on an asset (tblSoftwareuni names it).
CREATE TABLE tblSoftware (SoftwareID int IDENTITY(1,1) PRIMARY KEY, AssetID int, SoftID int, softwareVersion nvarchar(150))
GO
-- When each kind of indirect scan (LS.Models.Assets.ScannedBy) last found an asset.
CREATE TABLE tblAssetIndirectScans (AssetID int, ScannedById int, LastChanged datetime)
GO
-- What the manufacturer's warranty service gave for an asset, and its warranty services.
CREATE TABLE tblWarrantyDetails (WarrantyDetailID int IDENTITY(1,1) PRIMARY KEY, WarrantyID int, WarrantyStartDate datetime, WarrantyEndDate datetime, ServiceType nvarchar(1024), PurchaseCountry nvarchar(100), ShipDate datetime)
GO
-- AWS: machine images, dedicated hosts, an instance's product codes, CloudTrail events on an instance, and the inbound
-- rules of security groups with the IP ranges they admit.
CREATE TABLE tblAwsAmi (AwsAmiId int IDENTITY(1,1) PRIMARY KEY, ImageId nvarchar(100))
GO
CREATE TABLE tblAwsHost (AwsHostId int IDENTITY(1,1) PRIMARY KEY, HostId nvarchar(100))
GO
CREATE TABLE tblAwsProductCode (AwsProductCodeId int IDENTITY(1,1) PRIMARY KEY, AwsInstanceId int, ProductCodeId nvarchar(100), ProductCodeType nvarchar(50))
GO
CREATE TABLE tblAwsEvent (AwsEventId int IDENTITY(1,1) PRIMARY KEY, AwsInstanceId int, EventTime datetime, EventName nvarchar(250), EventSource nvarchar(250), Username nvarchar(250))
GO
CREATE TABLE tblAwsSecurityGroupPermission (AwsSecurityGroupPermissionId int IDENTITY(1,1) PRIMARY KEY, AwsSecurityGroupId int, FromPort int, ToPort int, IpProtocol nvarchar(20), LastChanged datetime)
GO
CREATE TABLE tblAwsSecurityGroupPermissionIpRange (AwsSecurityGroupPermissionIpRangeId int IDENTITY(1,1) PRIMARY KEY, AwsSecurityGroupPermissionId int, CidrIp nvarchar(50), Description nvarchar(500), LastChanged datetime)
GO
-- A printer's page counts and status (one row a printer asset), and its toners: remaining and maximum level
-- (negative: unknown, -3: OK), colour number (1 black, 2 cyan, 3 magenta, 4 yellow).
CREATE TABLE tblPrinters (AssetID int PRIMARY KEY, Printerstatus nvarchar(250), TotalPrinted int, MonoPrinted int, ColorPrinted int)
GO
CREATE TABLE tblPrinterToners (TonerID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Tonername nvarchar(250), Tonerremaining int, Tonermaximum int, Tonercolornr int)
GO
-- The device that Microsoft Intune manages for an asset; storage sizes in bytes.
CREATE TABLE tblIntuneDevices (AssetID int PRIMARY KEY, OsName nvarchar(100), OsVersion nvarchar(100), CodeName nvarchar(100), Imei nvarchar(50), Meid nvarchar(50), FreeStorageSpaceInBytes bigint, TotalStorageSpaceInBytes bigint, SubscriberCarrier nvarchar(150), AndroidSecurityPatchLevel nvarchar(50), EnrolledDateTime datetime, LastSyncDateTime datetime)
GO
-- OT components (one row an asset): kind (LS.Models.Assets.OtComponentType), route, part number and the sensor, target,
-- protocol and port they were found through; their extended values; the scan server that scanned them last.
CREATE TABLE tblOtComponents (AssetID int PRIMARY KEY, OtComponentType int, OTMainModuleRoute nvarchar(500), OtPartNumber nvarchar(150), OtSensorName nvarchar(150), OtScanTargetName nvarchar(250), OtProtocolName nvarchar(50), OtPort int)
GO
CREATE TABLE tblOtExtendedInfo (OtExtendedInfoID int IDENTITY(1,1) PRIMARY KEY, AssetID int, [Key] nvarchar(250), Value nvarchar(max))
GO
CREATE TABLE tblOtScannedBy (AssetID int PRIMARY KEY, SensorName nvarchar(150), ScanTargetName nvarchar(250), ProtocolName nvarchar(50), Port int)
GO
-- Network interfaces as a Linux scan found them (Ipv4, Ipv6, Subnetmask: ';'-separated lists), as a Mac scan found
-- them, and the IP and MAC addresses of assets that only an IP scan found.
CREATE TABLE tblLinuxNetwork (NetworkID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Name nvarchar(150), IPAddress nvarchar(50), Ipv4 nvarchar(500), Ipv6 nvarchar(1000), Subnetmask nvarchar(500), Mac nvarchar(50))
GO
CREATE TABLE tblMacNetwork (NetworkID int IDENTITY(1,1) PRIMARY KEY, AssetID int, Name nvarchar(150), IPAddress nvarchar(50), Subnetmask nvarchar(50), Gateway nvarchar(50), Mac nvarchar(50))
GO
CREATE TABLE tblAssetMacAddresses (AssetMacAddressID int IDENTITY(1,1) PRIMARY KEY, AssetID int, IPAddress nvarchar(50), Mac nvarchar(50))
GO
-- The interfaces that SNMP read from a device (IfIpAddress, IfMask: ';'-separated; statuses 1 up, 2 down; Uplink: the
-- port leads to another switch; Portname: the port's name on the device), the interface types by number, and the MAC
-- addresses that a switch saw on each of its ports, when last.
CREATE TABLE tblSNMPInterfaces (SNMPInterfaceID int IDENTITY(1,1) PRIMARY KEY, AssetID int, IfIndex int, IfDescription nvarchar(250), IfName nvarchar(150), IfAlias nvarchar(250), IfType int, IfAdminStatus int, IfOperStatus int, IfMtu int, IfSpeed bigint, IfIpAddress nvarchar(500), IfMask nvarchar(500), IfMacAddress nvarchar(50), Uplink bit DEFAULT 0, Vlan nvarchar(100), Portname nvarchar(150))
GO
CREATE TABLE tsysIfTypes (IfType int PRIMARY KEY, IfTypeName nvarchar(150))
GO
CREATE TABLE tblSNMPAssetMac (AssetID int, IfIndex int, AssetMacAddress nvarchar(50), LastSeen datetime)
GO
-- XenServer (Citrix) as scanned: a pool's hosts (each an asset, AssetId), networks, storage repositories with their
-- physical block devices and virtual disk images, and settings (with the storage it uses by default, for crash dumps
-- and for suspend images); a host's physical interfaces and a guest's virtual interfaces and block devices (AssetId:
-- the host or guest; NetworkId: the network an interface is on). Sizes in bytes; a guest's Memory (tblCitrixGuest, also PoolAssetId, HostAssetId) in MB.
CREATE TABLE tblCitrixHost (HostId int IDENTITY(1,1) PRIMARY KEY, PoolAssetId int, AssetId int, Name nvarchar(250), Hostname nvarchar(250), Address nvarchar(50), Description nvarchar(500), Edition nvarchar(100), Enabled bit, IsMaster bit)
GO
CREATE TABLE tblCitrixPhysicalInterface (PhysicalInterfaceId int IDENTITY(1,1) PRIMARY KEY, AssetId int, NetworkId int, DeviceName nvarchar(100), Mac nvarchar(50), Ip nvarchar(50), Netmask nvarchar(50), Gateway nvarchar(50), Dns nvarchar(250), Vendor nvarchar(250), Speed nvarchar(50), Mtu int, CurrentlyAttached bit, DisallowUnplug bit, LastUpdated datetime)
GO
CREATE TABLE tblCitrixVirtualInterface (VirtualInterfaceId int IDENTITY(1,1) PRIMARY KEY, AssetId int, NetworkId int, Device nvarchar(100), Mac nvarchar(50), Gateway nvarchar(50), QosAlgorithmType nvarchar(100), QosAlgorithms nvarchar(250), StatusCode nvarchar(50), StatusDetails nvarchar(500), MacAutoGenerated bit, Mtu int, CurrentlyAttached bit)
GO
CREATE TABLE tblCitrixNetwork (NetworkId int IDENTITY(1,1) PRIMARY KEY, AssetId int, Name nvarchar(250), Description nvarchar(500), Bridge nvarchar(100), Tags nvarchar(500), Mtu int)
GO
CREATE TABLE tblCitrixStorage (StorageId int IDENTITY(1,1) PRIMARY KEY, AssetId int, Name nvarchar(250), Description nvarchar(500), Type nvarchar(50), ContentType nvarchar(50), Tags nvarchar(500), Clustered bit, IsToolsStorage bit, LocalCache bit, PhysicalSize bigint, PhysicalUtilization bigint, VirtualAllocation bigint)
GO
CREATE TABLE tblCitrixPhysicalBlockDevice (PhysicalBlockDeviceId int IDENTITY(1,1) PRIMARY KEY, StorageId int, Location nvarchar(500), Type nvarchar(50), Username nvarchar(150), Version nvarchar(50), CurrentlyAttached bit)
GO
CREATE TABLE tblCitrixVirtualDiskImage (VdiId int IDENTITY(1,1) PRIMARY KEY, StorageId int, Name nvarchar(250), Description nvarchar(500), Location nvarchar(500), Type nvarchar(50), Tags nvarchar(500), OnBoot nvarchar(50), VirtualSize bigint, PhysicalUtilisation bigint, AllowCaching bit, IsASnapshot bit, Managed bit, MetadataLatest bit, Missing bit, ReadOnly bit, Sharable bit, StorageLock bit)
GO
CREATE TABLE tblCitrixVirtualBlockDevice (VirtualBlockDeviceId int IDENTITY(1,1) PRIMARY KEY, AssetId int, VdiId int, Device nvarchar(50), UserDevice nvarchar(50), Type nvarchar(50), Mode nvarchar(10), StatusCode nvarchar(50), StatusDetails nvarchar(500), QosAlgorithmType nvarchar(100), QosAlgorithmParameters nvarchar(250), QosSupportedAlgorithms nvarchar(250), RuntimeProperties nvarchar(500), Bootable bit, Empty bit, CurrentlyAttached bit, Unpluggable bit, StorageLock bit)
GO
CREATE TABLE tblCitrixPool (AssetId int PRIMARY KEY, Description nvarchar(500), CpuVendor nvarchar(100), Tags nvarchar(500), VSwitchController nvarchar(250), HighAvailabilityClusterStack nvarchar(100), WorkloadBalancingUrl nvarchar(500), WorkloadBalancingUsername nvarchar(150), CpuCount int, SocketCount int, HighAvailabilityHostFailuresToTolerate int, HighAvailabilityPlanExistsFor int, LivePatching bit, PolicyNoVendorDevice bit, RedoLog bit, HighAvailability bit, HighAvailabilityAllowOvercommit bit, HighAvailabilityOvercommitted bit, WorkloadBalancing bit, WorkloadBalancingVerifyCert bit, DefaultStorageId int, CrashDumpStorageId int, SuspendImageStorageId int)
GO
-- The scanning service (part 082). Firewall rules of a computer: one row a rule (KeyName, its key in the
-- computer's firewall policy), as the firewall scan keeps them; the first column is the row's id.
CREATE TABLE tblFirewallRule (FirewallRuleID int IDENTITY(1,1) PRIMARY KEY, AssetID int, KeyName nvarchar(450), Name nvarchar(450), Description nvarchar(max), ApplicationName nvarchar(max), Direction int, Action int, Enabled bit, Protocol int, LocalPorts nvarchar(max), RemotePorts nvarchar(max), Profiles int)
GO
-- The computer system of an asset (the warranty scan reads its model).
CREATE TABLE tblComputersystem (AssetID int PRIMARY KEY, Model nvarchar(150))
GO
-- When a table that the scanning servers cache last changed, one row: proxy (tsysasservers' proxy settings), asservers.
CREATE TABLE tsysUpdate (proxy datetime, asservers datetime)
GO
INSERT INTO tsysUpdate (proxy, asservers) VALUES (GETDATE(), GETDATE())
GO
-- Warranty scanning: an asset's last try, last success, error, ship date and purchase country; its warranties
-- (tblWarrantyDetails); the assets waiting for a scan (TsysWarrantyQueue).
-- The scan items of the scanning service, scanned (Mode 1): warranty every 30 days, a failed one retried after 7,
-- firewall rules and printers every day. A section's CFGname is its name in the service.
INSERT INTO TsysWaittime (CFGCode, CFGname, Waitdays, Mode) VALUES (91, 'Warranty', 30, 1)
GO
INSERT INTO TsysWaittime (CFGCode, CFGname, Waitdays, Mode) VALUES (92, 'WarrantyRetry', 7, 1)
GO
INSERT INTO TsysWaittime (CFGCode, CFGname, Waitdays, Mode) VALUES (93, 'Firewall', 1, 1)
GO
INSERT INTO TsysWaittime (CFGCode, CFGname, Waitdays, Mode) VALUES (94, 'Printer', 1, 1)
GO
-- The helpdesk setup actions (HelpdeskSetupActions.aspx): the tickets that an SLA targets. targettype 1 a ticket
-- type, 2 a priority, 3 a source (targetid its id, 0 all of them), 4 a user (targetid the userid), 5 a company, 6 a
-- department (name).
CREATE TABLE htblslatargets (slaid int, targettype int, targetid int, name nvarchar(250))
GO
-- VMware as scanned. ESXi hosts (each an asset, AssetId; VCenterAssetId: the vCenter server that reports it) with their
-- datacenter and cluster, guests (each an asset) on a host, datacenters (of a vCenter), host clusters and datastore
-- clusters of a datacenter, datastores and the hosts that mount them, the product that a vCenter server or host runs,
-- a guest's network adapters and snapshots, and a host's networks (NetworkType: LS.Enums.VCenterNetworkType).
-- Sizes in bytes, a guest's Memory in MB.
CREATE TABLE tblVmwareHost (AssetId int PRIMARY KEY, VCenterAssetId int, DatacenterId int, EsxiClusterId int, ConnectionState nvarchar(50), PowerState nvarchar(50), Version nvarchar(100), BiosVersion nvarchar(100), BiosDate datetime, Lastchanged datetime, Lastseen datetime, Lasttried datetime, MemorySize bigint, NumCpuCores int)
GO
CREATE TABLE tblVmwareGuest (AssetId int PRIMARY KEY, HostAssetId int, IsRunning nvarchar(50), Show int DEFAULT 1, Memory int, CpuCount int, GuestFullName nvarchar(250), ToolsRunningStatus nvarchar(100), ToolsVersionStatus nvarchar(100), LastChanged datetime, LastSeen datetime, LastTried datetime)
GO
CREATE TABLE tblVmwareDatacenter (DatacenterID int IDENTITY(1,1) PRIMARY KEY, VCenterAssetId int, Name nvarchar(250))
GO
CREATE TABLE tblVmwareCluster (EsxiClusterID int IDENTITY(1,1) PRIMARY KEY, DatacenterID int, Name nvarchar(250), DefaultVmBehavior nvarchar(100), OverallStatus nvarchar(50), ParentFolder nvarchar(250), DrsEnabled bit, HaEnabled bit, EffectiveCpu int, EffectiveMemory bigint, NumCpuCores int, NumCpuThreads int, NumEffectiveHosts int, NumHosts int, NumVmotions int, TotalCpu int, TotalMemory bigint)
GO
CREATE TABLE tblVmwareDatastoreCluster (DatastoreClusterID int IDENTITY(1,1) PRIMARY KEY, DatacenterID int, Name nvarchar(250), Capacity bigint, FreeSpace bigint)
GO
CREATE TABLE tblVmwareDatastore (DatastoreID int IDENTITY(1,1) PRIMARY KEY, DatacenterId int, DatastoreClusterId int, Name nvarchar(250), Type nvarchar(50), Url nvarchar(500), MaintenanceMode nvarchar(50), Accessible bit, FreeSpace bigint, TotalSpace bigint, MaxFileSize bigint, MaxMemoryFileSize bigint, MaxPhysicalRdmFileSize bigint, MaxVirtualRdmFileSize bigint, MaxVirtualDiskCapacity bigint, Uncommitted bigint, MultipleHostAccess bit, Timestamp datetime)
GO
CREATE TABLE tblVmwareHostDatastore (AssetId int, DatastoreID int)
GO
CREATE TABLE tblVmwareProductInfo (AssetId int PRIMARY KEY, ApiType nvarchar(50), ApiVersion nvarchar(50), Build nvarchar(50), FullName nvarchar(250), LicenseProductName nvarchar(250), LicenseProductVersion nvarchar(50), LocaleBuild nvarchar(50), LocaleVersion nvarchar(50), OsType nvarchar(100), ProductLineId nvarchar(50), Vendor nvarchar(150), Version nvarchar(50))
GO
CREATE TABLE tblVmwareGuestNetwork (GuestNetworkId int IDENTITY(1,1) PRIMARY KEY, AssetId int, Name nvarchar(250), Mac nvarchar(50), IpAddress nvarchar(500), SubnetMask nvarchar(500), Ipv6Addresses nvarchar(1000), DnsAddresses nvarchar(500), DomainName nvarchar(250), IsConnected bit, Ipv4DhcpEnabled bit, Ipv6DhcpEnabled bit)
GO
CREATE TABLE tblVmwareGuestSnapshot (SnapshotId int IDENTITY(1,1) PRIMARY KEY, AssetId int, Name nvarchar(250), CreateTime datetime)
GO
CREATE TABLE tblVmwareNetwork (VmwareNetworkId int IDENTITY(1,1) PRIMARY KEY, AssetId int, Name nvarchar(250), Mac nvarchar(50), IPAddress nvarchar(50), Subnet nvarchar(50), IPv6Addresses nvarchar(1000), Mtu int, Speed nvarchar(50), NetworkType int, Lastchanged datetime)
GO
-- The built-in asset state that assets have until one is set (tblAssetCustom.State DEFAULT 1); the asset list shows
-- the other states' rows greyed.
INSERT INTO tblState (State, Statename) VALUES (1, 'Active')
GO
-- The helpdesk ticket dialogs (~/helpdesk/HelpdeskActions.aspx, HelpdeskActions2.aspx): the ticket's team,
-- assets, users, subscribers, custom field values and history, the agents' saved ticket filters and footer attachments,
-- and the ticket permissions, which the Administrator role gets.
CREATE TABLE htblticketteam (ticketid int, teamid int)
GO
CREATE TABLE htblticketasset (ticketid int, assetid int)
GO
CREATE TABLE htblticketuserrelation (ticketid int, userid int)
GO
CREATE TABLE htblticketsubscribers (subscriptionid int IDENTITY(1,1) PRIMARY KEY, ticketid int, agentid int, type int)
GO
CREATE TABLE htblticketcustomfield (ticketid int, fieldid int, data nvarchar(max))
GO
CREATE TABLE htbloldticketdata (ticketid int, userid int, subject nvarchar(max), description nvarchar(max), changed datetime)
GO
CREATE TABLE htbloldticketsubjects (ticketid int, userid int, subject nvarchar(max), changed datetime)
GO
CREATE TABLE htblnotehistory (noteid int, userid int, note nvarchar(max), date datetime)
GO
CREATE TABLE htblfooterattachements (userid int, fileid int, contentid nvarchar(500))
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (121, 'ManageTemplates')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (122, 'ManageTickets')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (123, 'ViewAllAgents')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (124, 'EditTicketSubscriptions')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (125, 'AllowTicketTypeChange')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (126, 'SLATypeOverride')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (127, 'TicketSetType')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (128, 'TicketSetState')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (129, 'TicketChangeTicketsOfOtherAgents')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (130, 'TicketSetPriority')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (131, 'TicketRedirectOtherTeams')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (132, 'TicketAdministrator')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (133, 'TicketAssign')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (134, 'TicketReassign')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (135, 'TicketSetSla')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (136, 'TicketListSubscribers')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (137, 'CanUseDirectory')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (138, 'HDFollowUp')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (139, 'SetSelfAsSubscriber')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (140, 'ModifyUsers')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (141, 'AssetDetails')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (143, 'AddUser')
GO
INSERT INTO tsyspermissions (permissionid, permission) VALUES (144, 'UnAssignedAgent')
GO
INSERT INTO tsysrolepermissions (roleid, permissionid) SELECT 1, permissionid FROM tsyspermissions WHERE permissionid BETWEEN 120 AND 144
GO
-- The helpdesk's user-config dialog shows each permission by its name.
UPDATE tsyspermissions SET name = permission
GO
-- The reply templates' and custom fields' names (and templates' texts) in the other languages
-- (~/configuration/HdConfigActions.aspx?action=altertextlanguages).
CREATE TABLE htbltemplatesLang (templatelangid int IDENTITY(1,1) PRIMARY KEY, templateid int, [language] int, name nvarchar(250), text nvarchar(max))
GO
CREATE TABLE htblcustomfieldsLang (fieldlangid int IDENTITY(1,1) PRIMARY KEY, fieldid int, [language] int, name nvarchar(250))
GO
-- The Windows groups and the custom users or groups that may open the website (the website access page);
-- while it holds none, everyone has access.
CREATE TABLE tsyswebsiteaccess (groupid int IDENTITY(1,1) PRIMARY KEY, name nvarchar(250))
GO
-- The help texts that the help icons' hover popups ask for (rel="hpt||N", LS.Enums.HelpTopic and the page's numbers).
CREATE TABLE tsyshelptexts (helptopicid int PRIMARY KEY, text nvarchar(max))
GO
