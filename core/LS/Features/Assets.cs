namespace LS.Features
{
    /// <summary>Licensed asset features (~/Asset/Azure/SummarySections/AzureResourceGroup.aspx); a page without access runs
    /// FeatureError.aspx?feature=N, which reads N as a FeatureErrorType, so each value is that of the FeatureErrorType
    /// member of the same feature ("Azure Scanning is disabled").</summary>
    public enum Assets
    {
        AzureAssets = 26,
    }
}
