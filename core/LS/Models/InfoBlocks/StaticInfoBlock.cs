namespace LS.Models.InfoBlocks
{
    /// <summary>The fixed information blocks that pages show through InfoBlock.aspx?static=InfoBlockId. Partial: each
    /// area adds the blocks it names, each with an id of its own.</summary>
    public partial class StaticInfoBlock
    {
        public readonly int InfoBlockId;

        private StaticInfoBlock(int infoBlockId)
        {
            InfoBlockId = infoBlockId;
        }

        /// <summary>The Risk Insights notice on the dashboard's special tab -10 (Default.aspx).</summary>
        public static readonly StaticInfoBlock RiskInsightsDashboard = new StaticInfoBlock(1);
    }
}
