namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The asset list's notice that device recognition is still scanning (~/Assets.aspx).</summary>
        public static readonly StaticInfoBlock CdrScanningInProgress = new StaticInfoBlock(100);
    }
}
