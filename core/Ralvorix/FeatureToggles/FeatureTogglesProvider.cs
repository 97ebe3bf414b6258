namespace Ralvorix.FeatureToggles
{
    /// <summary>Switches for features that the console brings in step by step; each value is what the first commit's
    /// code implies.</summary>
    public static class FeatureTogglesProvider
    {
        /// <summary>Dark mode: ~/usersettings.aspx offers it while this is on, and the stylesheets already switch on
        /// User.DarkMode.</summary>
        public static bool IsDarkModeEnabled { get; } = true;
        /// <summary>Scanning Microsoft Entra ID through Microsoft Graph: the server options page offers the cleanup of
        /// its users (and groups) while this is on.</summary>
        public static bool IsMsGraphAzureAdScanningEnabled { get; } = true;
        /// <summary>The cleanup of Active Directory groups on the server options page.</summary>
        public static bool IsAdGroupsCleanupEnabled { get; } = true;
        /// <summary>LAPS credentials: the server options page offers the retention of expired ones.</summary>
        public static bool IsLapsEnabled { get; } = true;
        /// <summary>OT components synchronized into the classic asset pages: ~/Asset/Summary/Ot.aspx shows them while this is on.</summary>
        public static bool IsSyncOtDataToClassicEnabled { get; } = true;
        /// <summary>The move of scanning to Network Discovery: while this is on, the scanning service's workgroup job
        /// stands aside once tsysconfig says the migration is on.</summary>
        public static bool IsMigrateToCloudEnabled { get; } = true;
        /// <summary>Viewing LAPS passwords: the helpdesk's user-config dialog lists the permission for it while this is on.</summary>
        public static bool IsViewLapsEnabled { get; } = true;
        /// <summary>The risk insights dashboard: the user-config dialog lists its permission while this is on.</summary>
        public static bool IsRiskInsightsDashboardEnabled { get; } = true;
    }
}
