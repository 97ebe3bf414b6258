namespace LS.Enums
{
    /// <summary>The kind of block that InfoBlock.aspx?type=N shows, as pages that name it under LS.Enums spell it (the
    /// same kinds as LS.Models.InfoBlocks.InfoBlockType). Script: a block of scripts (the database information page).</summary>
    public enum InfoBlockType
    {
        Static = 0,
        Script = 1,
    }
}
