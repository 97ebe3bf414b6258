namespace LS.Enums
{
    /// <summary>Keys of web.config appSettings that the console reads.</summary>
    public static class AppSettings
    {
        /// <summary>"1": the auto-update history shows the steps with status None and Downloaded too.</summary>
        public const string ShowAllAutoUpdateHistory = "ShowAllAutoUpdateHistory";
    }
}
