namespace LS.Models.InfoBlocks
{
    /// <summary>The kind of block that InfoBlock.aspx?type=N shows; N is the value (the static blocks are sent as type=0).</summary>
    public enum InfoBlockType
    {
        Static = 0,
        /// <summary>An operational message (the server options page's help blocks).</summary>
        OpMsg = 2,
    }
}
