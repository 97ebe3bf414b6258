namespace LS.Enums
{
    /// <summary>Licensed features; a page without access runs FeatureError.aspx?feature=N, which reads N as a
    /// FeatureErrorType, so each value is that of the FeatureErrorType member of the same feature.</summary>
    public enum Features
    {
        Citrix = 14,
        vCenter = 13,
    }
}
