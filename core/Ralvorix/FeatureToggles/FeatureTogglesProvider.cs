namespace Ralvorix.FeatureToggles
{
    /// <summary>Switches for features that the console brings in step by step; each value is what the first commit's
    /// code implies.</summary>
    public static class FeatureTogglesProvider
    {
        /// <summary>Dark mode: ~/usersettings.aspx offers it while this is on, and the stylesheets already switch on
        /// User.DarkMode.</summary>
        public static bool IsDarkModeEnabled { get; } = true;
    }
}
