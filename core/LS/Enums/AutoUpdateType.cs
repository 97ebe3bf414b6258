namespace LS.Enums
{
    /// <summary>Whether the scan servers install updates by themselves (tsysautoupdateconfig.AutoUpdateType): the
    /// auto-update settings page posts 1 for on and 0 for off, and takes any value above 0 as on.</summary>
    public enum AutoUpdateType
    {
        Disabled = 0,
    }
}
