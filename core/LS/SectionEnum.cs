namespace LS
{
    /// <summary>Licensed console sections (~/Assets/Echo/EchoAssets.aspx); a page without access runs
    /// FeatureError.aspx?feature=N, which reads N as a FeatureErrorType, so each value is that of the FeatureErrorType
    /// member whose banner names the section (Echo, the agent assets: ActiveAgent).</summary>
    public enum SectionEnum
    {
        Echo = 9,
    }
}
