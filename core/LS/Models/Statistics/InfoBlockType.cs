namespace LS.Models.Statistics
{
    /// <summary>The kind of banner that the asset list asks InfoBlock.aspx?type=N for: a notice shown until it is
    /// closed, or the notice that scanning credentials are missing.</summary>
    public enum InfoBlockType
    {
        ShowInfoBlockOnce = 3,
        NoCredentials = 4,
    }
}
