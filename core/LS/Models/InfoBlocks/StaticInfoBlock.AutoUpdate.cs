namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The warnings of the auto-update settings page (~/configuration/AutoUpdate/Default.aspx): the database
        /// login may not create databases, the version that auto-update requires, the login lacks VIEW SERVER STATE.</summary>
        public static readonly StaticInfoBlock NotDbCreator = new StaticInfoBlock(21);
        public static readonly StaticInfoBlock AutoUpdateVersionRequirement = new StaticInfoBlock(22);
        public static readonly StaticInfoBlock AutoUpdateViewServerStateRequirement = new StaticInfoBlock(23);
    }
}
