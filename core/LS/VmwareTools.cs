namespace LS
{
    /// <summary>The VMware Tools states of a guest as vCenter reports them (guestToolsRunning, guestToolsCurrent ...), in
    /// the words that the asset pages show; a state that is not known here is shown as it is.</summary>
    public static class VmwareTools
    {
        public static string ToolsRunningStatus(string status)
        {
            switch (status)
            {
                case "guestToolsRunning": return "Running";
                case "guestToolsNotRunning": return "Not running";
                case "guestToolsExecutingScripts": return "Executing scripts";
                default: return System.Web.HttpUtility.HtmlEncode(status);
            }
        }

        public static string ToolsVersionStatus(string status)
        {
            switch (status)
            {
                case "guestToolsCurrent": return "Current";
                case "guestToolsNeedUpgrade": return "Upgrade available";
                case "guestToolsNotInstalled": return "Not installed";
                case "guestToolsUnmanaged": return "Unmanaged";
                case "guestToolsTooOld": return "Too old";
                case "guestToolsTooNew": return "Too new";
                case "guestToolsBlacklisted": return "Blacklisted";
                case "guestToolsSupportedOld": return "Supported old";
                case "guestToolsSupportedNew": return "Supported new";
                default: return System.Web.HttpUtility.HtmlEncode(status);
            }
        }
    }
}
