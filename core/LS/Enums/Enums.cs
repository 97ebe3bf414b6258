using System.ComponentModel;

namespace LS.Enums
{
    /// <summary>Rights a role grants; the value is the permissionid in tsyspermissions.</summary>
    public enum Permission
    {
        ViewAssets = 1,
        VIEW_ASSETS = ViewAssets,
        ChangeSettings = 2,
        ManageSettings = ChangeSettings,
        EditServerConfiguration = 3,
        EditTablesPages = 4,
        EditComments = 5,
        Read = 6,
        Visible = 8,
        CanView = 9,
        general_LsOnline = 10,
        report_builder = 11,
        edit_report = 12,
        EDIT_REPORTS = edit_report,
        Helpdesk = 13,
        GroupView = 14,
        AssetCloakedDevicesRW = 15,
        ServerLog = 16,
        ManageAgents = 17,
        ConfigDatabaseServer = 18,
        AssetConfiguration = 19,
        Scanning_Queue = 20,
        ConfigurationPage = 21,
        Configuration = ConfigurationPage,
        VIEW_CONFIGURATION = ConfigurationPage,
        AllowEditing = 22,
        PermUsec = 23,
        PermComputerUptime = 24,
        MANAGEKEYS = 25,
        ViewScanning = 26,
        ManagerRole = 27,
        KnowledgebaseConfiguration = 28,
        HelpdeskKnowledgebase = 29,
        EditConfiguration = 30,
        ManageConfiguration = EditConfiguration,
        EditDeploymentSecurity = 31,
        Inventory = 32,
        // The helpdesk frame (part 037) and the ticket scripts (part 102).
        Administrator = 601,
        ViewSchedule = 602,
        ManageSchedule = 603,
        KBAddEdit = 604,
        AddKBArticle = 605,
        SelectTicket = 606,
        CloseOwnTickets = 607,
        SetTicketprio = 608,
        EditTickettype = 609,
        EditTicketState = 610,
        ChangeTeam = 611,
        ChangeSLA = 612,
        ReAssignTickets = 613,
        AddTicketWatch = 614,
        AssignSelf = 615,
        AddFollowUp = 616,
        DeclareTicketSpam = 617,
        SetPersonal = 618,
        MergeTickets = 619,
        DeleteOwnTicket = 620,
        DuplicateTicket = 621,
        TicketUsermanage = 622,
        role_EditAssignedTickets = 623,
        AssetMgmt_EditAssets = 624,
        ModifyAsset = 36,
        Scan = 33,
        ManageConsole = 34,
        DeployPackage = 35,
        /// <summary>The helpdesk's calendar (the calendar events widget): seeing the schedule.</summary>
        Calendar = ViewSchedule,
        // The helpdesk ticket dialogs (~/helpdesk/HelpdeskActions.aspx).
        Admin = Administrator,
        GlobalAdmin = Administrator,
        ManageTemplates = 121,
        AssignTemplates = ManageTemplates,
        EditDeleteTemplates = ManageTemplates,
        ManageTickets = 122,
        ViewAllAgents = 123,
        EditTicketSubscriptions = 124,
        AllowTicketTypeChange = 125,
        SLATypeOverride = 126,
        TicketSetType = 127,
        TicketSetState = 128,
        CHANGESTATE = TicketSetState,
        TicketChangeTicketsOfOtherAgents = 129,
        TicketSetPriority = 130,
        TicketRedirectOtherTeams = 131,
        TicketAdministrator = 132,
        TicketAssign = 133,
        TicketReassign = 134,
        TicketSetSla = 135,
        TicketListSubscribers = 136,
        CanUseDirectory = 137,
        HDFollowUp = 138,
        SetSelfAsSubscriber = 139,
        ModifyUsers = 140,
        AssetDetails = 141,
        AddUser = 143,
        UnAssignedAgent = 144,
    }

    /// <summary>Items that CacheController keeps in the application cache.</summary>
    public enum CacheItem
    {
        License = 1,
        Licence = License,
        LICENSE = License,
        Activation = License,
        Languages = 2,
        KbCategories = 3,
        KnowledgebaseCategories = KbCategories,
        HDShortcuts = 4,
    }

    public enum LicenseType
    {
        Free = 0,
        Starter = 1,
        Standard = 2,
        Pro = 3,
        Enterprise = 4,
    }

    public enum SiteMode
    {
        Normal = 0,
        Maintenance = 1,
    }

    /// <summary>The banners that FeatureError.aspx?feature=N shows; N is the value.</summary>
    public enum FeatureErrorType
    {
        ReportingServices = 1,
        LScloudEnabled = 2,
        FatClient = 3,
        NETiPs = 4,
        DeployPackages = 5,
        WebClient = 6,
        WebAssetRadar = 7,
        Syslog = 8,
        ActiveAgent = 9,
        AssetLimitNear = 10,
        CustomOIDs = 11,
        MicrosoftExchange = 12,
        VMware = 13,
        Citrix = 14,
        AssetLimitReachedHard = 15,
        AssetLimitReached = 16,
        FinanceAndRightsMgmt = 17,
        PartialCredentialsExceeded = 18,
        [Description("office-365")] Office365 = 19,
        [Description("cloud-services")] CloudServices = 20,
        AWS = 21,
        WebFatClient = 22,
        TimeFilter = 23,
        FieldTemplates = 24,
        SNMPTraps = 25,
        Azure = 26,
        [Description("intune")] Intune = 27,
        WindowsPerformance = 28,
        LinuxPerformance = 29,
        SCLICluster = 30,
        CustomTableColumns = 31,
        ChromeOS = 32,
        MicrosoftCluster = 33,
        VMwareWorkspaceOneUEM = 34,
        SCCM = 35,
        WebAssetRadarAccess = 36,
        WebAutoUpdate = 37,
        AutoUpdateHours = 38,
        OperatingSystemDetection = 39,
        CloudConnect = 40,
        WebCloud = 41,
        WebCloudServices = 42,
        WebIntune = 43,
        WebOffice365 = 44,
    }

    /// <summary>Kinds of relation, as bit flags: a relation type (tsysAssetRelationTypes.AppliesTo) holds the kinds it is
    /// offered for, and a filter selects the types or relations that share a kind with it. All is every kind.</summary>
    [System.Flags]
    public enum RelationType
    {
        All = -1,
        User = 1,
        OU = 2,
        AdGroup = 4,
        AdUser = 8,
        AzureUser = 16,
        Ticket = 32,
    }

    /// <summary>The console's languages; the value is the key of CacheItem.Languages (tsyslanguages.languageid). English, 1,
    /// is the knowledge base's own language (htblknowledgebaseLang holds the other languages' texts).</summary>
    public enum Language
    {
        English = 1,
    }
}
