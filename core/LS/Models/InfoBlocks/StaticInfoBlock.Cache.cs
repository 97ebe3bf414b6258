namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The notice of the website cache viewer (~/configuration/Cache/Default.aspx).</summary>
        public static readonly StaticInfoBlock WebsiteCache = new StaticInfoBlock(90);
    }
}
