namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The database scripts block on the database information page (configuration/DatabaseServer).</summary>
        public static readonly StaticInfoBlock DatabaseScripts = new StaticInfoBlock(2);
    }
}
