namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The help blocks of the e-mail alerts page (~/configuration/Emailalerts/default.aspx) when there is more
        /// than one scan server: report mailing and event log alerts are set per server.</summary>
        public static readonly StaticInfoBlock AlertReports = new StaticInfoBlock(70);
        public static readonly StaticInfoBlock EventlogAlerts = new StaticInfoBlock(71);
    }
}
