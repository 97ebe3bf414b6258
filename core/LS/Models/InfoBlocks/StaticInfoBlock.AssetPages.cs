namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The help block above the asset actions on the asset pages settings page
        /// (~/configuration/AssetPages/Default.aspx).</summary>
        public static readonly StaticInfoBlock EscapeCharacters = new StaticInfoBlock(80);
    }
}
