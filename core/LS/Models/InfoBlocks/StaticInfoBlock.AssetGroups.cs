namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The help blocks of the asset groups page (~/configuration/Assetgroups/Default.aspx): IP address
        /// range locations and static asset groups.</summary>
        public static readonly StaticInfoBlock IpLocations = new StaticInfoBlock(50);
        public static readonly StaticInfoBlock AssetGroups = new StaticInfoBlock(51);
    }
}
