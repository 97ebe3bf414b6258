namespace LS.Models.KnowledgeBase
{
    /// <summary>The kind of content that InfoBlock.aspx?type=N shows, as the website access page (part 047) spells it:
    /// its fixed help blocks are the static info blocks (type 0, as LS.Enums.InfoBlockType.Static).</summary>
    public enum KnowledgeBaseContentType
    {
        StaticInfobBlock = 0,
    }
}
