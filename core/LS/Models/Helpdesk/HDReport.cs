namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk report (htblreports), as the cache dumps and viewers show it.</summary>
    public class HDReport : CacheModel<HDReport>
    {
        public int ReportID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
