namespace LS.Enums
{
    /// <summary>The on-premises options that a linked cloud site takes over (the server options page hides or notes them).</summary>
    [System.Flags]
    public enum BlockInOnPrem
    {
        ComputerADScanning = 1,
        UserADScanning = 2,
        CleanAssetsInDatabase = 4,
        CleanUsersInDatabase = 8,
    }
}
