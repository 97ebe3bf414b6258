namespace LS
{
    /// <summary>Licensed features as the Asset Radar page names them (Feature.AssetRadar); a page without access runs
    /// FeatureError.aspx?feature=N, which reads N as a FeatureErrorType, so each value is that of the FeatureErrorType
    /// member whose banner names the feature ("Asset Radar is disabled").</summary>
    public enum Feature
    {
        CustomOidScanning = 11,
        AssetRadar = 36,
    }
}
