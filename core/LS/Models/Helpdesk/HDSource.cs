namespace LS.Models.Helpdesk
{
    /// <summary>A ticket source (htblsources), as the cache dumps show it.</summary>
    public class HDSource : CacheModel<HDSource>
    {
        public int SourceID { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
    }
}
